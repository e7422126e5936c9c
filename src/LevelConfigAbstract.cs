/*
 * Level data shared by every config: its campaign, its index within that campaign, and its target
 * score.
 */
using UnityEngine;

public abstract class LevelConfigAbstract
{
    public LevelParameters levelParameters;
    public int TargetScore;
}

public class LevelParameters
{
    public string campaign;
    public int index;
}
