// The start: plays Unity's part, and no more, for one session of the game. It makes the session's
// objects, adds the game's own scripts, hands them their objects as the scene would (blank
// placeholder objects and textures stand for the art) and runs frames with input. Standing in for
// physics, it passes the first N obstacles through the scoring trigger and the next one into the
// player. N is the one argument (5 if none).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// N comes from the first argument and int.Parse throws on anything that is not a whole
		// number. With "3", obstacles one to three are scored and the fourth hits the player; with
		// 0 or a negative number, the first obstacle to arrive hits the player.
		int points = args.Length > 0 ? int.Parse(args[0]) : 5;
		// Keys that an earlier run saved into this file are read back. What the scripts find here,
		// such as whether the intro dialog shows, can therefore differ between runs.
		PlayerPrefs.Open("PlayerPrefs.txt");
		// Tap turns a button's position into pixels through these sizes.
		Screen.width = 720;
		Screen.height = 1280;
		Screen.dpi = 320;

		GameObject mainMenu = Make("main menu", true);
		GameObject play = Make("play", false);
		GameObject dead = Make("dead", false);
		GameObject prepare = Make("prepare", false);
		GameObject setEasy = Make("set easy", false);
		GameObject firstPlay = Make("first play", false);
		GameObject notMoving = Make("not moving", true);
		GameObject[] unlocked = { Make("easy unlocked", false), Make("medium unlocked", false), Make("hard unlocked", false), Make("expert unlocked", false), Make("insane unlocked", false) };
		GameObject velocity = Script<AdjustVelocity>("velocity", false).gameObject;
		velocity.transform.position = new Vector3(5, 5, 0);
		SpeedUp speedUp = Script<SpeedUp>("speed up", false);
		speedUp.velocity = velocity;

		// Script has already filled every public GameObject, component and Texture field with a
		// blank placeholder. The assignments below replace only the ones that must be shared, so
		// basic.mainBackground, which is read at launch, is still its own placeholder.
		BasicScripts basic = Script<BasicScripts>("basic scripts", true);
		basic.mainMenu = mainMenu;
		basic.play = play;
		LoadGame loadGame = Script<LoadGame>("load game", true);
		loadGame.diff1 = unlocked[0];
		loadGame.diff2 = unlocked[1];
		loadGame.diff3 = unlocked[2];
		loadGame.diff4 = unlocked[3];
		loadGame.diff5 = unlocked[4];
		loadGame.firstPlay = firstPlay;

		HideMainMenu hideMainMenu = Script<HideMainMenu>("hide main menu", false);
		hideMainMenu.menu = mainMenu;
		ShowPlayMenu showPlayMenu = Script<ShowPlayMenu>("show play menu", false);
		// The play menu object is the placeholder Script made for ShowPlayMenu, so both scripts
		// now hold the same object.
		basic.playMenu = showPlayMenu.menu;
		showPlayMenu.unlEasy = unlocked[0];
		showPlayMenu.unlMedium = unlocked[1];
		showPlayMenu.unlHard = unlocked[2];
		showPlayMenu.unlExpert = unlocked[3];
		showPlayMenu.unlInsane = unlocked[4];
		// Buttons sit at x 100, 300 and 500 and are each 100 pixels wide, so taps on them never
		// overlap.
		OnPlayClick playButton = Button<OnPlayClick>("play button", 100);
		playButton.hideMainMenu = hideMainMenu.gameObject;
		playButton.showPlayMenu = showPlayMenu.gameObject;
		HidePlayMenu hidePlayMenu = Script<HidePlayMenu>("hide play menu", false);
		hidePlayMenu.menu = showPlayMenu.menu;

		MoveWithKeyboard steering = Script<MoveWithKeyboard>("steering", false);
		IfDead player = Script<IfDead>("player", true);
		steering.player = player.gameObject;
		steering.notMoving = notMoving;
		basic.steering = steering.gameObject;

		ShowPopUp popUp = Script<ShowPopUp>("first play dialog", false);
		basic.firstPlayDialog = popUp.menu;
		OnIllShowYouClick illShowYou = Button<OnIllShowYouClick>("i'll show you", 500);
		// No frame has run yet, so these scripts were never enabled and switching the object off
		// calls no OnDisable.
		illShowYou.gameObject.SetActive(false);
		popUp.button = illShowYou.gameObject;
		HideFirstPlay hideFirstPlay = Script<HideFirstPlay>("hide first play", false);
		hideFirstPlay.menu = popUp.menu;
		hideFirstPlay.butt = illShowYou.guiTexture;
		illShowYou.hideFirstPlay = hideFirstPlay.gameObject;
		illShowYou.steering = steering.gameObject;
		illShowYou.firstPlay = firstPlay;

		PlayEasy playEasy = Script<PlayEasy>("play easy", false);
		playEasy.velocity = velocity;
		playEasy.speedUp = speedUp.gameObject;
		playEasy.prepare = prepare;
		// Prefab takes each template out of the frame loop. FindGameObjectsWithTag therefore finds
		// only the clones that the scripts instantiate, never these templates.
		GameObject[] obstacles = { Prefab("obstacle 1", "Obstacle"), Prefab("obstacle 2", "Obstacle"), Prefab("obstacle 3", "Obstacle"), Prefab("obstacle 4", "Obstacle"), Prefab("obstacle 5", "Obstacle"), Prefab("obstacle 6", "Obstacle"), Prefab("obstacle 7", "Obstacle") };
		playEasy.obst1 = obstacles[0];
		playEasy.obst2 = obstacles[1];
		playEasy.obst3 = obstacles[2];
		playEasy.obst4 = obstacles[3];
		playEasy.obst5 = obstacles[4];
		playEasy.obst6 = obstacles[5];
		playEasy.obst7 = obstacles[6];
		CreateTunnel tunnel = Script<CreateTunnel>("tunnel", true);
		tunnel.ringFlat = Prefab("ring", "Tunnel");
		tunnel.velObj = velocity;
		tunnel.speedUp = speedUp.gameObject;

		ShowScore score = Script<ShowScore>("score", false);
		CheckUnlockes checkUnlockes = Script<CheckUnlockes>("check unlocks", false);
		checkUnlockes.diff1 = setEasy;
		checkUnlockes.unl1 = unlocked[0];
		checkUnlockes.unl2 = unlocked[1];
		checkUnlockes.unl3 = unlocked[2];
		checkUnlockes.unl4 = unlocked[3];
		checkUnlockes.unl5 = unlocked[4];
		checkUnlockes.score = score.gameObject;
		CountPoints countPoints = Script<CountPoints>("scoring trigger", true);
		countPoints.dead = dead;
		countPoints.velocity = velocity;
		countPoints.Score = score.gameObject;
		countPoints.speedUp = speedUp.gameObject;
		countPoints.notMoving = notMoving;
		countPoints.checkUnlocks = checkUnlockes.gameObject;

		ShowCrashedWindow crashWindow = Script<ShowCrashedWindow>("show crashed window", false);
		basic.crashedScreen = crashWindow.menu;
		countPoints.crashedScreen = crashWindow.menu;
		player.play = play;
		player.dead = dead;
		player.score = score.gameObject;
		player.velocity = velocity;
		player.speedUp = speedUp.gameObject;
		player.steering = steering.gameObject;
		player.playEasy = playEasy.gameObject;
		player.showCrashedScreen = crashWindow.gameObject;

		OnPlayEasyClick easyPlayButton = Button<OnPlayEasyClick>("easy play button", 300);
		easyPlayButton.bestScore = "Easy Score";
		easyPlayButton.hidePlayMenu = hidePlayMenu.gameObject;
		easyPlayButton.playDifficulty = playEasy.gameObject;
		easyPlayButton.play = play;
		easyPlayButton.dead = dead;
		easyPlayButton.setPlayDifficulty = setEasy;
		easyPlayButton.prepare = prepare;
		easyPlayButton.steeringOn = steering.gameObject;
		easyPlayButton.scoring = score.gameObject;
		easyPlayButton.onFirstPlay = firstPlay;
		easyPlayButton.showFirstPlayDialog = popUp.gameObject;
		easyPlayButton.notMoving = notMoving;

		// Scripts on objects that are on get OnEnable, Start and Update in creation order. Scripts
		// on objects that are off wait until those objects are switched on.
		GameObject.Frame(0.017f);
		Console.WriteLine("Launch: main menu background " + basic.mainBackground.texture.name);
		// The touch exists for that single frame only; Run then lets the scripts react over frames
		// with no touch.
		Tap(playButton.guiTexture);
		Run(0.2f);
		Console.WriteLine("Tap Play: play menu shown " + showPlayMenu.menu.activeSelf);
		Tap(easyPlayButton.guiTexture);
		Run(0.2f);
		if (illShowYou.gameObject.activeSelf)
		{
			Console.WriteLine("First play: the intro dialog stops the game at time scale " + Time.timeScale);
			Tap(illShowYou.guiTexture);
			Run(0.2f);
			Console.WriteLine("Tap I'll show you: time scale " + Time.timeScale + ", \"First Play\" " + PlayerPrefs.GetInt("First Play"));
		}
		// The host reads the score from the score object's local position x and the best score
		// from y.
		Console.WriteLine("Run on Easy: score " + score.transform.localPosition.x + ", best so far " + score.transform.localPosition.y);
		// The key stays held for every later frame, because nothing removes it.
		Input.keys.Add(KeyCode.RightArrow);
		Console.WriteLine("Right arrow held");

		// seen records the frame an obstacle is first found, and reached records its first frame
		// at or above y 0. Each obstacle is therefore delivered exactly once. On the frame it is
		// first seen, its height is not checked.
		HashSet<GameObject> seen = new HashSet<GameObject>();
		HashSet<GameObject> reached = new HashSet<GameObject>();
		// The loop ends once the play object goes off, which is how a crash shows here, or after a
		// million frames, about 17,000 seconds of frame time.
		for (int frame = 0; play.activeSelf && frame < 1000000; frame++)
		{
			GameObject.Frame(0.017f);
			foreach (GameObject obstacle in GameObject.FindGameObjectsWithTag("Obstacle"))
			{
				if (seen.Add(obstacle))
					Console.WriteLine("Obstacle spawned at the bottom, moving up at " + obstacle.rigidbody.velocity.y);
				else if (obstacle.transform.position.y >= 0 && reached.Add(obstacle) && play.activeSelf)
				{
					// Obstacles are counted in the order they reach the trigger height. With N at
					// 5, the first five go to the scoring trigger and the sixth goes to the
					// player.
					if (reached.Count <= points)
					{
						// SendMessage calls OnTriggerEnter, with the obstacle's collider, only
						// while the receiving object is on.
						countPoints.gameObject.SendMessage("OnTriggerEnter", obstacle.GetComponent<Collider>());
						Console.WriteLine("Obstacle through the scoring trigger: score " + score.transform.localPosition.x);
					}
					else
					{
						player.gameObject.SendMessage("OnTriggerEnter", obstacle.GetComponent<Collider>());
						// The host reads the crash window's position y as the score at the crash
						// and x as the best score before it.
						Console.WriteLine("Obstacle hit the player: crash at score " + crashWindow.transform.position.y + ", best before " + crashWindow.transform.position.x);
					}
				}
			}
		}
		// A few more frames let the scripts finish after the crash before the saved best score is
		// read.
		Run(0.2f);
		Console.WriteLine("Best score saved: \"Easy Score\" " + PlayerPrefs.GetInt("Easy Score"));
		// This compares the Texture objects by reference, so it is true only when the script has
		// set the highscore placeholder itself as the background.
		Console.WriteLine("Crash window: " + (crashWindow.back.texture == crashWindow.highscore ? "high-score look" : "score and best shown"));
	}

	/// <summary>
	/// An object of the scene, with a blank screen element, body, collider and sound.
	/// </summary>
	public static GameObject Make(string name, bool on)
	{
		// Each object gets one of each element, so scripts can find a GUITexture, GUIText,
		// Rigidbody, Collider or AudioSource on any object made here.
		GameObject obj = new GameObject(name);
		obj.AddComponent<GUITexture>();
		obj.AddComponent<GUIText>();
		obj.AddComponent<Rigidbody>();
		obj.AddComponent<Collider>();
		obj.AddComponent<AudioSource>();
		obj.SetActive(on);
		return obj;
	}

	/// <summary>
	/// A script on an object of its own, its object and texture fields given blank placeholders.
	/// </summary>
	public static T Script<T>(string name, bool on) where T : MonoBehaviour, new()
	{
		GameObject obj = Make(name, true);
		T script = obj.AddComponent<T>();
		// Only public fields are filled.
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			Type type = field.FieldType;
			if (type == typeof(Texture))
				field.SetValue(script, new Texture(field.Name));
			else if (type == typeof(GameObject) || type.IsSubclassOf(typeof(Component)))
			{
				GameObject placeholder = Make(field.Name, false);
				// A GUITexture or GUIText field gets the placeholder's own element of that type.
				// Any other Component field is given the placeholder's AudioSource.
				field.SetValue(script, type == typeof(GameObject) ? placeholder : type == typeof(GUITexture) ? placeholder.guiTexture : type == typeof(GUIText) ? placeholder.guiText : (object)placeholder.audio);
			}
		}
		// The object was made on, so passing true changes nothing. Passing false switches it off
		// before any OnEnable runs.
		obj.SetActive(on);
		return script;
	}

	/// <summary>
	/// A button script whose texture lies 100 pixels square at x, 100 pixels up the screen.
	/// </summary>
	public static T Button<T>(string name, float x) where T : MonoBehaviour, new()
	{
		T script = Script<T>(name, true);
		// The inset is added to the object's position. Here the position is (0, 0), so the inset
		// is already the screen rectangle in pixels.
		script.guiTexture.pixelInset = new Rect(x, 100, 100, 100);
		return script;
	}

	/// <summary>
	/// A tagged object to be cloned, with a body and a collider; kept out of the frame loop, as a
	/// prefab is not in the scene.
	/// </summary>
	public static GameObject Prefab(string name, string tag)
	{
		GameObject obj = Make(name, true);
		obj.tag = tag;
		// The object is only taken out of the frame loop, so Instantiate can still clone it.
		// Clones keep its tag and are on.
		UnityEngine.Object.Destroy(obj);
		return obj;
	}

	/// <summary>
	/// A touch that ends on the button, for one frame.
	/// </summary>
	public static void Tap(GUITexture button)
	{
		Vector3 place = button.transform.position;
		Rect inset = button.pixelInset;
		// This aims at the centre of the inset. For the play button, x is 0 × 720 + 100 + 50 = 150
		// and y is 0 × 1280 + 100 + 50 = 150.
		Touch(place.x * Screen.width + inset.x + inset.width / 2, place.y * Screen.height + inset.y + inset.height / 2, TouchPhase.Ended);
	}

	/// <summary>
	/// One frame with a touch at the point in the phase.
	/// </summary>
	public static void Touch(float x, float y, TouchPhase phase)
	{
		// The touch is cleared after its one frame, so a later frame never sees it twice.
		Input.touches = new Touch[] { new Touch { position = new Vector2(x, y), phase = phase } };
		GameObject.Frame(0.017f);
		Input.touches = new Touch[0];
	}

	/// <summary>
	/// Frames of 0.017 seconds for the given time.
	/// </summary>
	public static void Run(float seconds)
	{
		// Time is summed in steps of 0.017, so 0.2 seconds runs 12 frames: 11 × 0.017 = 0.187 is
		// still under 0.2. Frame scales each step by Time.timeScale.
		for (float time = 0; time < seconds; time += 0.017f)
			GameObject.Frame(0.017f);
	}
}
