/*
 * Checks saving the game's prefs to the cloud, loading them back and reporting a leaderboard
 * score, by clicking CloudManager and GoogleOri buttons in the ToyFactory scene. Switches on
 * PlayGamesPlatform (RefuseSignIn, FailOpen, FailWrite, FailRead) make sign-in or one step fail,
 * and ReportedScore records what reached the leaderboard. Notice and Progress join several shown
 * values with '|', so each state is checked with a single equality. A save on disk is looked for
 * in a savedgames folder beside the PLAYERPREFS_FILE path.
 */
using System;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using Xunit;

namespace Game.Tests
{
    /// <summary>Cloud save and load (J26) and the leaderboard (J27), through the Google Play Games stand-in.</summary>
    public class CloudSaveTests : GameTest
    {
        /// <summary>
        /// The notice text shown after a successful save, and after any failed open, write or read.
        /// </summary>
        const string SaveDone = "클라우드 저장 완료", Failed = "클라우드 통신 실패";

        /// <summary>Progress saved before the run: INTRO seen, a pig at level 3, coins, pink blocks and green speed bought.</summary>
        static void SavedProgress()
        {
            Saved(() =>
            {
                ObscuredPrefs.SetInt("INTRO", 1);
                ObscuredPrefs.SetLong("COINCOUNT", 5000);
                ObscuredPrefs.SetInt("PINKCOUNT", 17);
                ObscuredPrefs.SetInt("PIG", 1);
                ObscuredPrefs.SetInt("PIGLV", 2);
                // SPEEDPLUS is stored as a float, and the load test reads it back with GetFloat to
                // show it survives the round trip.
                ObscuredPrefs.SetFloat("SPEEDPLUS", 0.03f);
            });
        }

        void Enter()
        {
            Start("ToyFactory");
            // One second of frames lets the factory load the prefs before a test reads them.
            Run("wait 1");
        }

        /// <summary>The notice's text, whether it is up, and whether the canvas takes input.</summary>
        string Notice()
        {
            return Show("CloudManager.cloudNoticeText.text") + "|" + Show("CloudManager.cloudNoticePopup.activeSelf") + "|" + Show("CloudManager.gr.enabled");
        }

        /// <summary>What the factory shows of the progress: coins, pink blocks, the pig's level and Green's speed.</summary>
        string Progress()
        {
            return Show("UIScore.CoinText.text") + "|" + Show("UIScore.pinkBlockText.text") + "|" + Show("UIButton.PigLevel.text")
                + "|" + Show("PlayerCtrl.greenOriginalSpeed.text");
        }

        [Fact]
        public void CloudLoadBringsBackTheSavedGame()
        {
            SavedProgress();
            Enter();
            // PIGLV 2 shows as level 3. The saved state is checked before anything is saved.
            Assert.Equal("5,000|17|3|16.9m/s", Progress());
            Run("click CloudManager.BtnSave");
            Assert.Equal(SaveDone + "|True|True", Notice());
            Assert.Equal("True", Show("CloudManager.cloudNotice.interactable"));
            Run("click CloudManager.CloudNoticePopupOff");
            Assert.Equal("False", Show("CloudManager.cloudNoticePopup.activeSelf"));

            // These steps spend 125 coins (120 for the pig, as the failure test shows, and 5 for
            // Green), add 5 pink from one touch, and raise the pig to 4 and the speed to 17.0, so
            // the load has something to undo.
            Run("click UIButton.PigLevelUp", "click PlayerCtrl.GreenUpgrade", "touch CGetBlock PINK", "wait 0.1");
            Assert.Equal("4,875|22|4|17.0m/s", Progress());

            // Loading moves to TitleScene, and by then coins and SPEEDPLUS are already back at
            // their saved values.
            Assert.Equal("TitleScene", Run("click CloudManager.BtnLoad", "wait 0.1", "scene"));
            Assert.Equal(5000, ObscuredPrefs.GetLong("COINCOUNT"));
            Assert.Equal(0.03f, ObscuredPrefs.GetFloat("SPEEDPLUS", 0));
            // The title fades out and back in (about 12 s) before it moves on, as it does after any load in play.
            Assert.Equal("LoadingScene", Run("wait 12.5", "scene"));
            // A tap moves on from the loading scene to the factory, which shows the saved progress
            // again.
            Assert.Equal("ToyFactory", Run("tap", "wait 1", "scene"));
            Assert.Equal("5,000|17|3|16.9m/s", Progress());
        }

