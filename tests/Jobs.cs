// The jobs' tests, related jobs grouped, through the example's scenes. They share the stand-in's one scene, so they
// stay in one class, whose tests xunit runs one after another.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;

/// <summary>
/// The tests share static state: Engine.objects, Input and Time.time are never reset between them,
/// so each test rebuilds its scene and measures time from values it reads.
/// </summary>
public class Jobs
{
	/// <summary>
	/// LoadLevel clears Engine.objects first, so objects left by an earlier test are gone before
	/// the game is built. One step by default runs each component's Start; Game(0) leaves Start
	/// unrun.
	/// </summary>
	static playerLife Game(int steps = 1)
	{
		Application.LoadLevel(1);
		playerLife player = BuildGame();
		Steps(steps);
		return player;
	}

	static void Steps(int count)
	{
		for (int i = 0; i < count; i++) Engine.Step();
	}

	/// <summary>
	/// Destroy removes an object from Engine.objects, so being listed means it is still alive.
	/// </summary>
	static bool Alive(GameObject o) => Engine.objects.Contains(o);

	/// <summary>
	/// Both flags are static and outlive a test, so each is set to the opposite of what is expected
	/// before the call; otherwise a value left by an earlier test could pass the assertion.
	/// </summary>
	static void StartsAndQuits(System.Action startGame, System.Action quitGame)
	{
		Application.loadedLevel = 0;
		startGame();
		Assert.Equal(1, Application.loadedLevel);
		Application.hasQuit = false;
		quitGame();
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void StartMenu()
	{
		Application.LoadLevel(0);
		StartMenuScript menu = BuildMenu();
		Steps(1);
		// Canvas starts enabled, so this checks that the first step hid the quit dialog.
		Assert.False(menu.quitMenu.enabled);
		menu.ShowQuitMenu();
		Assert.True(menu.quitMenu.enabled && !menu.startMenu.enabled);
		menu.CancelQuit();
		Assert.True(!menu.quitMenu.enabled && menu.startMenu.enabled);
		StartsAndQuits(menu.StartGame, menu.QuitGame);
	}

	[Fact]
	public void GameOverMenu()
	{
		gameMenuScript menu = Game().script;
		Assert.False(menu.quitMenu.enabled);
		menu.ShowQuitMenu();
		Assert.True(menu.quitMenu.enabled && !menu.startMenu.enabled);
		StartsAndQuits(menu.StartGame, menu.QuitGame);
	}

	[Fact]
	public void TimerCountsEvery31Steps()
	{
		// The timer shows nothing after 30 steps, "1" on step 31 and "2" on step 62, the step
		// after 31 more.
		timerScript timer = Game(30).result.finaltime;
		Text text = timer.GetComponent<Text>();
		Assert.Null(text.text);
		Steps(1);
		Assert.Equal("1", text.text);
		Steps(31);
		Assert.Equal("2", text.text);
		Assert.Equal(2, timer.GetTime());
	}

	[Fact]
	public void SpikesCostLifeUntilTheGameEndsOnTheFinalScore()
	{
		// Thirty-one steps make the score "1". Prefab order is spike 0, fragile 1, falling 2: the
		// fragile cube leaves life at 2, and each spike takes one.
		playerLife player = Game(31);
		player.life = 2;
		Hit(player.gameObject, Drop(1));
		Hit(player.gameObject, Drop(0));
		Assert.Equal(1, player.bar.slider.value);
		Assert.False(player.script.quitMenu.enabled);
		Hit(player.gameObject, Drop(0));
		Assert.False(Alive(player.gameObject));
		Assert.Equal(0, player.bar.slider.value);
		Assert.Equal("1", player.result.GetComponent<Text>().text);
		Assert.True(player.script.quitMenu.enabled);

		// After a single step the timer is still empty, so leaving the screen ends the game with
		// "0".
		player = Game();
		player.gameObject.SendMessage("OnBecameInvisible");
		Assert.Equal("0", player.result.GetComponent<Text>().text);
		Assert.True(player.script.quitMenu.enabled);
	}

	[Fact]
	public void SpawnerDropsARandomPrefabEvery102Steps()
	{
		Game(101);
		objectgenerator generator = Find("Generator").GetComponent<objectgenerator>();
		// Instantiate names each copy after its prefab with "(Clone)" added, which is how dropped
		// cubes are told apart from the scene.
		GameObject[] Spawned() => Engine.objects.Where(o => generator.cubes.Any(c => c.name + "(Clone)" == o.name)).ToArray();
		Assert.Empty(Spawned());
		Steps(1);
		Assert.Single(Spawned());
		Steps(101);
		Assert.Single(Spawned());
		Steps(1);
		Assert.Equal(2, Spawned().Length);
		// With timeStep at 0 it drops far more often, so 60 steps almost always give all three
		// kinds. Random.Range excludes its maximum, so x stays between -range and range - 1.
		generator.timeStep = 0;
		Steps(60);
		Assert.Equal(3, Spawned().Select(o => o.name).Distinct().Count());
		Assert.All(Spawned(), o => Assert.InRange(o.transform.position.x, -generator.range, generator.range - 1));
	}

	[Fact]
	public void CubesBreakOnWhatTheirKindBreaksOn()
	{
		Game();
		GameObject falling = Drop(2), fragile = Drop(1), spike = Drop(0);
		Hit(falling, new GameObject("Wall") { tag = "Wall" });
		Hit(falling, Find("Player"));
		Hit(fragile, spike);
		Assert.True(Alive(falling) && Alive(fragile));
		Hit(falling, Find("Platform"));
		Hit(fragile, Find("Player"));
		Enter(Find("Kill zone"), spike);
		Assert.False(Alive(falling) || Alive(fragile) || Alive(spike));
	}

	[Fact]
	public void PlatformAndCubeRiseUntilTheyLeaveTheScreen()
	{
		// The chunk starts at y 0 and rises moveUpSpeed per step. The cube, placed at y 4, rises
		// 0.1 in 10 steps.
		Game(10);
		GameObject platform = Find("Scene chunk"), cube = Find("Rising cube");
		Assert.Equal(10 * MoveUp.moveUpSpeed, platform.transform.position.y, 4);
		Assert.Equal(4.1, cube.transform.position.y, 4);
		platform.SendMessage("OnBecameInvisible");
		cube.SendMessage("OnBecameInvisible");
		Assert.False(Alive(platform) || Alive(cube));
	}

	[Fact]
	public void ExplosionGoesAfterTwoSeconds()
	{
		Game(0);
		GameObject boom = Find("Explosion");
		// Steps until just short of two seconds after creationTime; the spare steps allow for
		// float drift in Time.time.
		float woke = boom.GetComponent<deboom>().creationTime;
		while (Time.time < woke + 1.98f) Engine.Step();
		Assert.True(Alive(boom));
		Steps(3);
		Assert.False(Alive(boom));
	}

	[Fact]
	public void TriggerAndSpaceCopyTheMovingSceneToTheOrigin()
	{
		Game();
		GameObject trigger = Find("Trigger");
		Enter(trigger, Find("Player"));
		// The GameObject constructor appends to Engine.objects, so the last entry is the newest
		// copy.
		Assert.Equal(Vector3.zero, Engine.objects.Last().transform.position);
		Input.down.Add(KeyCode.Space);
		// GetKeyDown is true only on the first of the two held steps, so holding Space makes one
		// copy: the chunk plus two copies gives 3.
		Steps(2);
		Input.down.Clear();
		Steps(1);
		Assert.Equal(3, Engine.objects.Count(o => o.tag == "MovingScene"));
		trigger.GetComponent<collliderGenerator>().@object = Find("Platform");
		Enter(trigger, Find("Player"));
		Assert.Equal("Platform(Clone)", Engine.objects.Last().name);
	}
}
