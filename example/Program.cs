// The engine's part for the game's two scenes: builds each scene's objects and wires the scripts'
// fields as the scenes hold them, delivers Awake, Start, Update and OnTriggerEnter, and passes typed
// lines on as button clicks, trigger hits and frames. Progress is saved when the input ends.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Game
{
	/// <summary>
	/// The entries are the menu script's message names and double as the help text Do prints;
	/// "OnLevelSelection N" can never equal a single typed word, so level selection goes through
	/// its own branch.
	/// </summary>
	static readonly string[] MenuLines = { "OnPlayClick", "OnNextVehicle", "OnBackVehicle", "OnVehicleSelect", "OnBackClick", "OnLevelSelection N", "SoundOnOff", "RateUs", "MoreGames" };
	static readonly string[] LevelLines = { "checkpoint", "hazard", "wait SECONDS" };

	/// <summary>
	/// Menu is set when scene 0 loads and the other three when scene 1 loads; Load never clears
	/// them, so after a switch the other scene's fields still hold its old objects.
	/// </summary>
	public MainSCeneUi Menu;
	public PlaySceneController Play;
	public CheckpointsCounter Checkpoint;
	public LevelFailHandler Hazard;
	GameObject[] scripts;
	/// <summary>
	/// Index of the scene last built; Frame compares it with Application.loadedLevel to notice that
	/// a script asked for another scene.
	/// </summary>
	int scene;

	public Game ()
	{
		// loadedLevel is static, so this resets it and every new Game opens at the menu even after
		// an earlier Game reached the level.
		Application.LoadLevel (0);
		Load ();
	}

	static GameObject Obj (string name, bool shown = true)
	{
		GameObject go = new GameObject (name);
		go.SetActive (shown);
		return go;
	}

	static T Add<T> (string name, bool shown = true) where T : Component, new()
	{
		return Obj (name, shown).AddComponent<T> ();
	}

	/// <summary>
	/// Do passes this collider as the car's trigger hit, and the tests expect hits from untagged
	/// colliders to be ignored; both cars start hidden, and the tests expect the level's Start to
	/// show the chosen one.
	/// </summary>
	static GameObject Car (string name)
	{
		GameObject car = Obj (name, false);
		car.tag = "PlayerCar";
		car.AddComponent<BoxCollider> ();
		return car;
	}

	/// <summary>
	/// Awake goes to every script object before any gets Start, so a Start may rely on all Awake
	/// calls having run.
	/// </summary>
	void Load ()
	{
		scene = Application.loadedLevel;
		if (scene == 0) {
			Menu = Add<MainSCeneUi> ("MainSCeneUi");
			Menu.MainScreen = Obj ("MainScreen");
			Menu.NextButtons = Obj ("NextButtons", false);
			Menu.LEvelSelectionScren = Obj ("LEvelSelectionScren", false);
			Menu.LockButton = Obj ("LockButton", false);
			Menu.Vehicles = new[] { Obj ("buggyCar"), Obj ("MazdaCar", false) };
			// Level n's button is LevelBtn[n - 1]; all start locked, so only buttons the menu
			// script enables can be pressed.
			Menu.LevelBtn = Enumerable.Range (1, 15).Select (n => Obj ("Level" + n)).ToArray ();
			foreach (GameObject level in Menu.LevelBtn)
				level.AddComponent<Button> ().interactable = false;
			Menu.Sound = Add<Button> ("Sound");
			// Show reads Sound.image.sprite.name, so the button needs an image for the script to
			// set a sprite on.
			Menu.Sound.image = Menu.Sound.gameObject.AddComponent<Image> ();
			Menu.SoundOn = new Sprite { name = "SoundOn" };
			Menu.SoundOff = new Sprite { name = "SoundOff" };
			scripts = new[] { Menu.gameObject };
		} else {
			Play = Add<PlaySceneController> ("PlaySceneController");
			Play.buggyCar = Car ("buggyCar");
			Play.MazdaCar = Car ("MazdaCar");
			Checkpoint = Add<CheckpointsCounter> ("Checkpoint");
			// Do delivers a checkpoint hit only while this collider is enabled.
			Checkpoint.gameObject.AddComponent<BoxCollider> ();
			Checkpoint.RoadBraker = Obj ("RoadBraker", false);
			Checkpoint.TimerText = Add<Text> ("TimerText");
			Checkpoint.TimerBox = Obj ("TimerBox");
			Checkpoint.playButton = Obj ("playButton", false);
			Checkpoint.LevelFailScreen = Obj ("LevelFailScreen", false);
			Checkpoint.levelCompScreen = Obj ("levelCompScreen", false);
			// Frame keeps Arrow[0] on the buggy and Arrow[1] on the Mazda.
			Checkpoint.Arrow = new[] { Obj ("Arrow"), Obj ("Arrow") };
			Checkpoint.Trn = Add<Terrain> ("Terrain");
			Checkpoint.Trn.terrainData = new TerrainData ();
			Checkpoint.GreenTexture = new[] { new Texture2D { name = "Green1" }, new Texture2D { name = "Green2" } };
			Checkpoint.DesertTexture = new[] { new Texture2D { name = "Desert1" }, new Texture2D { name = "Desert2" } };
			Checkpoint.point = Enumerable.Range (1, 7).Select (n => Obj ("point" + n, false)).ToArray ();
			Hazard = Add<LevelFailHandler> ("LevelFailTrigger");
			// Messages go to these objects in this order on every frame.
			scripts = new[] { Play.gameObject, Checkpoint.gameObject, Hazard.gameObject };
		}
		foreach (GameObject go in scripts)
			go.SendMessage ("Awake");
		foreach (GameObject go in scripts)
			go.SendMessage ("Start");
	}

	GameObject ShownCar ()
	{
		return Play.buggyCar.activeSelf ? Play.buggyCar : Play.MazdaCar;
	}

	/// <summary>One frame of 1/50 s; a level chosen in it is loaded at its end.</summary>
	public void Frame ()
	{
		// A frame is 0.02 s of game time scaled by timeScale; at a timeScale of 0.0001 one frame
		// advances only 0.000002 s.
		Time.deltaTime = 0.02f * Time.timeScale;
		// The arrows are moved before Update, so the scripts see this frame's positions.
		if (scene == 1) {
			// The arrows ride on the cars.
			Checkpoint.Arrow [0].transform.position = Play.buggyCar.transform.position;
			Checkpoint.Arrow [1].transform.position = Play.MazdaCar.transform.position;
		}
		foreach (GameObject go in scripts)
			go.SendMessage ("Update");
		// Checked after every Update, so each script of the old scene still gets this frame's
		// Update before the new scene is built.
		if (Application.loadedLevel != scene)
			Load ();
	}

	/// <summary>Passes one typed line on to the scene, then runs its frames.</summary>
	public void Do (string line)
	{
		// A blank line leaves no words, so word is "" and the help is printed.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string word = words.FirstOrDefault () ?? "";
		int number = 0;
		// "wait x" or a bare "wait" leaves hasNumber false and falls through to the help.
		bool hasNumber = words.Length > 1 && int.TryParse (words [1], out number);
		int frames = 1;
		if (scene == 0 && MenuLines.Contains (word) && word != "OnLevelSelection") {
			if (word == "OnVehicleSelect" && Menu.LockButton.activeSelf)
				Console.WriteLine ("The lock covers the select button: this car is not unlocked yet.");
			else
				Menu.gameObject.SendMessage (word);
		} else if (scene == 0 && word == "OnLevelSelection" && hasNumber && number >= 1 && number <= 15) {
			// The range check comes first, so LevelBtn[number - 1] is never indexed outside 0..14.
			if (Menu.LevelBtn [number - 1].GetComponent<Button> ().interactable)
				Menu.gameObject.SendMessage (word, number);
			else
				Console.WriteLine ("Level " + number + " is locked.");
		} else if (scene == 1 && word == "checkpoint") {
			// The shown car's collider stands in for the object that entered the trigger.
			if (Checkpoint.gameObject.GetComponent<BoxCollider> ().enabled)
				Checkpoint.gameObject.SendMessage ("OnTriggerEnter", ShownCar ().GetComponent<BoxCollider> ());
		} else if (scene == 1 && word == "hazard") {
			Hazard.gameObject.SendMessage ("OnTriggerEnter", ShownCar ().GetComponent<BoxCollider> ());
		} else if (scene == 1 && word == "wait" && hasNumber && number >= 0) {
			// For example, "wait 30" runs 1500 frames, 30 s at timeScale 1; "wait 0" runs none.
			frames = number * 50;
		} else {
			Console.WriteLine ("Understood here: " + string.Join (", ", scene == 0 ? MenuLines : LevelLines));
			// Returning here means unknown input runs no frame and game time does not move.
			return;
		}
		// Even a click runs one frame, so a level chosen by it is loaded before Show is called.
		for (int i = 0; i < frames; i++)
			Frame ();
	}

	static string Shown (params GameObject[] objects)
	{
		string names = string.Join (", ", objects.Where (o => o.activeSelf).Select (o => o.name));
		// An empty join means no object was active.
		return names == "" ? "none" : names;
	}

	/// <summary>What a player sees, in one or two lines.</summary>
	public string Show ()
	{
		if (scene == 0)
			return "Menu: " + Shown (Menu.MainScreen, Menu.NextButtons, Menu.LEvelSelectionScren) + " | car: " + Shown (Menu.Vehicles)
				+ (Menu.LockButton.activeSelf ? " (locked)" : "") + " | sound: " + Menu.Sound.image.sprite.name
				+ "\nLevels that can be pressed: " + string.Join (" ", Enumerable.Range (1, 15).Where (n => Menu.LevelBtn [n - 1].GetComponent<Button> ().interactable));
		Transform car = ShownCar ().transform;
		// The timer text is appended as it stands, without an added space.
		return "Level " + PlayerPrefs.GetInt ("LevelNumber") + ": " + car.name + " at " + car.position + " heading " + car.rotation.eulerAngles.y
			+ " | checkpoint at " + Checkpoint.transform.position + " | timer" + Checkpoint.TimerText.text
			+ " | arrows heading " + string.Join (", ", Checkpoint.Arrow.Select (a => a.transform.rotation.eulerAngles.y.ToString ("F1")))
			+ "\nTerrain: " + string.Join (", ", Checkpoint.Trn.terrainData.splatPrototypes.Select (s => s.texture.name))
			+ " | shown: " + Shown (Checkpoint.point.Append (Checkpoint.RoadBraker).Append (Checkpoint.levelCompScreen).Append (Checkpoint.LevelFailScreen).ToArray ());
	}

	static void Main ()
	{
		Game game = new Game ();
		Console.WriteLine (game.Show ());
		string line;
		while ((line = Console.ReadLine ()) != null) {
			game.Do (line);
			Console.WriteLine (game.Show ());
		}
		// Prefs live in memory until here, so progress reaches PlayerPrefs.txt only once the input
		// ends.
		PlayerPrefs.Save ();
	}
}
