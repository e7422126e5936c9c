using UnityEngine;

public static class ScorePanel
{
    /// <summary>
    /// Puts the score into the format: "{0}/500" with 200 gives "200/500".
    /// </summary>
    public static void SetScore(UILabel label, int score, string format)
    {
        label.text = string.Format(format, score);
    }
}
