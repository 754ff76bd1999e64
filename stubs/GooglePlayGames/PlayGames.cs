// Stand-in for the Google Play Games plug-in (sign-in, leaderboard and saved-games server). Sign-in
// succeeds for a local player unless a test sets RefuseSignIn; saved games are files in the folder
// "savedgames" beside the PlayerPrefs file; a reported score is kept and printed; the leaderboard and the
// slot picker print a line. The picker selects PickSlot, or by default a new slot when saving and the
// newest one when loading.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static PlayGamesPlatform instance;

        /// <summary>Stand-in settings, for a test's own call.</summary>
        public static bool RefuseSignIn, FailOpen, FailRead, FailWrite;
        public static string PickSlot;
        /// <summary>The last score reported, kept as the server would.</summary>
        public static long ReportedScore { get; private set; }

        public static bool DebugLogEnabled { get; set; }
        public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }

        internal bool authenticated;
        readonly SavedGameClient savedGame = new SavedGameClient();

        public ILocalUser localUser { get { return this; } }
        public ISavedGameClient SavedGame { get { return savedGame; } }

        /// <summary>
        /// The configuration is ignored, so saved games work even without EnableSavedGames. The
        /// plug-in keeps the configuration and needs EnableSavedGames for its saved-games calls.
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { instance = new PlayGamesPlatform(); }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = !RefuseSignIn;
            // The callback runs before Authenticate returns, whereas the plug-in answers later,
            // asynchronously.
            callback(authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated) ReportedScore = score;
            Console.WriteLine("[Leaderboard] " + board + ": " + (authenticated ? "reported " + score : "not signed in"));
            callback(authenticated);
        }

        public void ShowLeaderboardUI() { Console.WriteLine("[Leaderboard] shown"); }

        internal static void Reset()
        {
            instance = null;
            RefuseSignIn = FailOpen = FailRead = FailWrite = false;
            PickSlot = null;
            ReportedScore = 0;
        }

        class SavedGameClient : ISavedGameClient
        {
            static string Folder
            {
                get { return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(PlayerPrefs.FilePath)), "savedgames"); }
            }

            public void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback)
            {
                Console.WriteLine("[Saved games] " + uiTitle);
                if (!Instance.authenticated) { callback(SelectUIStatus.AuthenticationError, null); return; }
                string slot = PickSlot;
                if (slot == null && !showCreateSaveUI && Directory.Exists(Folder))
                    slot = new DirectoryInfo(Folder).GetFiles().OrderBy(f => f.LastWriteTimeUtc).Select(f => f.Name).LastOrDefault();
                if (slot == null && !showCreateSaveUI) { callback(SelectUIStatus.UserClosedUI, null); return; }
                callback(SelectUIStatus.SavedGameSelected, new Metadata(slot ?? ""));
            }

            public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
            {
                if (!Instance.authenticated) callback(SavedGameRequestStatus.AuthenticationError, null);
                else if (FailOpen || string.IsNullOrEmpty(filename)) callback(SavedGameRequestStatus.BadInputError, null);
                else callback(SavedGameRequestStatus.Success, new Metadata(filename));
            }

            /// <summary>
            /// updateForMetadata is ignored here, so the description and played time are not kept.
            /// The plug-in stores them with the slot.
            /// </summary>
            public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
            {
                if (FailWrite) { callback(SavedGameRequestStatus.InternalError, metadata); return; }
                Directory.CreateDirectory(Folder);
                File.WriteAllBytes(Path.Combine(Folder, metadata.Filename), updatedBinaryData);
                callback(SavedGameRequestStatus.Success, metadata);
            }

            public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
            {
                string path = Path.Combine(Folder, metadata.Filename);
                if (FailRead || !File.Exists(path)) completedCallback(SavedGameRequestStatus.InternalError, null);
                else completedCallback(SavedGameRequestStatus.Success, File.ReadAllBytes(path));
            }
        }

        class Metadata : ISavedGameMetadata
        {
            public Metadata(string filename) { Filename = filename; }
            public string Filename { get; }
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum DataSource { ReadCacheOrNetwork, ReadNetworkOnly }

    public struct PlayGamesClientConfiguration
    {
        public bool EnableSavedGames { get; private set; }

        public class Builder
        {
            bool savedGames;
            public Builder EnableSavedGames() { savedGames = true; return this; }
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration { EnableSavedGames = savedGames }; }
        }
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum ConflictResolutionStrategy { UseLongestPlaytime, UseOriginal, UseUnmerged }
    public enum SavedGameRequestStatus { Success, TimeoutError, InternalError, AuthenticationError, BadInputError }
    public enum SelectUIStatus { SavedGameSelected, UserClosedUI, InternalError, TimeoutError, AuthenticationError, BadInputError }

    public interface ISavedGameMetadata
    {
        string Filename { get; }
    }

    public struct SavedGameMetadataUpdate
    {
        public string Description { get; private set; }
        public TimeSpan? PlayedTime { get; private set; }

        public struct Builder
        {
            string description;
            TimeSpan? playedTime;
            public Builder WithUpdatedDescription(string description) { this.description = description; return this; }
            public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime) { playedTime = newPlayedTime; return this; }
            public SavedGameMetadataUpdate Build() { return new SavedGameMetadataUpdate { Description = description, PlayedTime = playedTime }; }
        }
    }

    public interface ISavedGameClient
    {
        void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback);
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
    }
}
