// The Unity player's part, which the engine does for the game and nothing more: it builds each
// scene that the scripts load by name, with the objects and fields they need, as a scene file
// would, starts at "logo", runs the frames and passes on the player's taps from standard input:
//   NAME METHOD   sends METHOD to the object named NAME (a tap on a button), then runs one frame
//   wait N        runs N frames (0.02 s each)
// After each line it prints one line of what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// How many entries of Host.Played and Host.Loaded the last printed line already covered, so
    /// each new line lists only what came since.
    /// </summary>
    private static int playedShown, loadedShown;

    public static void Main()
    {
        // Set before the first load, since loading a scene calls the builder to make its objects.
        Host.SceneBuilder = Build;
        Application.LoadLevel("logo");
        // One frame runs before the first line, as after every tap, so the scene's scripts have
        // run once.
        Host.Frame();
        Console.WriteLine(Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Runs of spaces make no empty words, so "wait   3" still has two words.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string note = "";
            // "wait" followed by something other than a number falls through to the object lookup,
            // which looks for an object named wait.
            if (words.Length == 2 && words[0] == "wait" && int.TryParse(words[1], out int frames))
                Host.Frames(frames);
            else if (words.Length == 2 && GameObject.Find(words[0]) is GameObject target && target)
            {
                // Every MonoBehaviour on the object gets the call, enabled or not; then one frame
                // runs so the tap's effects show on the printed line.
                target.SendMessage(words[1]);
                Host.Frame();
            }
            else
                note = words.Length == 2 ? " | no object named " + words[0] : " | type NAME METHOD or wait N";
            Console.WriteLine(Screen() + note);
        }
    }

    /// <summary>One line of what the screen shows, with the sounds and scenes since the last line.</summary>
    public static string Screen()
    {
        // "-" stays where the scene has no Next or Character, as in logo and level4.
        string task = "-", hero = "-";
        Next next = UnityEngine.Object.FindObjectOfType<Next>();
        // The desk's texture prints as its name, so the operator shows as one of the names Level
        // gives next.numbers; the answer shows "?" until Next.GetAnswer1 is set.
        if (next)
            task = $"{next.Num1.text} {next.desk.GetComponent<RawImage>().texture} {next.Num2.text} = {(Next.GetAnswer1 ? Next.userAnswer3.ToString() : "?")}";
        Character character = UnityEngine.Object.FindObjectOfType<Character>();
        if (character)
            hero = $"{(Vector2)character.transform.position} {(Character.canRun ? "runs" : "stands")}";
        // GroupBy keeps the order in which sounds first came; three digit taps since the last line
        // show as "SoundDigit x3".
        IEnumerable<string> sounds = Host.Played.Skip(playedShown).GroupBy(s => s).Select(g => g.Count() > 1 ? g.Key + " x" + g.Count() : g.Key);
        string loaded = string.Join(", ", Host.Loaded.Skip(loadedShown));
        // Skip has already taken the old counts, so moving them on here does not change the
        // queries above, which only run in the return below.
        playedShown = Host.Played.Count;
        loadedShown = Host.Loaded.Count;
        return $"{Application.loadedLevelName} | task {task} | Score {PlayerPrefs.GetInt("Score")} | lives {Character.lives}"
            + $" | MonsterCount {PlayerPrefs.GetInt("MonsterCount")} | hero {hero} | sounds {string.Join(", ", sounds)}"
            + (loaded != "" ? " | loaded " + loaded : "");
    }

    /// <summary>An object with its components, at (x, y), under parent.</summary>
    private static GameObject Make(string name, float x, float y, Transform parent, params Type[] types)
    {
        // Position comes before parent: the parent setter keeps the world position, so (x, y) are
        // world coordinates even under a parent.
        var g = new GameObject(name, types);
        g.transform.position = new Vector3(x, y, 0f);
        g.transform.parent = parent;
        return g;
    }

    /// <summary>
    /// y defaults to 50, far above the ground and the ten-unit triggers around y 0, so buttons and
    /// sounds stay off the hero's way.
    /// </summary>
    private static T Make<T>(string name, float x = 0f, float y = 50f, params Type[] more) where T : Component =>
        Make(name, x, y, null, more.Prepend(typeof(T)).ToArray()).GetComponent<T>();

    private static AudioSource Sound(string name) => Make<AudioSource>(name);

    /// <summary>A trigger on the hero's way: a box ten units high, so the hero's height does not matter.</summary>
    private static T Trigger<T>(string name, float x, params Type[] more) where T : Component
    {
        // At y 0 the box reaches from -5 to 5, over every hero start, whose y runs from -1.121 to
        // 0.88.
        T trigger = Make<T>(name, x, 0f, more.Append(typeof(BoxCollider2D)).ToArray());
        trigger.transform.localScale = new Vector3(1f, 10f, 1f);
        return trigger;
    }

    /// <summary>
    /// A monster or boss in its group, which the scripts hide or destroy on a kill; its box is six
    /// units high, so that it meets the hero and his shots at any height.
    /// </summary>
    private static T Monster<T>(string name, float x) where T : Component
    {
        GameObject monster = Make(name, x, 0f, Make(name + "Group", x, 0f, null).transform,
            typeof(T), typeof(Animator), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Rigidbody2D), typeof(AudioSource));
        // Six units high at y 0: from -3 to 3, over all the hero's start heights.
        monster.GetComponent<BoxCollider2D>().size = new Vector2(1f, 6f);
        return monster.GetComponent<T>();
    }

    public static void Build(string scene)
    {
        // level4 is the panel between levels; every other name gets a level, and a name missing
        // from starts in Level throws KeyNotFoundException.
        if (scene == "logo")
            Logo();
        else if (scene == "level4")
        {
            LevelPanel panel = Make<LevelPanel>("LevelPanel");
            panel.Score = Make<Text>("ScoreText").gameObject;
            panel.Monsters = Make<Text>("MonstersText").gameObject;
            panel.Lives = Make<Text>("LivesText").gameObject;
            Make<LevelNext>("LevelNext").SoundButton = Sound("SoundButton").gameObject;
        }
        else
            Level(scene);
    }

    private static void Logo()
    {
        Make<NewGame>("NewGame").SoundButton = Sound("SoundButton").gameObject;
        Make<StartGame>("StartGame").SoundButton = Sound("SoundStart").gameObject;
        LevelSelect select = Make<LevelSelect>("LevelSelect");
        select.LockLevel2 = Make("LockLevel2", 0f, 50f, null);
        select.LockLevel3 = Make("LockLevel3", 0f, 50f, null);
        select.SoundBTN = Sound("SoundBTN");
        select.SoundError = Sound("SoundError");
        Make<GoogleServiceTables>("GoogleServiceTables");
        foreach ((string lot, int price) in new[] { ("MTABLE", 20), ("DUBLEN", 40) })
        {
            OnClickItem item = Make<OnClickItem>(lot);
            item.idLot = lot;
            item.price = price;
        }
        // The digit sprites are named "0" to "9", so the digits NumberRenderer shows can be read
        // back by name.
        SpriteNumber digit = Resources.Load<SpriteNumber>("Digit");
        digit.numbers = Enumerable.Range(0, 10).Select(i => new Sprite { name = i.ToString() }).ToArray();
        NumberRenderer score = Make<NumberRenderer>("Score");
        score.genaricNumber = digit.gameObject;
        Make<NumberExample>("NumberExample").theScore = score;
        Make<logoPlayer>("logoPlayer", 0f, 0f, typeof(Rigidbody2D), typeof(Animator), typeof(SpriteRenderer));
    }

    private static void Level(string scene)
    {
        // Where the hero stands as each level loads; level one's (-10.02, -0.85) is also what a
        // new game saves as X and Y.
        var starts = new Dictionary<string, Vector2> { ["game"] = new Vector2(-10.02f, -0.85f), ["level2"] = new Vector2(-4.04f, 0.88f), ["level3"] = new Vector2(-4.677f, -1.121f) };
        Make("Ground", 100f, -2f, null, typeof(BoxCollider2D)).tag = "Ground";
        // Scale 400 by 6 around (100, -2): the ground runs from x -100 to 300 and its top is at y
        // 1.
        GameObject.Find("Ground").transform.localScale = new Vector3(400f, 6f, 1f);

        // The hero comes first: later objects take his ShutUI and his GameObject.
        Character hero = Make("Character", starts[scene].x, starts[scene].y, null, typeof(Character), typeof(BoxCollider2D)).GetComponent<Character>();
        hero.transform.localScale = new Vector3(0.2452132f, 0.2452132f, 0.2452132f);
        // Children are placed in world coordinates beside the hero: the gun 0.1 ahead, the sword
        // 0.25 ahead.
        hero.CheckGroundPlayer = Make("CheckGroundPlayer", hero.transform.position.x, hero.transform.position.y, hero.transform);
        hero.gun = Make("Gun", hero.transform.position.x + 0.1f, hero.transform.position.y, hero.transform);
        hero.Melle = Make("Sword", hero.transform.position.x + 0.25f, hero.transform.position.y, hero.transform, typeof(Melee), typeof(BoxCollider2D));
        hero.ShutUI = Make("Shut", 0f, 50f, null, typeof(ShutBtn), typeof(Animator));
        hero.MeleeUI = Make<MeleeBtn>("Melee").gameObject;
        hero.MeleeIndicator = Make("MeleeIndicator", 0f, 50f, null);
        hero.SwordInd1 = Make("SwordInd1", 0f, 50f, hero.MeleeIndicator.transform);
        hero.SwordInd2 = Make("SwordInd2", 0f, 50f, hero.MeleeIndicator.transform);
        hero.SwordInd3 = Make("SwordInd3", 0f, 50f, hero.MeleeIndicator.transform);
        hero.SwordInd4 = Make("SwordInd4", 0f, 50f, hero.MeleeIndicator.transform);
        hero.SoundJump = Sound("SoundJump").gameObject;
        hero.SoundShut = Sound("SoundShut").gameObject;
        hero.SoundSword = Sound("SoundSword");
        Make<canJump>("Jump");
        Make<RightDirection>("Right");

        Transform hearts = Make<LivesBar>("LivesBar").transform;
        // Heart1 to Heart5 become LivesBar's children 0 to 4, in this order.
        for (int i = 1; i <= 5; i++)
            Make("Heart" + i, 0f, 50f, hearts);
        GameObject camera = Make("Camera", 0f, 0f, null, typeof(CameraController), typeof(Camera), typeof(AudioSource));
        Make<GameManager>("GameManager");
        GameObject bar = Make("RawImageMonster", 0f, 50f, null, typeof(RectTransform), typeof(RawImage));

        Next next = Make<Next>("Next");
        next.SoundMistake = Sound("SoundMistake").gameObject;
        next.SoundNext = Sound("SoundNext").gameObject;
        next.n1 = Make("n1", 0f, 50f, null);
        next.n1_1 = Make("n1_1", 0f, 50f, null);
        next.n2_1 = Make("n2_1", 0f, 50f, null);
        next.n2 = Make("n2", 0f, 50f, null);
        next.n3 = Make("n3", 0f, 50f, null);
        next.desk = Make<RawImage>("Desk").gameObject;
        next.desk2 = Make<RawImage>("Desk2").gameObject;
        next.A1 = Make("A1", 0f, 50f, null);
        next.A2 = Make("A2", 0f, 50f, null);
        next.Num1 = Make<Text>("Num1");
        next.Num2 = Make<Text>("Num2");
        next.Num3 = Make<Text>("Num3");
        // Fourteen textures: 0 to 10 named by their number, 11 "+", 12 "-", 13 "x"; these names
        // are what the screen line prints.
        next.numbers = Enumerable.Range(0, 14).Select(i => new Texture { name = i == 11 ? "+" : i == 12 ? "-" : i == 13 ? "x" : i.ToString() }).ToArray();
        Try answer = Make<Try>("Try");
        next.Try = answer.gameObject;
        answer.Player = hero.gameObject;
        answer.SoundWin = Sound("SoundWin").gameObject;
        // One SoundMistake object serves both Next and Try.
        answer.SoundMistake = next.SoundMistake;
        answer.ScoreText = Make<Text>("ScoreText").gameObject;
        // The score text starts from the saved Score.
        answer.ScoreText.GetComponent<Text>().text = PlayerPrefs.GetInt("Score").ToString();
        // Digit buttons are named "0" to "9", so the line "7 OnPress" taps seven.
        for (int digit = 0; digit <= 9; digit++)
            Make<userAnswer>(digit.ToString()).SoundButton = Sound("SoundDigit");

        if (scene == "game")
        {
            Trigger<takeGun>("takeGun", -8f, typeof(SpriteRenderer)).Reload = Sound("SoundReload");
            Monster1 monster = Monster<Monster1>("Monster1", -1f);
            monster.userDirection = Vector3.right;
            monster.SoundMonsterDead = Sound("SoundMonsterDead");
            TriggerAttack fight = Trigger<TriggerAttack>("TriggerAttack", -5f);
            fight.monsterAttack = Sound("SoundMonsterAttack");
            fight.monster = monster.gameObject;
            fight.ShutUI = hero.ShutUI;
            Make<GameManagerLevel1>("GameManagerLevel1").Monsters = new[] { monster.gameObject };
            BossLevel1 boss = Monster<BossLevel1>("BossLevel1", 3f);
            BosLevel1 area = Make<BosLevel1>("BosLevel1", 0f, 50f, typeof(AudioSource));
            area.Camera = camera;
            area.BossLevel1 = boss.gameObject;
            Boss(boss.gameObject, area.gameObject, camera, bar);
            Trigger<triggerEndLevel>("triggerEndLevel", 8f);
        }
        else if (scene == "level2")
        {
            SaveLevel save = Make<SaveLevel>("SaveLevel");
            save.Player = hero.gameObject;
            MonsterLevel2_1 monster = Monster<MonsterLevel2_1>("MonsterLevel2_1", 3f);
            monster.userDirection = Vector2.right;
            monster.SoundMonsterDead = Sound("SoundMonsterDead");
            monster.SoundMonsterAttack = Sound("SoundMonsterAttack").gameObject;
            MonsterTrigger2_1 fight = Trigger<MonsterTrigger2_1>("MonsterTrigger2_1", -1f);
            fight.monster = monster.gameObject;
            fight.ShutUI = hero.ShutUI;
            monster.TriggerAttack = fight.gameObject;
            Make<GameManagerLevel2>("GameManagerLevel2").Monsters = new[] { monster.gameObject };
            Water water = Make<Water>("Water", 2.5f, 0f);
            water.transform.localScale = new Vector3(2f, 1f, 1f);
            Make("WaterDetector", 2.5f, 0f, water.transform, typeof(WaterDetector), typeof(BoxCollider2D));
            BossMoveLevel2 boss = Monster<BossMoveLevel2>("BossMoveLevel2", 6f);
            BossArea area = Make<BossArea>("BossArea", 0f, 50f, typeof(AudioSource));
            area.Camera = camera;
            area.BossLevel2 = boss.gameObject;
            Boss(boss.gameObject, area.gameObject, camera, bar);
            Trigger<endLevel2>("endLevel2", 10f);
        }
        else
        {
            Make<ManagerLevel3>("ManagerLevel3").SoundStep = Sound("SoundStep").gameObject;
            Trigger<TakeMelle>("TakeMelle", -3f, typeof(SpriteRenderer)).Reload = Sound("SoundReload");
            MonsterLevel3_1 monster = Monster<MonsterLevel3_1>("MonsterLevel3_1", 4f);
            monster.userDirection = Vector2.right;
            monster.SoundMonsterDead = Sound("SoundMonsterDead");
            monster.SoundMonsterAttack = Sound("SoundMonsterAttack");
            TriggerAttack3_1 fight = Trigger<TriggerAttack3_1>("TriggerAttack3_1", -1f);
            fight.monsterAttack = Sound("SoundMonsterRoar").gameObject;
            fight.monster = monster.gameObject;
            fight.ShutUI = hero.ShutUI;
            monster.TriggerAttack = fight.gameObject;
            Make<GameManagerLevel3>("GameManagerLevel3").Monsters = new[] { monster.gameObject };
            BossMoveLevel3 boss = Monster<BossMoveLevel3>("BossMoveLevel3", 7f);
            bossArea3 area = Make<bossArea3>("bossArea3", 0f, 50f, typeof(AudioSource));
            area.Camera = camera;
            area.BossLevel3 = boss.gameObject;
            hero.BosLevel3 = boss.gameObject;
            Boss(boss.gameObject, area.gameObject, camera, bar);
            Trigger<endGame>("endGame", 10f);
        }
    }

    /// <summary>A boss waits hidden; its area's music is off until it comes.</summary>
    private static void Boss(GameObject boss, GameObject area, GameObject camera, GameObject bar)
    {
        boss.SetActive(false);
        area.GetComponent<AudioSource>().enabled = false;
        // dynamic binds these fields by name at run time, as each boss script is a different type;
        // a boss without one of them throws RuntimeBinderException.
        dynamic script = boss.GetComponent<Unit>();
        script.AudioCamera = camera.GetComponent<AudioSource>();
        script.AudioBossArea = area.GetComponent<AudioSource>();
        script.MonsterBar = bar;
        script.SoundMonsterDead = Sound("SoundBossDead");
    }
}
