/*
 * On Start, hands each listed item the running game's level config.
 */
using UnityEngine;

public class TargetItemsPanel : MonoBehaviour
{
    public TargetItem[] items;

    void Start()
    {
        foreach (TargetItem item in items)
        {
            // Needs GameLogic's Awake to have run already; if The.gameLogic is still null, this
            // throws NullReferenceException.
            item.currentLevel = The.gameLogic.levelConfig;
        }
    }
}
