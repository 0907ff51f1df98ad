using UnityEngine;

/// <summary>
/// The round state that every script shares, and the round itself: it sends the ducks down the
/// chutes, brings the dog up, ends the round at three misses and pauses on the Back key.
/// </summary>
public class Game : MonoBehaviour {
	/// <summary>
	/// Steps per second for the ducks and for the timers below. GusScore raises it with the score.
	/// </summary>
	public static float speed = 0.7f;
	public static bool pause = false;
	public static bool endGame = false;
	/// <summary>
	/// 0 idle, 1 Game A, 2 Game B.
	/// </summary>
	public static int state = 0;
	/// <summary>
	/// Ducks started in this round; each duck takes the next number.
	/// </summary>
	public static int countDuck = 0;
	/// <summary>
	/// The number of the duck that sends the dog down when caught.
	/// </summary>
	public static int DogUp = 0;
	public static int score = 0;
	public static int flyDucks = 0;
	public static int flyDuckL = 0;
	public static int flyDuckR = 0;
	/// <summary>
	/// The dog is up.
	/// </summary>
	public static bool funnyDog = false;
	/// <summary>
	/// Seconds, at Game.speed, until the dog comes up.
	/// </summary>
	public static float timeDog = 3;
	/// <summary>
	/// Steps until the next duck is sent.
	/// </summary>
	public static float leftTime = 1;
	/// <summary>
	/// Steps between two ducks in Game B.
	/// </summary>
	public static int cs = 1;
	/// <summary>
	/// Steps between two ducks in Game A.
	/// </summary>
	public static int control = 2;
	public static int countState = 0;
	/// <summary>
	/// How many of the chutes (LD, LU, RU, RD, in that order) the ducks come down.
	/// </summary>
	public static int difficult = 4;
	public GameObject DuckLD;
	public GameObject DuckLU;
	public GameObject DuckRU;
	public GameObject DuckRD;
	
	void Update (){
		if (Input.GetKeyDown(KeyCode.Escape) && state != 0 && endGame == false){
			pause = !pause;
		}
	}
	
	void FixedUpdate (){
		if (flyDucks >= 3){
			endGame = true;
		}
		if (state == 0 || pause == true || endGame == true) return;
		leftTime -= Time.deltaTime * speed;
		if (leftTime <= 0){
			GameObject[] ducks = {DuckLD, DuckLU, DuckRU, DuckRD};
			Instantiate(ducks[Random.Range(0, difficult)]);
			leftTime = state == 1 ? control : cs;
		}
		if (funnyDog == false){
			timeDog -= Time.deltaTime * speed;
			if (timeDog <= 0){
				funnyDog = true;
				DogUp = countDuck + 1;
				timeDog = 3;
			}
		}
	}
}
