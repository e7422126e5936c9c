/*
 * Looks up per-level overrides keyed by campaign name and level index. A level with no entry gives
 * null. A LevelModifier's targetScore stays at ScoreNotModified (-1) unless it is set, and the
 * tests expect -1 to keep the level's own target.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class LevelModifierStrategyAbstract
{
    public abstract LevelModifier GetLevelModifier(string campaign, int index, LevelConfigAbstract levelConfig);
}

/// <summary>
/// Holds the modifiers of levels by campaign and index.
/// </summary>
public class LevelModifierStrategy : LevelModifierStrategyAbstract
{
    public Dictionary<(string, int), LevelModifier> modifiers = new Dictionary<(string, int), LevelModifier>();

    public override LevelModifier GetLevelModifier(string campaign, int index, LevelConfigAbstract levelConfig)
    {
        LevelModifier modifier;
        // On a miss, TryGetValue leaves modifier null, and null is what gets returned.
        modifiers.TryGetValue((campaign, index), out modifier);
        return modifier;
    }
}

public class LevelModifier
{
    public const int ScoreNotModified = -1;
    public int targetScore = ScoreNotModified;

    public int GetScores(LevelConfigAbstract levelConfig)
    {
        return targetScore;
    }
}
