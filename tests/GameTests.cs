/*
 * Plays the game through the scene that Program.Build makes, either with Program.Run commands or
 * with single Scene.Step frames, and checks the visible sprite names, the live duck clones, the
 * sounds and Game's static fields. Round state lives in statics that outlast one test, so the
 * constructor puts some of it back before each build. StepUntil and Watch step one 0.02 s frame at
 * a time until a condition holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The game played through the scene as the start program builds it.
/// </summary>
public class GameTests {
	/// <summary>
	/// Only state, pause, endGame and the played sounds are reset here, so any other static field
	/// keeps what the last test left.
	/// </summary>
	public GameTests (){
		Game.state = 0;
		Game.pause = Game.endGame = false;
		AudioSource.played.Clear();
		Program.Build();
	}
	
	static string Visible (string prefix){
		return string.Join(" ", Scene.objects.Where(o => o.name.StartsWith(prefix) && o.renderer.enabled).Select(o => o.name));
	}
	
	static int Ducks (){
		// Instantiate names every clone of a duck prefab "Duck(Clone)", so this counts the ducks
		// in the scene.
		return Scene.objects.Count(o => o.name == "Duck(Clone)");
	}
	
	static void StepUntil (Func<bool> done){
		for (int frame = 0; !done(); frame++) {
			// 5000 frames at 0.02 s are 100 seconds of game time.
			Assert.True(frame < 5000, "timed out");
			Scene.Step();
		}
	}
	
	/// <summary>
	/// Steps until the sprites with this prefix have shown and gone, and returns each look they had.
	/// </summary>
	static string[] Watch (string prefix){
		// Starts from "" so that the first look counts only once it shows something; for a duck on
		// RU the looks are "", GusRU1 to GusRU5, "".
		List<string> seen = new List<string> { "" };
		StepUntil(() => {
			string now = Visible(prefix);
			if (now != seen.Last()) seen.Add(now);
			return seen.Count > 1 && now == "";
		});
		return seen.ToArray();
	}
	
	static Game Prefabs (){
		// Program.Prefab takes the prefabs out of the scene, so the test reaches them through
		// these fields.
		return GameObject.Find("Game").GetComponent<Game>();
	}
	
	[Fact]
	public void StartResetsTheRound (){
		Program.Run("A");
		Program.Run("RU");
		Program.Run("3");
		Assert.True(Ducks() > 0);
		// These values are set by hand so that the start of Game B has something to clear.
		Game.score = 5;
		Game.flyDucks = Game.flyDuckR = 2;
		string screen = Program.Run("B");
		Assert.Equal(2, Game.state);
		Assert.Equal(0, Ducks());
		Assert.Equal(2, Men.menPosition);
		Assert.Contains("MenLeft MenGLU | Score 0  Miss L0 R0", screen);
	}
	
	[Fact]
	public void ChuteButtonMovesTheCatcher (){
		Program.Run("A");
		GameObject button = GameObject.Find("ButtonRD");
		// A tap is button down on the next frame and up on the frame after, so the texture changes
		// back one step later.
		Input.Tap(button.position);
		Scene.Step();
		Assert.Equal("MenRigth MenGRD", Visible("Men"));
		Assert.Equal(4, Men.menPosition);
		Assert.Equal("button_red_tap", button.renderer.material.mainTexture.name);
		Scene.Step();
		Assert.Equal("button_red", button.renderer.material.mainTexture.name);
		Assert.Contains("MenRigth MenGRU |", Program.Run("RU"));
		TextWriter stderr = Console.Error;
		StringWriter errors = new StringWriter();
		Console.SetError(errors);
		// Nothing has a collider at (9, 9), and Scene.Call writes any failure of a script to
		// standard error.
		Input.Tap(new Vector3(9, 9, 0));
		string screen = Program.Run("0.04");
		Console.SetError(stderr);
		Assert.Equal("", errors.ToString());
		Assert.Contains("MenRigth MenGRU |", screen);
	}
	
	[Fact]
	public void ChuteTapsWaitForAStart (){
		// In state 0 a chute tap leaves the catcher on LU, position 2.
		Assert.Contains("MenLeft MenGLU |", Program.Run("RD"));
		Assert.Equal(2, Men.menPosition);
	}
	
	[Fact]
	public void DucksComeOnlyDuringARound (){
		Program.Run("8");
		Assert.Equal(0, Ducks());
		Program.Run("A");
		Program.Run("8");
		Assert.Equal(3, Ducks());
		Program.Run("B");
		Program.Run("8");
		Assert.Equal(5, Ducks());
	}
	
	[Fact]
	public void DuckIsCaughtAtItsOwnPositionOnly (){
		Program.Run("A");
		// A large leftTime stops the timer from sending ducks, so only the ducks made by hand are
		// in play.
		Game.leftTime = 100;
		Program.Run("RU");
		UnityEngine.Object.Instantiate(Prefabs().DuckRU);
		Assert.Equal(new[] {"", "GusRU1", "GusRU2", "GusRU3", "GusRU4", "GusRU5", ""}, Watch("GusRU"));
		Assert.EndsWith("Score 1  Miss L0 R0 | step step step step step catch", Program.Run("0.1"));
		UnityEngine.Object.Instantiate(Prefabs().DuckLD);
		Assert.EndsWith("Score 1  Miss L1 R0 | step step step step step", Program.Run("10"));
	}
	
	[Fact]
	public void PaceRisesEveryTenPoints (){
		Program.Run("A");
		// After the start, 19 reaches ago + 10, so the speed goes to 0.8 and ago becomes 19. Then
		// 28 is short of 29, and 29 raises the speed to 0.9.
		Game.score = 19;
		Program.Run("0.02");
		Assert.Equal(0.8, Game.speed, 3);
		Game.score = 28;
		Program.Run("0.02");
		Assert.Equal(0.8, Game.speed, 3);
		Game.score = 29;
		Program.Run("0.02");
		Assert.Equal(0.9, Game.speed, 3);
	}
	
	[Fact]
	public void CatchingTheMarkedDuckSendsTheDogDown (){
		Program.Run("A");
		// Random.Range(0, 1) is always 0, so every duck comes down LD.
		Game.difficult = 1;
		Program.Run("LD");
		StepUntil(() => Game.funnyDog);
		int marked = Game.DogUp;
		StepUntil(() => Game.score == marked - 1);
		Assert.True(Game.funnyDog);
		StepUntil(() => Game.score == marked);
		Assert.False(Game.funnyDog);
	}
	
	[Fact]
	public void MissWhileTheDogIsUpPlaysTheRunOff (){
		Program.Run("A");
		// The catcher stays on LU, so every LD duck is missed.
		Game.difficult = 1;
		StepUntil(() => Game.funnyDog);
		Assert.Equal(new[] {"", "RunDuckL1", "RunDuckL2", "RunDuckL3", ""}, Watch("RunDuckL"));
		Assert.Equal(1, Game.flyDuckL);
		Assert.False(Game.funnyDog);
	}
	
	[Fact]
	public void ThreeMissesEndTheRound (){
		Program.Run("A");
		Game.difficult = 1;
		StepUntil(() => Game.flyDucks == 3);
		int sent = Game.countDuck;
		Program.Run("5");
		// Within five seconds of the third miss, the round has ended and the chutes are empty.
		Assert.True(Game.endGame);
		Assert.Equal(0, Ducks());
		Assert.Equal(sent, Game.countDuck);
		Assert.Equal("", Visible("Gus"));
		Program.Run("RD");
		Assert.Equal(2, Men.menPosition);
		Program.Run("A");
		Assert.False(Game.endGame);
		Program.Run("3");
		Assert.Equal(1, Ducks());
	}
	
	[Fact]
	public void PauseHoldsDucksAndButtons (){
		Program.Run("A");
		Program.Run("3");
		string ducks = Visible("Gus");
		// The Back key pauses the round, so the tap and the five seconds below change nothing.
		Program.Run("back");
		Program.Run("RD");
		Program.Run("5");
		Assert.Equal(ducks, Visible("Gus"));
		Assert.Equal(2, Men.menPosition);
		Assert.Equal(1, Game.countDuck);
		Program.Run("back");
		Program.Run("3");
		Assert.NotEqual(ducks, Visible("Gus"));
	}
}
