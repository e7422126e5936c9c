using UnityEngine;

public static class The
{
    /// <summary>
    /// The level being played; null outside a game.
    /// </summary>
    public static GameLogic gameLogic;
    public static Config config = new Config();
}
