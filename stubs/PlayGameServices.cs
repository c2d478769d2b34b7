// Stand-in for the Play Games plug-in (sign-in, leaderboards, achievements): each call prints one
// line. Once signed in it keeps the scores submitted per leaderboard and answers each unlock with
// the success event.
using System;
using System.Collections.Generic;

public enum GPGToastPlacement { TOP_CENTER, BOTTOM_CENTER }

public class GPGAchievementMetadata
{
    public string achievementId;
    public int state;
}

public static class GPGManager
{
    public static event Action<string, bool> unlockAchievementSucceededEvent;

    internal static void UnlockSucceeded(string achievementId, bool newlyUnlocked)
    {
        if (unlockAchievementSucceededEvent != null)
            unlockAchievementSucceededEvent(achievementId, newlyUnlocked);
    }
}

public static class PlayGameServices
{
    static bool signedIn;
    static readonly HashSet<string> unlocked = new HashSet<string>();

    /// <summary>The scores submitted while signed in, per leaderboard id.</summary>
    public static readonly Dictionary<string, List<long>> submittedScores = new Dictionary<string, List<long>>();

    static void Print(string line) { Console.WriteLine("PlayGames: " + line + (signedIn ? "" : " (not signed in)")); }

    public static void enableDebugLog(bool shouldEnable) { Print("debug log " + shouldEnable); }

    public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhileShowingFullScreenViews)
    {
        Print("init " + clientId);
    }

    public static void setAchievementToastSettings(GPGToastPlacement placement, int durationInSeconds)
    {
        Print("achievement toasts " + placement + " " + durationInSeconds);
    }

    /// <summary>
    /// Sign-in succeeds at once on every call, whereas the Play Games sign-in runs asynchronously
    /// and can fail or be cancelled.
    /// </summary>
    public static void authenticate()
    {
        signedIn = true;
        Print("signed in");
    }

    public static void submitScore(string leaderboardId, long score)
    {
        Print("score " + score + " submitted to " + leaderboardId);
        if (!signedIn)
            return;
        if (!submittedScores.ContainsKey(leaderboardId))
            submittedScores[leaderboardId] = new List<long>();
        submittedScores[leaderboardId].Add(score);
    }

    public static void showLeaderboards() { Print("leaderboards shown"); }

    public static void reloadAchievementAndLeaderboardData() { Print("data reloaded"); }

    public static void showAchievements() { Print("achievements shown"); }

    public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
    {
        Print("achievement " + achievementId + " unlocked");
        // The success event fires during this call, whereas in the plug-in it arrives later from
        // the service.
        if (signedIn)
            GPGManager.UnlockSucceeded(achievementId, unlocked.Add(achievementId));
    }

    internal static void Reset()
    {
        signedIn = false;
        unlocked.Clear();
        submittedScores.Clear();
    }
}

namespace Prime31
{
    public static class Utils
    {
        public static void logObject(object obj) { UnityEngine.Debug.Log(obj); }
    }
}
