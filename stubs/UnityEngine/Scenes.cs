// Stand-in for Unity's scene loading and social API. Scenes are built by builders that the host registers
// with Engine.RegisterScene; a load swaps the scene at the end of the frame.
using System;

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }

        /// <summary>progress rises to 0.9 over a few frames and stays there while allowSceneActivation is false.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Engine.RequestSceneAsync(sceneName); }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile { }

    public interface ILocalUser : IUserProfile
    {
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser { get { return Active?.localUser; } }
        public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
    }
}
