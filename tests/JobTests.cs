/*
 * Plays whole features of the game end to end: each test loads a scene, taps named objects, steps
 * frames through Host, then checks the loaded scene, PlayerPrefs, static fields of game classes
 * and the sounds Host records as played. State carries between steps through PlayerPrefs, statics
 * such as Character.lives and the creature save file at CreaturePath. Values that a scene must see
 * when it starts are therefore set before Load.
 */
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the game, played through the example's scenes.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void Menu_NewGameStartsLevelOne_StartGameLoadsTheSavedLevel()
	{
		// Shut and MonsterCount start non-zero so the checks after NewGame can show that a new
		// game resets both to 0.
		PlayerPrefs.SetInt("Shut", 1);
		PlayerPrefs.SetInt("MonsterCount", 7);
		Load("logo");
		Assert.Equal(0, Find<Animator>("logoPlayer").GetInteger("State"));
		Tap("NewGame", "OnMouseDown");
		Assert.Equal("game", Application.loadedLevelName);
		Assert.Contains("SoundButton", Host.Played);
		Assert.Equal(0, PlayerPrefs.GetInt("Shut"));
		Assert.Equal(0, PlayerPrefs.GetInt("MonsterCount"));
		// A new game stores level one's start point (-10.02, -0.85, 0) and its scene name "game"
		// as the save that StartGame and level select read later.
		Assert.Equal((-10.02f, -0.85f, 0f), (PlayerPrefs.GetFloat("X"), PlayerPrefs.GetFloat("Y"), PlayerPrefs.GetFloat("Z")));
		Assert.Equal("game", PlayerPrefs.GetString("Level"));

		// StartGame loads whatever scene name is saved under Level.
		PlayerPrefs.SetString("Level", "level3");
		Load("logo");
		Tap("StartGame", "OnMouseDown");
		Assert.Equal("level3", Application.loadedLevelName);

		Load("logo");
		// The prefs are wiped after the menu has loaded, so the fallback to "game" comes from
		// StartGame reading an empty Level when it is tapped.
		PlayerPrefs.DeleteAll();
		Tap("StartGame", "OnMouseDown");
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelect_UnlocksLevelsAsCountLevelRises()
	{
		Load("logo");
		GameObject lock2 = Find("LockLevel2");
		// A fresh menu stores CountLevel as 1, which keeps level 2 locked: the press leaves the
		// menu loaded and plays the error sound.
		Assert.Equal(1, PlayerPrefs.GetInt("CountLevel"));
		Tap("LevelSelect", "PressLevel2");
		Assert.Equal("logo", Application.loadedLevelName);
		Assert.Contains("SoundError", Host.Played);

		// One frame after CountLevel rises, the lock overlay is hidden, so the menu picks up the
		// new value while it runs and not only on load.
		PlayerPrefs.SetInt("CountLevel", 2);
		Host.Frame();
		Assert.False(lock2.activeSelf);
		Tap("LevelSelect", "PressLevel2");
		Assert.Equal("level2", Application.loadedLevelName);
		// Entering level 2 from the menu saves its start X of -4.04.
		Assert.Equal(-4.04f, PlayerPrefs.GetFloat("X"));

		Load("logo");
		// Level one's scene is named "game"; selecting it saves that name and X -10.02, as NewGame
		// does.
		Tap("LevelSelect", "PressLevel1");
		Assert.Equal("game", Application.loadedLevelName);
		Assert.Equal("game", PlayerPrefs.GetString("Level"));
		Assert.Equal(-10.02f, PlayerPrefs.GetFloat("X"));
	}

	[Fact]
	public void Task_ARightAnswerScoresAndLetsTheHeroRun()
	{
		Load("game");
		// Otvet is the expected result of the current task; tapping its decimal digits in order
		// builds userAnswer3, e.g. 12 is typed as "1" then "2".
		int answer = Next.Otvet;
		foreach (char digit in answer.ToString())
			Tap(digit.ToString(), "OnPress");
		Assert.Equal(answer, Next.userAnswer3);
		Host.Frame();
		float heroX = Hero.transform.position.x;
		Tap("Try", "OnPress");
		// From an empty Score, a right answer adds 5 and shows it in ScoreText. It also lets the
		// hero run, saves his current X as the return point and clears the typed answer and
		// NextRound.
		Assert.Equal(5, PlayerPrefs.GetInt("Score"));
		Assert.Equal("5", Find<Text>("ScoreText").text);
		Assert.Contains("SoundWin", Host.Played);
		Assert.True(Character.canRun);
		Assert.Equal(heroX, PlayerPrefs.GetFloat("X"));
		Assert.Equal(0, Next.userAnswer3);
		Assert.False(Next.NextRound);
	}

	[Fact]
	public void ScoreOnScreen_DigitsInTheMenuAndThePanelAtTheLevelEnd()
	{
		PlayerPrefs.SetInt("Score", 25);
		PlayerPrefs.SetInt("MonsterCount", 3);
		Load("logo");
		// Score 25 is drawn as one sprite per digit, named "2" then "5", most significant first.
		Assert.Equal(new[] { "2", "5" }, Find<NumberRenderer>("Score").numbers.Select(n => n.GetComponent<SpriteRenderer>().sprite.name));

		// lives is static, so a value set before Load carries into level4, whose panel shows
		// score, kills and lives as text.
		Character.lives = 4;
		Load("level4");
		Assert.Equal("25", Find<Text>("ScoreText").text);
		Assert.Equal("3", Find<Text>("MonstersText").text);
		Assert.Equal("4", Find<Text>("LivesText").text);
	}

	[Fact]
	public void Moving_TheHeroRunsJumpsAndStops_TheCameraFollows()
	{
		Load("game");
		Character.canRun = true;
		float x = Hero.transform.position.x;
		Host.Frames(10);
		// The expected step is 3 × 0.02 per frame, so 10 frames add 0.6 units, checked to 3
		// decimals.
		Assert.Equal(x + 10 * 3 * 0.02f, Hero.transform.position.x, 3);
		Assert.True(Find<Transform>("Camera").position.x < 0f);

		Tap("Jump", "Press");
		Assert.Contains("SoundJump", Host.Played);
		Assert.True(Hero.GetComponent<Rigidbody2D>().velocity.y > 0f);

		// A PlayerStop collider placed on the hero turns running off by the next frame.
		AtHero("Stop", typeof(PlayerStop), typeof(BoxCollider2D));
		Host.Frame();
		Assert.False(Character.canRun);
	}

	[Fact]
	public void Weapons_TheGunPickupShoots_TheSwordSwings()
	{
		Load("game");
		// There is no Shut button until the gun is picked up; reaching x -8 collects it, sets the
		// Shut pref to 1 and shows the held gun.
		Assert.Null(Find("Shut"));
		HeroTo(-8f);
		Assert.Equal(1, PlayerPrefs.GetInt("Shut"));
		Assert.True(Find("Gun").activeSelf);
		Tap("Shut", "Press");
		Assert.Contains("SoundShut", Host.Played);
		Bullet bullet = Object.FindObjectOfType<Bullet>();
		float x = bullet.transform.position.x;
		Host.Frame();
		Assert.True(bullet.transform.position.x > x);

		// After a reload with Shut already 1, the takeGun sprite stays hidden, so the pickup is
		// not offered twice.
		Load("game");
		Assert.False(Find<SpriteRenderer>("takeGun").enabled);

		Load("level3");
		// swordEnable is given a spare object as its Sword. When the hero reaches x -3 in level3,
		// melee becomes possible, the sword and its indicator show, and the spare is switched off.
		var spare = new GameObject("SpareSword");
		new GameObject("SwordEnable", typeof(swordEnable)).GetComponent<swordEnable>().Sword = spare;
		HeroTo(-3f);
		Assert.True(Character.canTakeMelle);
		Host.Frame();
		Assert.True(Find("Sword").activeSelf);
		Assert.True(Find("MeleeIndicator").activeSelf);
		Assert.False(spare.activeSelf);
		Tap("Melee", "Press");
		Assert.Contains("SoundSword", Host.Played);
		Assert.Equal((int)CharState.Melee, Hero.GetComponent<Animator>().GetInteger("State"));
	}

	[Fact]
	public void Lives_HeartsFollow_SpikesReturn_OutOfLivesReloads()
	{
		PlayerPrefs.SetString("Level", "game");
		Load("game");
		Character.lives = 3;
		Host.Frame();
		// Only the first five LivesBar children are counted; with lives at 3, exactly three are
		// active after a frame.
		Assert.Equal(3, Enumerable.Range(0, 5).Count(i => Find("LivesBar").transform.GetChild(i).gameObject.activeSelf));

		// The saved X and Y act as the return point: touching a Spake costs one life and puts the
		// hero back at x -9.
		PlayerPrefs.SetFloat("X", -9f);
		PlayerPrefs.SetFloat("Y", -0.85f);
		AtHero("Spike", typeof(Spake), typeof(BoxCollider2D));
		Host.Frame();
		Assert.Equal(2, Character.lives);
		Assert.Equal(-9f, Hero.transform.position.x);

		// The creature file is deleted first to show that running out of lives writes it again.
		// Lives also refill to 5, the save point resets to level one's start and "game" loads a
		// second time.
		File.Delete(CreaturePath);
		Character.lives = 0;
		Host.Frame();
		Assert.True(File.Exists(CreaturePath));
		Assert.Equal(5, Character.lives);
		Assert.Equal(-10.02f, PlayerPrefs.GetFloat("X"));
		Assert.Equal(new[] { "game", "game" }, Host.Loaded);
	}

	[Fact]
	public void MonsterFight_TheTriggerStartsItOnce_BulletsKillTheMonster()
	{
		PlayerPrefs.SetInt("Shut", 1);
		Load("game");
		Monster1 monster = Object.FindObjectOfType<Monster1>();
		// At x -5.5 the fight trigger fires: the hero stops, the monster may attack, the Shut
		// animator starts and the attack sound plays.
		HeroTo(-5.5f);
		Assert.False(Character.canRun);
		Assert.True(monster.canAttack);
		Assert.True(Find<Animator>("Shut").enabled);
		Assert.Contains("SoundMonsterAttack", Host.Played);

		Tap("Shut", "Press");
		Host.Frames(20);
		// Lives are read after the first shot has landed. Walking back to -9 and over the trigger
		// again must not restart the fight, so the lives and the single attack sound stay as they
		// were.
		float lives = monster.MonsterLives;
		HeroTo(-9f);
		HeroTo(-5.5f);
		Assert.Equal(lives, monster.MonsterLives);
		Assert.Single(Host.Played, "SoundMonsterAttack");
		Shoot(3);
		// A destroyed Unity object compares as false; the kill raises MonsterCount to 1.
		Assert.False(monster);
		Assert.Equal(1, PlayerPrefs.GetInt("MonsterCount"));

		Load("level3");
		MonsterLevel3_1 brute = Object.FindObjectOfType<MonsterLevel3_1>();
		Host.Played.Clear();
		HeroTo(-1.5f);
		Host.Frames(10);
		Assert.Single(Host.Played, "SoundMonsterAttack");
		Shoot(45);
		// The level3 brute takes Shoot(45); MonsterCount carries over from level one and becomes
		// 2.
		Assert.False(brute);
		Assert.Equal(2, PlayerPrefs.GetInt("MonsterCount"));
	}

	[Fact]
	public void BossFight_TheBossComesOnceTheMonstersAreDead_AndDies()
	{
		PlayerPrefs.SetInt("Shut", 1);
		Load("game");
		HeroTo(-3f);
		// The boss object is reached through BosLevel1; it only appears once the last Monster1 is
		// gone, here by destroying it.
		GameObject boss = Object.FindObjectOfType<BosLevel1>().BossLevel1;
		Object.Destroy(Object.FindObjectOfType<Monster1>().gameObject);
		Host.Frames(3);
		Assert.True(boss.activeSelf);
		Assert.False(Character.canRun);
		// While the boss is shown, the camera's music is off, the boss's own AudioSource plays and
		// the camera follows the boss; 152 frames later it follows the hero again.
		Assert.False(Find<AudioSource>("Camera").enabled);
		Assert.True(Find<AudioSource>("BosLevel1").enabled);
		Assert.Same(boss.transform, CameraController.target);
		Host.Frames(152);
		Assert.Same(Hero.transform, CameraController.target);

		// Once the boss is shot down, its object is inactive in the hierarchy, MonsterCount
		// becomes 1 and the camera music resumes.
		Shoot(32);
		Assert.False(boss.activeInHierarchy);
		Assert.Equal(1, PlayerPrefs.GetInt("MonsterCount"));
		Assert.True(Find<AudioSource>("Camera").enabled);
	}

	[Fact]
	public void LevelEnd_OpensTheEndScene_WhoseButtonUnlocksAndLoadsTheNextLevel()
	{
		PlayerPrefs.SetString("Level", "game");
		PlayerPrefs.SetInt("CountLevel", 1);
		Load("game");
		// Every creature is saved as dead so that LevelNext can be seen reviving level one's boss
		// and all its monsters.
		File.WriteAllText(CreaturePath, "{\"BosLevel1\":0,\"MonsterLevel1\":[0,0,0,0,0,0],\"BosLevel2\":0,\"MonsterLevel2\":[0,0,0,0,0,0,0,0],\"BosLevel3\":0,\"MonsterLevel3\":[0,0,0,0,0,0]}");
		// Reaching x 8 ends the level by loading level4, the end scene; one frame later exactly
		// one ad has been shown.
		HeroTo(8f);
		Assert.Equal("level4", Application.loadedLevelName);
		Host.Frame();
		Assert.Equal(1, admob.Admob.Shown);

		// LevelNext after level one raises CountLevel from 1 to 2 and loads level2.
		Tap("LevelNext", "OnPress");
		Assert.Equal("level2", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("CountLevel"));
		Creature creature = JsonUtility.FromJson<Creature>(File.ReadAllText(CreaturePath));
		Assert.Equal(1, creature.BosLevel1);
		Assert.All(creature.MonsterLevel1, alive => Assert.Equal(1, alive));
	}

	[Fact]
	public void Achievements_ReportedWhenSignedInOnAndroid()
	{
		Load("logo");
		// Loading the menu signs the local user in.
		Assert.True(Social.localUser.authenticated);
		PlayerPrefs.SetInt("Score", 20);
		PlayerPrefs.SetInt("MonsterCount", 3);
		Load("game");
		// With score 20 and 3 kills, a few game frames report achievements 1 and 3 at 100 and the
		// score 20 to the leaderboard exactly once.
		Host.Frames(3);
		Assert.Contains(("YOUR_GOOGLE_ACHIEVEMENT_ID_1", 100.0), Social.ReportedProgress);
		Assert.Contains(("YOUR_GOOGLE_ACHIEVEMENT_ID_3", 100.0), Social.ReportedProgress);
		Assert.Equal(new[] { ("YOUR_GOOGLE_LEADERBOARD_ID", 20L) }, Social.ReportedScores);
	}

	[Fact]
	public void Shop_BuysMultiplicationWithTheScore()
	{
		PlayerPrefs.SetInt("Score", 25);
		Load("logo");
		// MTABLE costs 20: score 25 drops to 5 in both PlayerPrefs and NumberExample.score, and
		// the bought flag turns on multiplication tasks in the game.
		Tap("MTABLE", "Press");
		Assert.Equal(5, PlayerPrefs.GetInt("Score"));
		Assert.Equal(5, NumberExample.score);
		Assert.Equal(1, PlayerPrefs.GetInt("MTABLE"));
		Load("game");
		Assert.True(Next.MTable);
	}

	[Fact]
	public void Water_ABodyFallingInSplashesTheNearestPoint_TheWaveSpreadsAndSettles()
	{
		Load("level2");
		Water water = Find<Water>("Water");
		// A 5 kg body at x 3 falling at 8 units/s reaches the water within two frames. The deepest
		// point is index 10, between -1 and -0.5; both neighbours are pulled below 0, while point
		// 0 is still flat.
		var stone = new GameObject("Stone", typeof(Rigidbody2D), typeof(BoxCollider2D));
		stone.transform.position = new Vector3(3f, 0f, 0f);
		stone.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, -8f);
		stone.GetComponent<Rigidbody2D>().mass = 5f;
		Host.Frames(2);
		int nearest = 10;
		Assert.Equal(nearest, System.Array.IndexOf(water.heights, water.heights.Min()));
		Assert.InRange(water.heights[nearest], -1f, -0.5f);
		Assert.True(water.heights[nearest - 1] < 0f && water.heights[nearest + 1] < 0f);
		Assert.Equal(0f, water.heights[0]);
		// After 3000 frames the wave has damped to within ±0.01 at every point.
		Host.Frames(3000);
		Assert.All(water.heights, h => Assert.InRange(h, -0.01f, 0.01f));
	}

	[Fact]
	public void PlayGamesClient_DummyInTheEditor_NativeOnADevice()
	{
		// Application.isEditor decides the client: a DummyClient in the editor, otherwise a
		// NativeClient wrapping an AndroidClient.
		Application.isEditor = true;
		Assert.IsType<DummyClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient(new PlayGamesClientConfiguration()));
		Application.isEditor = false;
		var client = Assert.IsType<GooglePlayGames.Native.NativeClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient(new PlayGamesClientConfiguration()));
		Assert.IsType<GooglePlayGames.Android.AndroidClient>(client.Client);
	}
}
