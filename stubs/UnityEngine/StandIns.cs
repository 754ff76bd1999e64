// Part of the engine stand-in: puts the plug-in stand-ins' settings back to their defaults for a new run of the program.
namespace UnityEngine
{
    static class StandIns
    {
        internal static void Reset()
        {
            Advertisements.Advertisement.Reset();
            GooglePlayGames.PlayGamesPlatform.Reset();
        }
    }
}
