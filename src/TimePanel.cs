using UnityEngine;

public class TimePanel : MonoBehaviour
{
    public UISlider progress;

    /// <summary>
    /// Shows the share of the time limit still left.
    /// </summary>
    public void Sync()
    {
        progress.value = 1 - (float)(The.gameLogic.passedTime / The.gameLogic.TimeLimit);
    }
}
