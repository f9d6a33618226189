// Stand-in for the Google Play Games leaderboard plugin (a sign-in and leaderboard service, not
// rebuilt): it keeps each board's best score in memory and prints the board when shown.
using System;
using System.Collections.Generic;

public class GoogleGPGS
{
    static GoogleGPGS instance;
    /// <summary>Each board's best score.</summary>
    public readonly Dictionary<string, long> best = new Dictionary<string, long>();

    public static GoogleGPGS Instance() => instance ??= new GoogleGPGS();

    public void SubmitScore(string leaderboardId, long score)
    {
        if (!best.TryGetValue(leaderboardId, out long old) || score > old) best[leaderboardId] = score;
        Console.WriteLine($"GoogleGPGS: score {score} submitted to {leaderboardId}");
    }
    public void ShowLeaderboard(string leaderboardId) =>
        Console.WriteLine($"GoogleGPGS: {leaderboardId} best {(best.TryGetValue(leaderboardId, out long b) ? b : 0)}");
}
