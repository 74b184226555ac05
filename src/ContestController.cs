using UnityEngine;

// Concurso: acumula los retos conseguidos en cada partida
public static class ContestController
{
    public static void UpdateContestScore(int score)
    {
        PlayerPrefs.SetInt("ContestScore", PlayerPrefs.GetInt("ContestScore") + score);
    }
}
