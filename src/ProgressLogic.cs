/*
 * Keeps completion progress per campaign in one static dictionary. The first request for a
 * campaign creates an empty CampaignProgress, so every later call returns that same object, whose
 * levelProgress is filled by level index.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ProgressLogic
{
    /// <summary>
    /// This dictionary lives for the whole process, so the tests clear it before each test.
    /// </summary>
    internal static Dictionary<string, CampaignProgress> campaigns = new Dictionary<string, CampaignProgress>();

    public static CampaignProgress GetCampaignProgress(string campaign)
    {
        // A null campaign throws ArgumentNullException here, as Dictionary does for null keys.
        if (!campaigns.ContainsKey(campaign))
        {
            campaigns[campaign] = new CampaignProgress();
        }
        return campaigns[campaign];
    }
}

public class CampaignProgress
{
    public Dictionary<int, LevelProgress> levelProgress = new Dictionary<int, LevelProgress>();
}

public class LevelProgress
{
    public int TimesCompleted;
}
