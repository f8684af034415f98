// The engine's part for one deer level: builds its scene's objects, sends the engine's messages and
// takes the player's input.
using System;
using UnityEngine;

public static class Level {
	/// <summary>
	/// Kept across loads because LoadLevel with an index nulls Application.loadedLevelName, so
	/// Frame needs this to rebuild under the same name.
	/// </summary>
	static string levelName;
	public static GameObject elephant, player;

	/// <summary>
	/// Makes a new object with the given tag and one component of type T, and returns the
	/// component; callers reach the object through .gameObject.
	/// </summary>
	static T Add<T> (string name, string tag = "Untagged") where T : Component, new() {
		GameObject o = new GameObject (name);
		o.tag = tag;
		return o.AddComponent<T> ();
	}

	public static void Load (int index, string name) {
		// Clears every loaded object first, so building starts from an empty scene; the name is
		// set after it because this call sets the name to null.
		Application.LoadLevel (index);
		Application.loadedLevelName = levelName = name;
		GameObject camera = Add<Camera> ("Main Camera", "MainCamera").gameObject;
		camera.AddComponent<AudioSource> ();
		camera.AddComponent<TapFire> ();
		Add<TouchController> ("CF-FPP");
		Add<score> ("Score");
		Add<PictureHit> ("PictureHit");
		// GameTime copies startTime into its countdown in Start, so this must be set before the
		// Start message below; at 0.02 s a frame, 60 lasts 3000 frames.
		Add<GameTime> ("Time").startTime = 60;
		Add<health> ("Health");
		Add<AdmobMIRETRA_Interstitial> ("AdmobMIRETRAInterstitialObject");
		player = new GameObject ("Player");
		player.tag = "Player";
		player.transform.position = new Vector3 (20, 0, 20);
		elephant = Add<Hit_Head> ("Elephant", "Enemy").gameObject;
		enemyDieElephant walk = elephant.AddComponent<enemyDieElephant> ();
		walk.Deer = elephant.AddComponent<Animation> ();
		walk.deerSpeed = 1;
		LeftWayButton way = Add<LeftWayButton> ("LeftWay");
		way.gameObject.AddComponent<dfButton> ();
		way.button = Add<dfButton> ("RightWay");
		way.joystick = Add<dfPanel> ("Joystick");
		way.fire = Add<dfButton> ("Fire");
		way.pause = Add<dfButton> ("Pause");
		// Only LeftWay and RightWay stay visible, since IsVisible starts true.
		way.joystick.IsVisible = way.fire.IsVisible = way.pause.IsVisible = false;
		PauseGame menus = Add<levelSelection> ("GameManager").gameObject.AddComponent<PauseGame> ();
		menus.pause = new Rect (1180, 20, 80, 80);
		menus.resume = new Rect (540, 250, 200, 80);
		menus.restart = new Rect (540, 350, 200, 80);
		menus.menu = new Rect (540, 450, 200, 80);
		menus.yestext = new Rect (340, 450, 150, 80);
		menus.notext = new Rect (790, 450, 150, 80);
		// Sent last, once every object exists, so Start methods can find the others by name or
		// tag.
		Send ("Start");
	}

	static void Send (string message) {
		// The objects are copied to an array first, so scripts may add or destroy objects while
		// the message goes round.
		foreach (GameObject o in UnityEngine.Object.FindObjectsOfType<GameObject> ())
			o.SendMessage (message);
	}

	// One frame: routines, Update, then OnGUI with the tap. A level that a button reloaded is built again.
	public static void Frame (KeyCode key = KeyCode.None, Event tap = null) {
		// The key is set before Update, where GetKeyDown reads it; the tap goes in only for OnGUI,
		// and GUI.Button clears it once a button takes it.
		Input.pressedKey = key;
		Send ("ResumeRoutines");
		Send ("Update");
		Event.current = tap;
		Send ("OnGUI");
		// A null name means a script loaded a level by index this frame, such as a restart; a load
		// by name sets the name, so the scene is left empty.
		if (Application.loadedLevelName == null)
			Load (Application.loadedLevel, levelName);
	}

	// One input: left, click X Y, escape, hit, touch, kill or wait S.
	public static void Play (string input) {
		string[] words = input.Split (' ');
		KeyCode key = KeyCode.None;
		Event tap = null;
		int frames = 1;
		switch (words[0]) {
		case "left":
			GameObject way = GameObject.Find ("LeftWay");
			// Calls the click handler directly, with the LeftWay object's dfButton as sender.
			way.GetComponent<LeftWayButton> ().OnClick (way.GetComponent<dfButton> (), new dfMouseEventArgs ());
			break;
		case "click":
			tap = new Event { mousePosition = new Vector2 (float.Parse (words[1]), float.Parse (words[2])) };
			break;
		case "escape":
			key = KeyCode.Escape;
			break;
		case "hit":
			elephant.GetComponent<Hit_Head> ().hitCheck = true;
			break;
		case "touch":
			elephant.SendMessage ("OnCollisionEnter", new Collision { gameObject = player });
			break;
		case "kill":
			UnityEngine.Object.Destroy (elephant);
			break;
		case "wait":
			// Counts frames by unscaled time so waiting still runs frames while paused: wait 1 is
			// 1 / 0.02 = 50 frames, wait 0.1 is 5.
			frames = (int) Math.Round (float.Parse (words[1]) / Time.unscaledDeltaTime);
			break;
		}
		for (int i = 0; i < frames; i++)
			Frame (key, tap);
	}

	public static string State () {
		GameObject camera = GameObject.Find ("Main Camera"), enemy = GameObject.FindGameObjectWithTag ("Enemy");
		Vector3 p = enemy == null ? new Vector3 () : enemy.transform.position;
		return $"level {Application.loadedLevel} {Application.loadedLevelName} | time scale {Time.timeScale} | time left {GameTime.ttime:0.##} | player health {HealthManager1.health}"
			+ $" | elephant {(enemy == null ? "gone" : $"({p.x:0.##}, {p.y:0.##}, {p.z:0.##})")} | saved level {PlayerPrefs.GetInt ("levelSelectionValue")} | game over {PauseGame.isGameOver}"
			+ $" | joystick {GameObject.Find ("Joystick")?.GetComponent<dfPanel> ().IsVisible}"
			+ $" | tap fire {camera?.GetComponent<TapFire> ().enabled} | touch controls {GameObject.Find ("CF-FPP")?.GetComponent<TouchController> ().enabled} | muted {camera?.GetComponent<AudioSource> ().mute}";
	}
}
