/*
 * Checks the rules that the job tests rest on: answer scoring, digit entry, task generation, level
 * unlocking, revival through the creature save file, damage and return points, fight and stop
 * triggers, bosses, the digit renderer, the score file, the shop and achievement reporting. Scenes
 * are driven the same way as in JobTests. Several checks build their own objects holding the
 * component under test plus a BoxCollider2D, wire its fields by hand, step frames and read the
 * effect from PlayerPrefs, static fields or the JSON file at CreaturePath.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
	/// <summary>
	/// Every boss flag and monster slot is 0 (six monsters for level one, eight for level two, six
	/// for level three); revival shows up as these turning to 1.
	/// </summary>
	private const string AllDead = "{\"BosLevel1\":0,\"MonsterLevel1\":[0,0,0,0,0,0],\"BosLevel2\":0,\"MonsterLevel2\":[0,0,0,0,0,0,0,0],\"BosLevel3\":0,\"MonsterLevel3\":[0,0,0,0,0,0]}";

	/// <summary>
	/// The file is read again on each access, so every assertion sees what the game last wrote.
	/// </summary>
	private Creature SavedCreature => JsonUtility.FromJson<Creature>(File.ReadAllText(CreaturePath));

	/// <summary>Types the answer as the digit buttons would, then waits for the Try button to show.</summary>
	private static void Answer(int answer)
	{
		// The flag and value are set directly, as typing would leave them, so any number can be
		// entered without tapping its digits.
		Next.GetAnswer1 = true;
		Next.userAnswer3 = answer;
		Host.Frames(2);
	}

	[Fact]
	public void Try_AWrongAnswerKeepsTheScore_MultiplicationScoresTen()
	{
		PlayerPrefs.SetInt("Score", 7);
		PlayerPrefs.SetInt("MTABLE", 1);
		Load("game");
		// Otvet + 1 is always wrong: the score stays 7, the mistake sound plays, running stays off
		// and the typed answer and NextRound are cleared.
		Answer(Next.Otvet + 1);
		Tap("Try", "OnPress");
		Assert.Equal(7, PlayerPrefs.GetInt("Score"));
		Assert.Contains("SoundMistake", Host.Played);
		Assert.False(Character.canRun);
		Assert.Equal(0, Next.userAnswer3);
		Assert.False(Next.NextRound);

		Next next = Object.FindObjectOfType<Next>();
		// Tasks are rerolled until the bonus is 10, which the bought MTABLE flag makes possible.
		do
			next.RandNumber();
		while (Next.BonusTry != 10);
		Answer(Next.Otvet);
		Tap("Try", "OnPress");
		// A right answer then adds that bonus: 7 + 10 = 17.
		Assert.Equal(17, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void Typing_DigitsShiftLeft_AFifthIsRefused_TasksFollowTheUnlocks()
	{
		Load("game");
		foreach (string digit in new[] { "1", "2", "3" })
			Tap(digit, "OnPress");
		Assert.Equal(123, Next.userAnswer3);
		// After four digits (1234), a fifth tap resets the answer to 0 and plays the mistake
		// sound.
		Tap("4", "OnPress");
		Tap("5", "OnPress");
		Assert.Equal(0, Next.userAnswer3);
		Assert.Contains("SoundMistake", Host.Played);

		Next next = Object.FindObjectOfType<Next>();
		var signs = new HashSet<string>();
		int longest = 0;
		// Round 0 runs with no purchases, round 1 with both MTABLE and DUBLEN bought; one frame
		// lets the game pick up the new flags.
		for (int round = 0; round < 2; round++)
		{
			for (int i = 0; i < 400; i++)
			{
				next.RandNumber();
				string sign = next.desk.GetComponent<RawImage>().texture.name;
				signs.Add(sign);
				longest = System.Math.Max(longest, next.Num1.text.Length);
				if (sign == "-")
					Assert.True(Next.Otvet >= 0);
			}
			// Ordinal order sorts "+" (0x2B) before "-" (0x2D) before "x"; multiplication only
			// appears once MTABLE is bought.
			Assert.Equal(round == 0 ? new[] { "+", "-" } : new[] { "+", "-", "x" }, signs.OrderBy(s => s, System.StringComparer.Ordinal));
			// The first operand has at most 1 digit without DUBLEN and at most 2 with it.
			Assert.Equal(round + 1, longest);
			PlayerPrefs.SetInt("MTABLE", 1);
			PlayerPrefs.SetInt("DUBLEN", 1);
			Host.Frame();
		}
	}

	[Fact]
	public void LevelSelect_KeepsAHigherCountLevel_ALockedLevelLoadsNothing()
	{
		// A CountLevel of 2 that is already saved survives the menu load instead of being reset to
		// 1.
		PlayerPrefs.SetInt("CountLevel", 2);
		Load("logo");
		GameObject lock3 = Find("LockLevel3");
		Assert.Equal(2, PlayerPrefs.GetInt("CountLevel"));
		Tap("LevelSelect", "PressLevel3");
		Assert.Equal("logo", Application.loadedLevelName);
		Assert.Contains("SoundError", Host.Played);

		PlayerPrefs.SetInt("CountLevel", 3);
		Host.Frame();
		Assert.False(lock3.activeSelf);
		Tap("LevelSelect", "PressLevel3");
		Assert.Equal("level3", Application.loadedLevelName);
		// Level 3's start X is -4.677, the same value LevelNext saves.
		Assert.Equal(-4.677f, PlayerPrefs.GetFloat("X"));
	}

	[Fact]
	public void LevelNext_CountLevelOnlyRises_EachLevelRevivesItsOwnCreatures()
	{
		// The save directory may not exist yet in a fresh test folder, so it is created before
		// writing.
		Directory.CreateDirectory(Path.GetDirectoryName(CreaturePath));
		File.WriteAllText(CreaturePath, AllDead);
		PlayerPrefs.SetString("Level", "level2");
		PlayerPrefs.SetInt("CountLevel", 2);
		Load("level4");
		Tap("LevelNext", "OnPress");
		Assert.Equal("level3", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("CountLevel"));
		Assert.Equal(-4.677f, PlayerPrefs.GetFloat("X"));
		// Leaving level2 revives only level2's boss and monsters; level one's creatures stay dead.
		Assert.Equal((1, 0, 0), (SavedCreature.BosLevel2, SavedCreature.BosLevel1, SavedCreature.BosLevel3));
		Assert.All(SavedCreature.MonsterLevel2, alive => Assert.Equal(1, alive));
		Assert.All(SavedCreature.MonsterLevel1, alive => Assert.Equal(0, alive));

		PlayerPrefs.SetString("Level", "level3");
		Load("level4");
		Tap("LevelNext", "OnPress");
		// After level3, LevelNext returns to the menu and CountLevel stays at 3.
		Assert.Equal("logo", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("CountLevel"));
		Assert.Equal(1, SavedCreature.BosLevel3);
		Assert.All(SavedCreature.MonsterLevel3, alive => Assert.Equal(1, alive));

		PlayerPrefs.SetString("Level", "game");
		Load("level4");
		Tap("LevelNext", "OnPress");
		Assert.Equal("level2", Application.loadedLevelName);
		// Replaying level one loads level2 but does not lower CountLevel from 3 to 2.
		Assert.Equal(3, PlayerPrefs.GetInt("CountLevel"));
	}

	[Fact]
	public void LevelProgress_SaveLevelSetsLevelTwosStart_ManagerLevel3MarksLevelThree()
	{
		PlayerPrefs.SetString("Level", "game");
		PlayerPrefs.SetInt("Score", 5);
		Load("level2");
		// Loading level2 saves its name and its start point (-7.4, -1.72, 90), and the hero is
		// placed at -7.4.
		Assert.Equal("level2", PlayerPrefs.GetString("Level"));
		Assert.Equal((-7.4f, -1.72f, 90f), (PlayerPrefs.GetFloat("X"), PlayerPrefs.GetFloat("Y"), PlayerPrefs.GetFloat("Z")));
		Assert.Equal(-7.4f, Hero.transform.position.x);

		Load("level3");
		Assert.Equal("level3", PlayerPrefs.GetString("Level"));
		AudioSource steps = Find<AudioSource>("SoundStep");
		// The step sound stays off until the hero runs, then turns on within one frame.
		Assert.False(steps.enabled);
		Character.canRun = true;
		Host.Frame();
		Assert.True(steps.enabled);
	}

	[Fact]
	public void OutOfLives_LevelOneRevivesItsCreatures_LevelThreeReturnsToItsStart()
	{
		PlayerPrefs.SetString("Level", "game");
		Load("game");
		// The file is overwritten after Load, so the revival below comes from running out of lives
		// rather than from the scene start.
		File.WriteAllText(CreaturePath, AllDead);
		Character.lives = 0;
		Host.Frame();
		Assert.Equal(1, SavedCreature.BosLevel1);
		Assert.All(SavedCreature.MonsterLevel1, alive => Assert.Equal(1, alive));
		// Only level one's creatures are revived; level two's boss stays 0.
		Assert.Equal(0, SavedCreature.BosLevel2);

		PlayerPrefs.SetString("Level", "level3");
		Load("level3");
		Character.lives = 0;
		Host.Frame();
		// In level3 the reload goes to level3 itself with its own start point (-4.677, -1.121,
		// 1.5), and lives refill to 5.
		Assert.Equal("level3", Host.Loaded.Last());
		Assert.Equal((-4.677f, -1.121f, 1.5f), (PlayerPrefs.GetFloat("X"), PlayerPrefs.GetFloat("Y"), PlayerPrefs.GetFloat("Z")));
		Assert.Equal(5, Character.lives);
	}

	[Fact]
	public void Character_SwordWearsInSteps_JumpsOnlyOnGround_ShootsOnlyWithTheGun()
	{
		Load("game");
		Character.canTakeMelle = true;
		// Each durability shows exactly one indicator: 100 shows 1, 60 shows 2, 40 shows 3, 10
		// shows 4.
		foreach ((int durability, string shown) in new[] { (100, "SwordInd1"), (60, "SwordInd2"), (40, "SwordInd3"), (10, "SwordInd4") })
		{
			Character.SwordDemage = durability;
			Host.Frame();
			// A missing GameObject compares as false, so only the indicators that exist pass the
			// filter.
			Assert.Equal(new[] { shown }, new[] { "SwordInd1", "SwordInd2", "SwordInd3", "SwordInd4" }.Where(n => Find(n)));
		}
		// At 0 durability the sword is removed, melee is lost and durability resets to 100.
		Character.SwordDemage = 0;
		Host.Frame();
		Assert.Null(Find("Sword"));
		Assert.False(Character.canTakeMelle);
		Assert.Equal(100, Character.SwordDemage);

		// canShut alone fires nothing without the gun.
		Character.canShut = true;
		Host.Frame();
		Assert.Null(Object.FindObjectOfType<Bullet>());
		Assert.DoesNotContain("SoundShut", Host.Played);

		GameObject ground = Find("Ground");
		// With the ground off, the jump tap gives no jump sound; once the ground is back, the
		// sound plays on the next frame without another tap, and canJumpend ends up false.
		ground.SetActive(false);
		Host.Frame();
		Tap("Jump", "Press");
		Assert.DoesNotContain("SoundJump", Host.Played);
		ground.SetActive(true);
		Host.Frame();
		Assert.Contains("SoundJump", Host.Played);
		Assert.False(Character.canJumpend);
	}

	[Fact]
	public void Hits_ObstacleKnocksBack_ReturnPointsCostALifeAndMoveTheHero()
	{
		Load("game");
		// An Obstacle costs one life, leaving 4, and knocks the hero up with a vertical velocity
		// of 8.
		AtHero("Rock", typeof(Obstacle), typeof(BoxCollider2D));
		Host.Frame();
		Assert.Equal(4, Character.lives);
		Assert.Equal(8f, Hero.GetComponent<Rigidbody2D>().velocity.y);

		// The TriggerOff starts disabled so that the checks can show ReturnGame enabling it.
		var stop = new GameObject("TriggerOff", typeof(TriggerOff));
		Character.canRun = true;
		ReturnGame fall = AtHero("Pit", typeof(ReturnGame), typeof(BoxCollider2D)).GetComponent<ReturnGame>();
		fall.Player = Hero.gameObject;
		fall.TriggerOffP = stop;
		stop.GetComponent<TriggerOff>().enabled = false;
		Host.Frame();
		// The pit costs a life, moves the hero to x 33.37448, stops him and enables the
		// TriggerOff.
		Assert.Equal((3, 33.37448f), (Character.lives, Hero.transform.position.x));
		Assert.False(Character.canRun);
		Assert.True(stop.GetComponent<TriggerOff>().enabled);

		ReturnGameWater2 water = AtHero("Lake", typeof(ReturnGameWater2), typeof(BoxCollider2D)).GetComponent<ReturnGameWater2>();
		water.Player = Hero.gameObject;
		water.TriggerOffP = stop;
		Host.Frame();
		// ReturnGameWater2 does the same with its own point, x 157.05.
		Assert.Equal((2, 157.05f), (Character.lives, Hero.transform.position.x));

		var spot = new GameObject("Spot");
		spot.transform.position = new Vector3(50f, -0.85f, 0f);
		// ReturnToTrigger moves the hero to the transform it is given, here x 50.
		AtHero("Ice", typeof(ReturnToTrigger), typeof(BoxCollider2D)).GetComponent<ReturnToTrigger>().trigger = spot.transform;
		Host.Frame();
		Assert.Equal((1, 50f), (Character.lives, Hero.transform.position.x));
	}

	[Fact]
	public void Stops_EnableTriggerArmsTriggerOff_PlatformsCarryTheHero()
	{
		Load("game");
		Character.canRun = true;
		GameObject off = AtHero("Off", typeof(TriggerOff), typeof(BoxCollider2D));
		// The TriggerOff sits 0.7 ahead with its component and collider off; touching
		// enableTrigger stops the hero and turns the collider on.
		off.transform.position += new Vector3(0.7f, 0f, 0f);
		off.GetComponent<TriggerOff>().enabled = false;
		off.GetComponent<BoxCollider2D>().enabled = false;
		AtHero("Arm", typeof(enableTrigger), typeof(BoxCollider2D)).GetComponent<enableTrigger>().Trigger = off;
		Host.Frame();
		Assert.False(Character.canRun);
		Assert.True(off.GetComponent<BoxCollider2D>().enabled);
		Character.canRun = true;
		// Running again for 10 frames reaches the now active TriggerOff, which stops the hero once
		// more.
		Host.Frames(10);
		Assert.False(Character.canRun);

		foreach (System.Type carrier in new[] { typeof(TriggerMove), typeof(triggerMainPlayer) })
		{
			GameObject platform = AtHero("Platform", carrier, typeof(BoxCollider2D));
			Host.Frame();
			// Both platform types make themselves the hero's parent, so moving a platform 2 units
			// moves the hero by exactly 2.
			Assert.Same(platform.transform, Hero.transform.parent);
			float x = Hero.transform.position.x;
			platform.transform.position += new Vector3(2f, 0f, 0f);
			Assert.Equal(x + 2f, Hero.transform.position.x);
		}

		MyCollider.grnd = false;
		AtHero("Feet", typeof(MyCollider), typeof(BoxCollider2D));
		Host.Frame();
		// MyCollider sets the static grnd flag when it touches the hero.
		Assert.True(MyCollider.grnd);

		Character.PlayerDirection = 2;
		Host.Frames(300);
		// With PlayerDirection 2, after 300 frames the camera sits 4 units left of the hero,
		// checked to 1 decimal.
		Assert.Equal(Hero.transform.position.x - 4f, Find<Transform>("Camera").position.x, 1);
		Tap("Right", "Press");
		// Pressing Right sets direction 1 and turns the sprite to a positive x scale.
		Assert.Equal(1, Character.PlayerDirection);
		Assert.True(Hero.transform.localScale.x > 0f);
	}

	[Fact]
	public void Monsters_BulletsAndTheSwordHurtThem_KillsCount_ContactAndShotsHurtTheHero()
	{
		Load("game");
		GameObject bar = Find("RawImageMonster");
		var group = new GameObject("Group");
		GameObject body = new GameObject("Walker", typeof(MonsterMoveLevel2), typeof(BoxCollider2D));
		body.transform.parent = group.transform;
		body.transform.position = new Vector3(0f, 20f, 0f);
		var walker = body.GetComponent<MonsterMoveLevel2>();
		walker.MonsterBar = bar;
		walker.SoundMonsterDead = Find<AudioSource>("SoundMonsterDead");
		for (int shot = 1; shot <= 7; shot++)
		{
			new GameObject("Shot", typeof(Bullet), typeof(BoxCollider2D)).transform.position = body.transform.position;
			Host.Frames(2);
			if (shot == 1)
				Assert.Equal(0.17f, bar.transform.localScale.x, 4);
		}
		// The seventh hit disables the walker's parent group and counts one kill.
		Assert.False(group.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("MonsterCount"));

		GameObject brute = new GameObject("Brute", typeof(MonsterLevel3_2), typeof(Animator), typeof(Rigidbody2D), typeof(BoxCollider2D));
		brute.transform.position = new Vector3(0f, 30f, 0f);
		var level3 = brute.GetComponent<MonsterLevel3_2>();
		level3.SoundMonsterDead = Find<AudioSource>("SoundMonsterDead");
		level3.SoundMonsterAttack = Find("SoundMonsterAttack");
		level3.TriggerAttack = new GameObject("Fight");
		new GameObject("Blade", typeof(Melee), typeof(BoxCollider2D)).transform.position = brute.transform.position;
		Host.Frame();
		// One sword hit leaves this monster 0.3 lives and wears the sword from 100 to 90.
		Assert.Equal(0.3f, level3.MonsterLives, 4);
		Assert.Equal(90, Character.SwordDemage);

		// Touching a Monster costs one life, leaving 4.
		AtHero("Blob", typeof(Monster), typeof(BoxCollider2D));
		Host.Frame();
		Assert.Equal(4, Character.lives);

		GameObject gunner = new GameObject("Gunner", typeof(ShootableMonster), typeof(AudioSource), typeof(BoxCollider2D));
		gunner.transform.position = Hero.transform.position + new Vector3(2f, 0f, 0f);
		// A ShootableMonster 2 units from the hero hits him within 105 frames, taking lives from 4
		// to 3.
		Host.Frames(105);
		Assert.Equal(3, Character.lives);
	}

	[Fact]
	public void FightTriggers_OnlyTheHeroStartsThem_TriggerAttack1StartsMonster2()
	{
		Load("game");
		Monster1 monster = Object.FindObjectOfType<Monster1>();
		Character.canRun = true;
		// A collider that is not the hero sitting on TriggerAttack neither starts the fight nor
		// stops the run.
		new GameObject("Stone", typeof(BoxCollider2D)).transform.position = Find("TriggerAttack").transform.position;
		Host.Frame();
		Assert.False(monster.canAttack);
		Assert.True(Character.canRun);

		// TriggerAttack1 needs the hero's ShutUI; when it fires, Monster2 may attack, the trigger
		// disables itself and the hero stops.
		var fight = AtHero("Fight1", typeof(TriggerAttack1), typeof(BoxCollider2D)).GetComponent<TriggerAttack1>();
		fight.ShutUI = Hero.ShutUI;
		Host.Frame();
		Assert.True(Monster2.canAttack);
		Assert.False(fight.enabled);
		Assert.False(Character.canRun);
	}

	[Fact]
	public void Bosses_NoneWhileAMonsterLivesOrWhenSavedDead_EachLevelBringsItsOwn()
	{
		Load("game");
		GameObject boss = Object.FindObjectOfType<BosLevel1>().BossLevel1;
		Host.Frames(5);
		// While a Monster1 lives, the boss stays hidden.
		Assert.False(boss.activeSelf);
		File.WriteAllText(CreaturePath, AllDead);
		Object.Destroy(Object.FindObjectOfType<Monster1>().gameObject);
		Host.Frames(5);
		// With the save marking the boss dead, killing the last monster sets AllMonsterKill but
		// the boss still does not appear.
		Assert.True(GameManagerLevel1.AllMonsterKill);
		Assert.False(boss.activeSelf);

		// Without a save file, levels 2 and 3 each bring their own boss once their monster is
		// destroyed, the camera follows it and the hero stops.
		File.Delete(CreaturePath);
		foreach ((string scene, string monster, string other) in new[] { ("level2", "MonsterLevel2_1", "BossMoveLevel2"), ("level3", "MonsterLevel3_1", "BossMoveLevel3") })
		{
			Load(scene);
			Object.Destroy(Find(monster));
			Host.Frames(3);
			Assert.Same(Find<Transform>(other), CameraController.target);
			Assert.False(Character.canRun);
		}
	}

	[Fact]
	public void NumberRenderer_ThePoolGrowsAndShrinks_ANegativeNumberIsRefused()
	{
		Load("logo");
		NumberRenderer renderer = Find<NumberRenderer>("Score");
		NumberExample.score = 12345;
		Host.Frame();
		// 12345 becomes five digit sprites in reading order, the last placed to the right of the
		// first.
		Assert.Equal("12345", string.Concat(renderer.numbers.Select(n => n.GetComponent<SpriteRenderer>().sprite.name)));
		Assert.True(renderer.numbers[4].transform.position.x > renderer.numbers[0].transform.position.x);
		NumberExample.score = 7;
		Host.Frame();
		// Dropping to 7 shrinks the pool to one sprite and one child object.
		Assert.Single(renderer.numbers);
		Assert.Equal(1, renderer.transform.childCount);
		NumberExample.score = -3;
		Host.Frame();
		// A negative score is refused: the 7 stays shown and the message is written to Player.log
		// under dataPath.
		Assert.Equal("7", renderer.numbers.Single().GetComponent<SpriteRenderer>().sprite.name);
		Assert.Contains("Can not submit negative numbers", File.ReadAllText(Path.Combine(dataPath, "Player.log")));
	}

	[Fact]
	public void ScoreFile_LoadSaveShowsTheFirstLine_LoasdScoreTheLast_SaveWritesItsLine()
	{
		Directory.CreateDirectory(Path.Combine(dataPath, "Data", "Save"));
		File.WriteAllLines(Path.Combine(dataPath, "Data", "Save", "Points.mg"), new[] { "15", "30" });
		string workingDirectory = Directory.GetCurrentDirectory();
		// The score scripts use paths relative to the working directory, so it points at dataPath
		// for the test and is restored in finally.
		Directory.SetCurrentDirectory(dataPath);
		try
		{
			GameObject first = new GameObject("First", typeof(Text), typeof(LoadSave));
			first.GetComponent<LoadSave>().ScoreText = first;
			GameObject last = new GameObject("Last", typeof(Text), typeof(LoasdScore));
			new GameObject("Save", typeof(Save));
			Host.Frame();
			// LoadSave shows the file's first line (15), LoasdScore its last (30), and Save
			// replaces the contents with its own line; TrimEnd drops the trailing line break.
			Assert.Equal("15", first.GetComponent<Text>().text);
			Assert.Equal("30", last.GetComponent<Text>().text);
			Assert.Equal("12asdfasfфыв3", File.ReadAllText(Path.Combine("Data", "Save", "Points.mg")).TrimEnd());
		}
		finally
		{
			Directory.SetCurrentDirectory(workingDirectory);
		}
	}

	[Fact]
	public void Shop_BuysStraightAfterTheMenuLoads_TooLittleScoreBuysNothing_ABoughtFlagIsNotBoughtAgain()
	{
		PlayerPrefs.SetInt("Score", 50);
		// The menu is loaded and run for one frame, then the shop is tapped straight away.
		Application.LoadLevel("logo");
		Host.Frame();
		Tap("DUBLEN", "Press");
		// DUBLEN costs 40: 50 drops to 10.
		Assert.Equal((10, 1), (PlayerPrefs.GetInt("Score"), PlayerPrefs.GetInt("DUBLEN")));
		Tap("MTABLE", "Press");
		// With only 10 left, MTABLE is not bought and the score is unchanged.
		Assert.Equal((10, 0), (PlayerPrefs.GetInt("Score"), PlayerPrefs.GetInt("MTABLE")));
		PlayerPrefs.SetInt("Score", 100);
		Tap("DUBLEN", "Press");
		// DUBLEN is already 1, so even at 100 it is not bought or charged again.
		Assert.Equal(100, PlayerPrefs.GetInt("Score"));
	}

	[Fact]
	public void Achievements_OnlySignedInOnAPhone_AtTheThresholds_EachHighScoreOnce()
	{
		PlayerPrefs.SetInt("Score", 40);
		PlayerPrefs.SetInt("MonsterCount", 11);
		Load("game");
		// Nothing is reported before sign-in, and nothing after sign-in while the platform is
		// LinuxPlayer.
		Assert.Empty(Social.ReportedProgress);
		Assert.Empty(Social.ReportedScores);
		Social.localUser.Authenticate(null);
		Application.platform = RuntimePlatform.LinuxPlayer;
		Host.Frame();
		Assert.Empty(Social.ReportedProgress);
		Assert.Empty(Social.ReportedScores);

		Application.platform = RuntimePlatform.IPhonePlayer;
		Host.Frames(2);
		// On iPhone, score 40 and 11 kills report only achievement 2, possibly more than once,
		// hence Distinct.
		Assert.Equal(new[] { "YOUR_APPLE_ACHIEVEMENT_ID_2" }, Social.ReportedProgress.Select(p => p.id).Distinct());
		PlayerPrefs.SetInt("Score", 45);
		Host.Frames(2);
		// Each new high score goes to the leaderboard once: 40, then 45 after the score rises.
		Assert.Equal(new[] { ("YOUR_APPLE_LEADERBOARD_ID", 40L), ("YOUR_APPLE_LEADERBOARD_ID", 45L) }, Social.ReportedScores);
	}
}
