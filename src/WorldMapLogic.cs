using UnityEngine;

public class WorldMapLogic : MonoBehaviour
{
    internal static WorldMapLogic instance;
    public LevelModifierStrategy LevelModifierStrategy = new LevelModifierStrategy();

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Null where there is no world map.
    /// </summary>
    public static WorldMapLogic GetInstance()
    {
        return instance;
    }
}