        [Fact]
        public void LeaderboardGetsTheBoostedGreenSpeed()
        {
            Saved(() =>
            {
                ObscuredPrefs.SetInt("BUSTER", 30);
                ObscuredPrefs.SetInt("LEGENDBLOCKTIME", 1);
                ObscuredPrefs.SetInt("LEGENDBLOCKRAINBOW", 1);
            });
            Enter();
            string printed = Printed("click GoogleOri.GoogleLoginBtn");
            // (16.6 + 0.001) m/s × (1.1 booster + 1.1 time + 1.25 rainbow − 2) × 10 = 240.7
            Assert.Equal(240, PlayGamesPlatform.ReportedScore);
            Assert.Contains("[Leaderboard] shown", printed);
        }

        [Fact]
        public void RefusedSignInSavesLoadsAndReportsNothing()
        {
            SavedProgress();
            // Set before Enter so that sign-in is refused from the start.
            PlayGamesPlatform.RefuseSignIn = true;
            Enter();
            string printed = Printed("click CloudManager.BtnSave", "click CloudManager.BtnLoad", "click GoogleOri.GoogleLoginBtn", "wait 0.1");
            // The notice text stays empty and the popup stays down, while the canvas still takes
            // input.
            Assert.Equal("|False|True", Notice());
            Assert.Equal("ToyFactory", Run("scene"));
            // No save folder was made, and no score reached the leaderboard.
            Assert.False(Directory.Exists(SavedGames()));
            Assert.Equal(0, PlayGamesPlatform.ReportedScore);
            Assert.DoesNotContain("[Leaderboard]", printed);
        }

        [Fact]
        public void FailedOpenWriteOrReadSaysSoAndLeavesTheGameAsItIs()
        {
            SavedProgress();
            Enter();
            // First opening fails, then writing fails. Each failure shows the failure text and
            // leaves the notice usable.
            PlayGamesPlatform.FailOpen = true;
            Run("click CloudManager.BtnSave");
            Assert.Equal(Failed + "|True|True", Notice());
            PlayGamesPlatform.FailOpen = false;
            PlayGamesPlatform.FailWrite = true;
            Run("click CloudManager.BtnSave");
            Assert.Equal(Failed + "|True|True", Notice());
            Assert.Equal("True", Show("CloudManager.cloudNotice.interactable"));
            Assert.False(Directory.Exists(SavedGames()));

            PlayGamesPlatform.FailWrite = false;
            // A good save of 5,000 coins is made, then a pig level-up spends 120, leaving 4,880.
            Run("click CloudManager.BtnSave", "click CloudManager.CloudNoticePopupOff", "click UIButton.PigLevelUp");
            PlayGamesPlatform.FailRead = true;
            Run("click CloudManager.BtnLoad", "wait 0.1");
            Assert.Equal(Failed + "|True|True", Notice());
            Assert.Equal("ToyFactory", Run("scene"));
            // The failed read keeps 4,880 coins instead of bringing back the saved 5,000, and the
            // scene does not change.
            Assert.Equal(4880, ObscuredPrefs.GetLong("COINCOUNT"));
        }

        static string SavedGames()
        {
            // The folder sits beside the file that the PLAYERPREFS_FILE environment variable
            // names.
            return Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")), "savedgames");
        }
    }
}
