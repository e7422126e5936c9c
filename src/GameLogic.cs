/*
 * Registers itself as The.gameLogic in Awake. Each Update adds Time.deltaTime to passedTime, which
 * other components read and compare against TimeLimit.
 */
using UnityEngine;

public class GameLogic : GameLogicAbstract
{
    public float TimeLimit;
    public double passedTime;
    public long score;
    public LevelConfigAbstract levelConfig;
    public LevelModifierStrategy LevelModifierStrategy = new LevelModifierStrategy();

    void Awake()
    {
        The.gameLogic = this;
    }

    void Update()
    {
        passedTime += Time.deltaTime;
    }
}
