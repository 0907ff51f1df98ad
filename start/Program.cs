using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: builds the scene that the scripts look up, runs frames on typed commands and
/// prints what the screen shows after each one.
/// </summary>
public static class Program {
	static string[] tags = {"LD", "LU", "RU", "RD", "GameA", "GameB"};
	
	static void Main (){
		Build();
		string command;
		while ((command = Console.ReadLine()) != null) {
			Console.WriteLine(Run(command.Trim()));
		}
	}
	
	/// <summary>
	/// Chute sprites and run-off frames hidden, the catcher, six tapped buttons in a row, the
	/// score, and the Game object whose prefab fields hold the four ducks.
	/// </summary>
	public static void Build (){
		Scene.objects.Clear();
		foreach (string lane in tags.Take(4))
			for (int step = 1; step <= 5; step++) Sprite("Gus" + lane + step).renderer.enabled = false;
		for (int frame = 1; frame <= 3; frame++) {
			Sprite("RunDuckL" + frame).renderer.enabled = false;
			Sprite("RunDuckR" + frame).renderer.enabled = false;
		}
		foreach (string part in new[] {"MenLeft", "MenRigth", "MenGLD", "MenGLU", "MenGRU", "MenGRD"}) Sprite(part);
		for (int i = 0; i < tags.Length; i++) {
			GameObject button = Sprite(i < 4 ? "Button" + tags[i] : tags[i] + "Button");
			button.tag = tags[i];
			button.position = new Vector3(i, 0, 0);
			button.AddComponent<Collider>();
		}
		new GameObject("Score").AddComponent<GusScore>().gameObject.AddComponent<GUIText>();
		GameObject host = new GameObject("Game");
		host.AddComponent<Men>();
		host.AddComponent<RunDuckL>();
		host.AddComponent<RunDuckR>();
		Game game = host.AddComponent<Game>();
		AudioClip caught = new AudioClip { name = "catch" };
		game.DuckLD = Prefab();
		game.DuckLD.AddComponent<LdDuck>().clip = caught;
		game.DuckLU = Prefab();
		game.DuckLU.AddComponent<LupDuck>().clip = caught;
		game.DuckRU = Prefab();
		game.DuckRU.AddComponent<RupDuck>().clip = caught;
		game.DuckRD = Prefab();
		game.DuckRD.AddComponent<RdDuck>().clip = caught;
	}
	
	static GameObject Sprite (string name){
		GameObject sprite = new GameObject(name);
		sprite.AddComponent<Renderer>();
		return sprite;
	}
	
	static GameObject Prefab (){
		GameObject duck = Sprite("Duck");
		duck.AddComponent<AudioSource>().clip = new AudioClip { name = "step" };
		Scene.objects.Remove(duck);
		return duck;
	}
	
	/// <summary>
	/// LD LU RU RD tap a chute button, A and B tap Game A and Game B, back presses the Back key, a
	/// number lets that many seconds pass. Returns the screen: the visible chute, catcher and
	/// run-off sprites, the score text and the sounds played since the last command.
	/// </summary>
	public static string Run (string command){
		string tag = command == "A" || command == "B" ? "Game" + command : command;
		double seconds;
		if (tags.Contains(tag)) {
			Input.Tap(Scene.objects.Find(o => o.tag == tag).position);
			Frames(2);
		} else if (command == "back") {
			Input.Press(KeyCode.Escape);
			Frames(1);
		} else if (double.TryParse(command, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			Frames((int)Math.Round(seconds / Time.deltaTime));
		} else {
			return "commands: LD LU RU RD A B back <seconds>";
		}
		string screen = string.Join(" ", Scene.objects.Where(o => o.renderer != null && o.renderer.enabled
			&& (o.name.StartsWith("Gus") || o.name.StartsWith("Men") || o.name.StartsWith("RunDuck"))).Select(o => o.name))
			+ " | " + GameObject.Find("Score").GetComponent<GUIText>().text + " | " + string.Join(" ", AudioSource.played.Select(c => c.name));
		AudioSource.played.Clear();
		return screen;
	}
	
	static void Frames (int count){
		for (int i = 0; i < count; i++) Scene.Step();
	}
}
