// Stand-in for the Android side: each call prints what it would send.
using System;

public static class U3dCallAndroid {
    public static void rateGame() {
        Console.WriteLine("Android: rate game");
    }

    public static void OpenDownload(string package) {
        Console.WriteLine("Android: open download " + package);
    }

    public static void ShowAchievementsRequested(int score) {
        Console.WriteLine("Android: achievements " + score);
    }

    public static void ShowLeaderboardsRequested(int score, int board) {
        Console.WriteLine("Android: leaderboard " + board + " score " + score);
    }
}
