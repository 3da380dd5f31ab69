// The start: does Unity's part. It builds the start menu and, once level 1 is loaded, the game from
// the real scripts, wired as the scene files would, runs the steps, reports what the engine's physics
// and camera would, and prints what the game shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		StartMenuScript menu = BuildMenu();
		// The first step calls each component's Start before the menu's state is printed.
		Engine.Step();
		Action<string> show = what => Console.WriteLine($"{what}: menu {menu.startMenu.enabled}, quit dialog {menu.quitMenu.enabled}");
		show("start");
		menu.ShowQuitMenu();
		show("Quit");
		menu.CancelQuit();
		show("Cancel");
		menu.StartGame();
		Console.WriteLine("Start: level " + Application.loadedLevel);

		// LoadLevel only clears the scene and records the index, so level 1's objects are built
		// here.
		playerLife player = BuildGame();
		Run(60);
		// GetKeyDown holds only on a step where the key is down and was not down the step before;
		// clearing it lets a later press count again.
		Input.down.Add(KeyCode.Space);
		Do("Space down for a frame", Engine.Step);
		Input.down.Clear();
		Do("the player enters the trigger", () => Enter(Find("Trigger"), player.gameObject));
		Run(150);
		// Indices follow the prefab array: 0 spike, 1 fragile, 2 falling.
		GameObject falling = Drop(2), fragile = Drop(1), lost = Drop(2), spike = Drop(0);
		Do("a falling cube lands on the platform", () => Hit(falling, Find("Platform")));
		Do("the player touches a fragile cube", () => Hit(player.gameObject, fragile));
		Do("a cube enters the kill zone", () => Enter(Find("Kill zone"), lost));
		Do("a spike cube hits the player", () => Hit(player.gameObject, spike));
		Console.WriteLine($"health bar {player.bar.slider.value}, final score {player.result.GetComponent<Text>().text}, game-over menu {player.script.quitMenu.enabled}");
		player.script.QuitGame();
		Console.WriteLine("Quit: quits " + Application.hasQuit);
	}

	public static StartMenuScript BuildMenu()
	{
		StartMenuScript script = Add<StartMenuScript>("Start menu");
		script.startMenu = script.gameObject.AddComponent<Canvas>();
		script.quitMenu = Add<Canvas>("Quit dialog");
		return script;
	}

	public static playerLife BuildGame()
	{
		playerLife player = Add<playerLife>("Player", "Player");
		player.bar = Add<Slider>("Health bar").gameObject.AddComponent<healthbar>();
		player.result = Add<Text>("Final score").gameObject.AddComponent<finalscore>();
		player.result.finaltime = Add<Text>("Timer").gameObject.AddComponent<timerScript>();
		player.script = Add<gameMenuScript>("Game-over menu");
		player.script.quitMenu = player.script.gameObject.AddComponent<Canvas>();
		player.script.startMenu = Add<Canvas>("Game view");
		GameObject[] cubes = { Add<SpikeCubeLogic>("Spike cube", "SpikeCube").gameObject,
			Add<FragileCubeLogic>("Fragile cube").gameObject, Add<FallingCubeLogic>("Falling cube").gameObject };
		// Objects outside the scene get no Start or Update, and Find skips them, yet Instantiate
		// still copies their components.
		Engine.objects.RemoveAll(cubes.Contains); // prefabs are kept out of the scene
		Add<objectgenerator>("Generator").cubes = cubes;
		Add<MoveUp>("Scene chunk", "MovingScene");
		Add<collliderGenerator>("Trigger");
		Add<generateNewScene>("Space key");
		Add<ObjectDestroyer>("Kill zone");
		Add<deboom>("Explosion");
		// Starts at y 4, a unit below the y 5 edge that Run treats as leaving the view.
		Add<cubemove>("Rising cube").transform.position = new Vector3(2, 4, 0);
		Add<platform>("Platform");
		return player;
	}

	static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
	{
		GameObject go = new GameObject(name) { tag = tag };
		// Every object has a Collider, which Enter passes to OnTriggerEnter.
		go.AddComponent<Collider>();
		return go.AddComponent<T>();
	}

	public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

	// A copy of the generator's prefab of that kind, as it drops them.
	public static GameObject Drop(int kind) =>
		(GameObject)UnityEngine.Object.Instantiate(Find("Generator").GetComponent<objectgenerator>().cubes[kind], Vector3.zero, Quaternion.identity);

	// The engine's physics: a collision is reported to both objects, a trigger entry to the trigger.
	public static void Hit(GameObject a, GameObject b)
	{
		a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
		b.SendMessage("OnCollisionEnter", new Collision { gameObject = a });
	}

	public static void Enter(GameObject trigger, GameObject other) => trigger.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());

	// Steps, the camera reporting what rises above its view, then what the timer shows.
	static void Run(int steps)
	{
		for (int i = 0; i < steps; i++)
			Do(null, () =>
			{
				Engine.Step();
				// Copied first, since a handler may destroy its object and change the list
				// mid-loop.
				foreach (GameObject o in Engine.objects.Where(o => o.transform.position.y > 5).ToArray())
					o.SendMessage("OnBecameInvisible");
			});
		Console.WriteLine($"{Time.time:F2}s: timer {Find("Timer").GetComponent<Text>().text}");
	}

	// Does what happens, then prints what it made and what it destroyed.
	static void Do(string what, Action happens)
	{
		GameObject[] before = Engine.objects.ToArray();
		happens();
		if (what != null) Console.WriteLine(what);
		// Compared by reference, so an object made and destroyed within the same call shows in
		// neither list.
		foreach (GameObject o in Engine.objects.Except(before))
			Console.WriteLine($"{Time.time:F2}s: {o.name} at x {o.transform.position.x}, y {o.transform.position.y}");
		foreach (GameObject o in before.Except(Engine.objects))
			Console.WriteLine($"{Time.time:F2}s: {o.name} destroyed");
	}
}
