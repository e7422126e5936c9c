/*
 * Score goal panel that shows the current game score against a target score on a label, a counter
 * and a slider. The target comes from the level modifier strategy when it returns a changed score,
 * otherwise from the level config. SetNewCount stores the current score as newCount and the target
 * in the virtual item count.
 */
using UnityEngine;

public class ScoresPanel : TargetItem
{
    public UILabel score;
	public UISlider progress;
    LevelModifierStrategyAbstract strategy;

    public int GetTargetScore(LevelConfigAbstract levelConfig)
    {
        if (levelConfig == null)
        {
            return 0;
        }
        // The strategy field keeps its last value between calls. GameLogic's strategy wins over
        // WorldMapLogic's because it is assigned later, and if neither exists the previous
        // strategy is reused.
        WorldMapLogic wml = WorldMapLogic.GetInstance();
        GameLogic gl = The.gameLogic;
        if (wml != null)
        {
            strategy = wml.LevelModifierStrategy;
        }
        if (gl != null)
        {
            strategy = gl.LevelModifierStrategy;
        }
        if (strategy != null)
        {
            LevelModifier modifier = strategy.GetLevelModifier(levelConfig.levelParameters.campaign,
                                                               levelConfig.levelParameters.index, levelConfig);
            if (modifier != null)
            {
                int tempScores = modifier.GetScores(levelConfig);
                if (tempScores != LevelModifier.ScoreNotModified)
                {
                    return tempScores;
                }
            }
        }
        return levelConfig.TargetScore;
    }

	private int GetCurrentScore()
	{
		// Outside a running game the score counts as 0.
		if (!GameLogicAbstract.GameInProgress())
		{
			return 0;
		}
		
		return (int)The.gameLogic.score;
		
	}

    public override void SetNewCount() 
	{
        newCount = GetCurrentScore();
        GetVirtualItemCount().Count = GetTargetScore(currentLevel);
    }

	public override ItemCount GetVirtualItemCount()
	{

        if (virtualItemCount == null)
        {
            virtualItemCount = new ItemCount { ItemKind = ItemKind.Score, Count = 0 };
            // With the CityBuilder flag the sprite follows times completed: 0 gives star, 1 gives
            // star1, 2 gives star2, and 3 or more gives star2 again.
            if (The.config.HasFlag(Flag.CityBuilder))
            {
                int timesCompleted = ProgressLogic.GetCampaignProgress(currentLevel.levelParameters.campaign).levelProgress[currentLevel.levelParameters.index].TimesCompleted;
                SetSprite("star");
                if (timesCompleted > 0)
                {
                    SetSprite("star" + timesCompleted);
                }
                if (timesCompleted > 2)
                {
                    SetSprite("star2");
                }
            }
            else
            {
                SetSprite("Score");
            }
        }

		return virtualItemCount;
	}

    public override void SyncLabels()
    {
        int targetScore = GetTargetScore(currentLevel);
        if (progress != null)
        {
            // For example, a score of 500 with a target of 2000 fills the slider to 0.25.
            progress.value = (float)GetCurrentScore() / targetScore;
        }
        if (score != null)
        {
            ScorePanel.SetScore(score, GetCurrentScore(), "{0}/" + targetScore);
            // The colors compare currentCount, not the score just shown, against the target.
            if (currentCount < targetScore)
            {
                score.color = colorZero;
            }
            else
            {
                score.color = colorMany;
            }
        }
        if (count != null)
        {
            ScorePanel.SetScore(count, GetCurrentScore(), "{0}/" + targetScore);
            if (currentCount < targetScore)
            {
                count.color = colorZero;
            }
            else
            {
                count.color = colorMany;
            }
        }
    }
}
