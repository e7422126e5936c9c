// The start: does the engine's part for one small level, then reads the server's messages.
using System;
using LitJson;
using UnityEngine;

class Program
{
    static void Main()
    {
        // Three columns by two rows. The test i + j != 3 fails only for column 2, row 1, which
        // leaves five available cells.
        LevelConfig level = new LevelConfig { numberOfColumns = 3, numberOfRows = 2, TargetScore = 500, rows = new RowConfig[2], levelParameters = new LevelParameters { campaign = "forest" } };
        for (int j = 0; j < 2; j++)
        {
            level.rows[j] = new RowConfig { cells = new CellConfig[3] };
            for (int i = 0; i < 3; i++)
                level.rows[j].cells[i] = new CellConfig { isAvalable = i + j != 3 };
        }
        // prefab is kept out of the scene array, so it never receives Awake, Start or Update; it
        // serves only as the minimap's sprite template.
        GameObject game = new GameObject(), map = new GameObject(), prefab = new GameObject(), clock = new GameObject(), bar = new GameObject(), targets = new GameObject(), item = new GameObject();
        GameLogic logic = game.AddComponent<GameLogic>();
        // With 0.5-second frames, passedTime is 0.5 at frame 1 and 3.0 at frame 6, so the time
        // left runs from 3600.5 down to 3598.
        logic.TimeLimit = 3601;
        logic.levelConfig = level;
        Minimap minimap = map.AddComponent<Minimap>();
        minimap.spritePrefab = prefab.AddComponent<CellConfigSprite>();
        UILabel timeLabel = clock.AddComponent<UILabel>();
        TimePanel timePanel = bar.AddComponent<TimePanel>();
        timePanel.progress = bar.AddComponent<UISlider>();
        clock.AddComponent<PassedTimeCountDown>().timePanel = timePanel;
        ScoresPanel scores = item.AddComponent<ScoresPanel>();
        scores.count = item.AddComponent<UILabel>();
        scores.sprite = item.AddComponent<UISprite>();
        targets.AddComponent<ShowTargetItemsPanel>().items = new TargetItem[] { scores };

        GameObject[] scene = { game, map, clock, bar, targets, item };
        // Awake goes to every object before any Start. This way GameLogic has set The.gameLogic
        // before any Start code reads it.
        foreach (string message in new[] { "Awake", "Start" })
            foreach (GameObject gameObject in scene)
                gameObject.SendMessage(message);
        minimap.SetLevelConfig(level);
        foreach (Transform cell in map.transform)
            Console.WriteLine("Minimap sprite at " + cell.localPosition);
        // Set by hand, since nothing else advances frame time here.
        Time.deltaTime = 0.5f;
        for (int frame = 1; frame <= 6; frame++)
        {
            // game is first in the scene array, so each frame's passedTime is advanced before the
            // other objects' Update runs.
            foreach (GameObject gameObject in scene)
                gameObject.SendMessage("Update");
            Console.WriteLine("Frame {0}: time {1}, time bar {2:0.0000}, score {3} {4}, sprite {5}", frame, timeLabel.text, timePanel.progress.value, scores.count.text, scores.count.color, scores.sprite.spriteName);
            // The score rises after each print, so frames show 0, 120 and so on up to 600; only
            // frame 6 is at or above the 500 target.
            logic.score += 120;
        }

        GetFriendsRequest request = new GetFriendsRequest();
        Console.WriteLine(request.url + " " + request.Serialize());
        foreach (SyncFriendsResponse friend in JsonMapper.ToObject<SyncFriendsResponse[]>("""[{"uid":"7","name":"Ann","photo":"a.png"},{"uid":"9","name":"Bo","photo":"b.png"}]"""))
            Console.WriteLine(friend.name + new FriendScores(friend.uid, 1200));
        Console.WriteLine("Opponent " + JsonMapper.ToObject<OpponentInfoResponse>("""{"name":"Cy","photo":"c.png","rating":1500}"""));
        // The token holds two empty bonus objects, so the count printed is 2.
        LoginData login = new LoginData(JsonMapper.ToObject<LoginToken>("""{"bonuses":[{},{}]}"""));
        Console.WriteLine("Bonuses: " + login.bonuses.Count);
    }
}
