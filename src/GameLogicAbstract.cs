/*
 * Reports whether a game is running by checking whether The.gameLogic is set.
 */
using UnityEngine;

public abstract class GameLogicAbstract : MonoBehaviour
{
    public static bool GameInProgress()
    {
        return The.gameLogic != null;
    }
}
