// Stand-in for the game's PlayFab leaderboard scripts (PlayFabGameScore, PlayFabLeaderboards) and the
// leaderboard service behind them: a plain stand-in that keeps the scores submitted in this run.
using System.Collections.Generic;
using UnityEngine;

public class PlayFabGameScore
{
    public static PlayFabGameScore instance = new PlayFabGameScore();

    // leaderboard name -> best score; levels are "Level_N", tournaments "Tournament_N"
    public readonly Dictionary<string, int> scores = new Dictionary<string, int>();

    public void SubmitScore(int level, int score) => Submit("Level_" + level, score);
    public void SubmitScoreTournament(int level, int score) => Submit("Tournament_" + level, score);
    public void SubmitMaxLevel(int maxLevel) => Submit("MaxLevel", maxLevel);

    void Submit(string board, int score)
    {
        Debug.Log("PlayFab submit " + board + " " + score);
        if (!scores.ContainsKey(board) || scores[board] < score) scores[board] = score;
    }
}

public class PlayFabLeaderboards : MonoBehaviour
{
    public static PlayFabLeaderboards _instance;

    void Awake() => _instance = this;

    // delay: how long the level window takes to open before the board is shown
    // (the board is drawn by the service's UI, which is not here: nothing is shown)
    public void GetLeaderboards(int level, float delay) { }
}
