using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from the engine stand-in's reset, in its own persistentDataPath, with the
/// scripts' static fields as a fresh start leaves them and the example's scenes as the builder.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string dataPath = Directory.CreateTempSubdirectory("game-test").FullName;

	protected GameTest()
	{
		Host.Reset(dataPath);
		Host.SceneBuilder = Program.Build;
		Character.canRun = Character.canShut = Character.canMelee = Character.canJumpend = Character.canMig = false;
		Character.canTakeGun = Character.canTakeMelle = Character.DemageCharacter = false;
		Character.lives = 5;
		Character.SwordDemage = 100;
		Character.PlayerDirection = 1;
		Next.userAnswer3 = 0;
		Next.GetAnswer1 = Next.NextRound = Next.MTable = Next.NumberTwo = false;
		BosLevel1.BossCan = BossArea.BossCan = bossArea3.BossCan = true;
		BossLevel1.MonsterLives = BossMoveLevel2.MonsterLives = 0.3f;
		BossMoveLevel3.MonsterLives = 0.4f;
		Monster2.canAttack = false;
		NumberExample.score = 0;
		CameraController.target = null;
		GoogleServiceTables.instance = null;
	}

	public void Dispose() => Directory.Delete(dataPath, true);

	protected string CreaturePath => Path.Combine(dataPath, "Config", "Creature.json");

	/// <summary>Loads a scene of the example (Awake, Start) and runs its first frame.</summary>
	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Host.Frames(2);
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

	/// <summary>A tap on a button: the method sent to the object, then one frame.</summary>
	protected static void Tap(string name, string method)
	{
		GameObject.Find(name).SendMessage(method);
		Host.Frame();
	}

	protected static Character Hero => UnityEngine.Object.FindObjectOfType<Character>();

	/// <summary>Puts the hero at x (his own height) and runs a frame, so that what is there meets him.</summary>
	protected static void HeroTo(float x)
	{
		Hero.transform.position = new Vector3(x, Hero.transform.position.y, 0f);
		Host.Frame();
	}

	/// <summary>An object with its components at the hero's spot, as a scene would hold it.</summary>
	protected static GameObject AtHero(string name, params Type[] types)
	{
		var g = new GameObject(name, types);
		g.transform.position = Hero.transform.position;
		return g;
	}

	protected static void Shoot(int times)
	{
		for (int i = 0; i < times; i++)
			Tap("Shut", "Press");
		Host.Frames(60);
	}
}
