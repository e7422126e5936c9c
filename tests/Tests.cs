/*
 * xUnit tests that drive components by hand through SendMessage. They check minimap layout,
 * countdown text and time bar syncing, the score item, the target score lookup, city-builder stars
 * and the server message formats. The constructor resets the shared statics before each test.
 * Parallel runs are switched off because tests share those statics and one test redirects Console
 * output.
 */
using System;
using System.IO;
using System.Linq;
using LitJson;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
    /// <summary>
    /// xUnit builds a new instance per test, so this reset runs before every test. Time.deltaTime
    /// is not reset here.
    /// </summary>
    public Tests()
    {
        The.gameLogic = null;
        The.config = new Config();
        WorldMapLogic.instance = null;
        ProgressLogic.campaigns.Clear();
    }

    /// <summary>
    /// Every cell is available, the campaign is "c" and the index stays 0, which matches the ("c",
    /// 0) modifier and progress keys used below.
    /// </summary>
    static LevelConfig Level(int columns, int rows)
    {
        return new LevelConfig
        {
            numberOfColumns = columns, numberOfRows = rows, TargetScore = 500, levelParameters = new LevelParameters { campaign = "c" },
            rows = Enumerable.Range(0, rows).Select(j => new RowConfig { cells = Enumerable.Range(0, columns).Select(i => new CellConfig { isAvalable = true }).ToArray() }).ToArray()
        };
    }

    /// <summary>
    /// Sending Awake makes this game The.gameLogic, just as the engine would.
    /// </summary>
    static GameLogic Game(float timeLimit)
    {
        GameLogic game = new GameObject().AddComponent<GameLogic>();
        game.TimeLimit = timeLimit;
        game.levelConfig = Level(1, 1);
        game.gameObject.SendMessage("Awake");
        return game;
    }

    /// <summary>
    /// Start and then one Update, so the label already shows the time left at the current
    /// passedTime. timePanel may be null when only the text matters.
    /// </summary>
    static UILabel Clock(TimePanel timePanel)
    {
        GameObject clock = new GameObject();
        UILabel label = clock.AddComponent<UILabel>();
        clock.AddComponent<PassedTimeCountDown>().timePanel = timePanel;
        clock.SendMessage("Start");
        clock.SendMessage("Update");
        return label;
    }

    [Fact]
    public void MinimapDrawsAvailableCellsOnceOnClearedPanel()
    {
        GameObject panel = new GameObject();
        // Three leftover children, which the assertion expects to be gone after drawing.
        for (int i = 0; i < 3; i++)
            new GameObject().transform.parent = panel.transform;
        Minimap minimap = panel.AddComponent<Minimap>();
        minimap.spritePrefab = new GameObject().AddComponent<CellConfigSprite>();
        LevelConfig level = Level(2, 3);
        // Row 2, column 1 is taken out, leaving five cells out of the 2×3 grid.
        level.rows[2].cells[1].isAvalable = false;
        minimap.SetLevelConfig(level);
        // A second call with another level is expected to leave the first drawing in place.
        minimap.SetLevelConfig(Level(1, 1));
        // Sprites come column by column at x = column × 26 and y = -row × 26, so column 0 gives
        // rows 0 to 2 and column 1 gives only rows 0 to 1.
        Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(0, -26, 0), new Vector3(0, -52, 0), new Vector3(26, 0, 0), new Vector3(26, -26, 0) },
            panel.transform.Cast<Transform>().Select(cell => cell.localPosition));
        Assert.Equal(new Vector3(91, -78, 0), panel.transform.localPosition);
    }

    [Theory]
    [InlineData(3726f, "1:02:05")]
    [InlineData(125.5f, "2:05")]
    [InlineData(0f, "0:00")]
    public void CountdownShowsTimeLeft(float timeLimit, string text)
    {
        // The time left is timeLimit - 0.5. For 3725.5, whole seconds 3725 = 3600 + 120 + 5 give
        // "1:02:05". For 125, the text is "2:05". For -0.5, it shows "0:00", never a negative
        // time.
        Game(timeLimit).passedTime = 0.5;
        Assert.Equal(text, Clock(null).text);
    }

    [Fact]
    public void CountdownSyncsTimePanelOncePerDisplayedSecond()
    {
        GameLogic game = Game(100);
        TimePanel timePanel = new GameObject().AddComponent<TimePanel>();
        timePanel.progress = timePanel.gameObject.AddComponent<UISlider>();
        UILabel label = Clock(timePanel);
        Time.deltaTime = 0.4f;
        // The clock last synced at passedTime 0 (100 s left). Frame 1 at 0.4 shows a new second,
        // 99, and syncs to 1 - 0.4/100 = 0.996. Frame 2 at 0.8 is still 99, so no sync. Frame 3 at
        // 1.2 drops to 98 and syncs to 0.988.
        float[] bars = Enumerable.Range(0, 4).Select(frame =>
        {
            // A sentinel value, so a frame without a sync is seen as -1.
            timePanel.progress.value = -1;
            game.gameObject.SendMessage("Update");
            label.gameObject.SendMessage("Update");
            // Rounded because passedTime builds up the float 0.4f in a double, which is not
            // exactly 0.4.
            return (float)Math.Round(timePanel.progress.value, 3);
        }).ToArray();
        Assert.Equal(new[] { 0.996f, -1, 0.988f, -1 }, bars);
    }

    [Fact]
    public void CountdownWarnsWithoutLabel()
    {
        StringWriter log = new StringWriter();
        // The stub Debug writes to Console, so the warning lands in this writer.
        Console.SetOut(log);
        new GameObject().AddComponent<PassedTimeCountDown>().gameObject.SendMessage("Start");
        Assert.Contains("UILabel", log.ToString());
    }

    [Fact]
    public void TargetItemsPanelShowsScoreOfRunningLevel()
    {
        GameLogic game = Game(60);
        GameObject item = new GameObject();
        ScoresPanel scores = item.AddComponent<ScoresPanel>();
        scores.count = item.AddComponent<UILabel>();
        scores.sprite = item.AddComponent<UISprite>();
        GameObject panel = new GameObject();
        panel.AddComponent<ShowTargetItemsPanel>().items = new TargetItem[] { scores };
        panel.SendMessage("Start");
        // 499 is below the 500 target, so colorZero is expected.
        game.score = 499;
        item.SendMessage("Update");
        Assert.Equal(("499/500", scores.colorZero, "Score"), (scores.count.text, scores.count.color, scores.sprite.spriteName));
        // Reaching the target exactly already counts, so colorMany is expected.
        game.score = 500;
        item.SendMessage("Update");
        Assert.Equal(("500/500", scores.colorMany), (scores.count.text, scores.count.color));
        // With no running game, the score is shown as 0 while the target still comes from
        // currentLevel.
        The.gameLogic = null;
        item.SendMessage("Update");
        Assert.Equal("0/500", scores.count.text);
    }

    [Fact]
    public void TargetScoreTakesModifierOfGameBeforeWorldMap()
    {
        ScoresPanel scores = new GameObject().AddComponent<ScoresPanel>();
        LevelConfig level = Level(1, 1);
        // Order checked here: a null level gives 0, a plain level gives its own 500, a world map
        // modifier gives 300, and then the game's modifier (700) wins over the world map's.
        Assert.Equal(0, scores.GetTargetScore(null));
        Assert.Equal(500, scores.GetTargetScore(level));
        WorldMapLogic map = new GameObject().AddComponent<WorldMapLogic>();
        // Awake sets WorldMapLogic.instance.
        map.gameObject.SendMessage("Awake");
        map.LevelModifierStrategy.modifiers[("c", 0)] = new LevelModifier { targetScore = 300 };
        Assert.Equal(300, scores.GetTargetScore(level));
        GameLogic game = Game(60);
        game.LevelModifierStrategy.modifiers[("c", 0)] = new LevelModifier { targetScore = 700 };
        Assert.Equal(700, scores.GetTargetScore(level));
        // The game's modifier is still found, but -1 means not modified, so the result is the
        // level's 500 and not the world map's 300.
        game.LevelModifierStrategy.modifiers[("c", 0)] = new LevelModifier();
        Assert.Equal(500, scores.GetTargetScore(level));
    }

    [Theory]
    [InlineData(0, "star")]
    [InlineData(1, "star1")]
    [InlineData(3, "star2")]
    public void CityBuilderShowsStarsOfCompletions(int timesCompleted, string spriteName)
    {
        // City-builder mode is on, and completions of level 0 in campaign "c" are recorded. The
        // expected sprites are "star" for 0, "star1" for 1 and "star2" for 3.
        The.config.flags.Add(Flag.CityBuilder);
        ProgressLogic.GetCampaignProgress("c").levelProgress[0] = new LevelProgress { TimesCompleted = timesCompleted };
        ScoresPanel scores = new GameObject().AddComponent<ScoresPanel>();
        scores.sprite = scores.gameObject.AddComponent<UISprite>();
        scores.currentLevel = Level(1, 1);
        // Called for its side effect of setting the sprite.
        scores.GetVirtualItemCount();
        Assert.Equal(spriteName, scores.sprite.spriteName);
    }

    [Fact]
    public void ServerMessagesReadAndWrite()
    {
        GetFriendsRequest request = new GetFriendsRequest();
        Assert.Equal("integration/getFriends {}", request.url + " " + request.Serialize());
        SyncFriendsResponse friend = JsonMapper.ToObject<SyncFriendsResponse[]>("""[{"uid":"7","name":"Ann","photo":"a.png"}]""")[0];
        // The score 5000000000 is beyond int range, so FriendScores must accept a wider value. Its
        // text also begins with a space.
        Assert.Equal(" UID: 7 SCORE: 5000000000 Ann a.png", new FriendScores(friend.uid, 5000000000) + " " + friend.name + " " + friend.photo);
        Assert.Equal("Name: Cy, Photo: c.png, Rating: 1500", JsonMapper.ToObject<OpponentInfoResponse>("""{"name":"Cy","photo":"c.png","rating":1500}""").ToString());
        Assert.Equal(2, new LoginData(JsonMapper.ToObject<LoginToken>("""{"bonuses":[{},{}]}""")).bonuses.Count);
        // A null token is expected to give an empty bonus list rather than null.
        Assert.Empty(new LoginData(null).bonuses);
    }
}
