/*
 * Moves one duck along DuckPos row 0 as a timed sequence of five shared sprites, then scores it or
 * counts a miss. Each FixedUpdate lowers leftTime by deltaTime times Game.speed, and whenever it
 * reaches zero the duck advances one step, moving its mark in DuckPos and swapping the visible
 * sprite. On the sixth interval Men.menPosition 1 catches it for a point, while any other position
 * counts a miss and may start RunDuckL. Once Game.flyDucks reaches 3, every LdDuck hides its
 * sprites and destroys itself.
 */
using UnityEngine;
public class LdDuck : MonoBehaviour {
	/// <summary>
	/// Current step, from 0 to 5. A value of 5 means the last sprite is showing and the next
	/// interval decides catch or miss.
	/// </summary>
	int i =0;
	int number = 0;
	public GameObject LdDuck1;
	public GameObject LdDuck2;
	public GameObject LdDuck3;
	public GameObject LdDuck4;
	public GameObject LdDuck5;
	/// <summary>
	/// Countdown to the next step, consumed at Game.speed per second. At speed 0.7 one step takes
	/// 1/0.7 ≈ 1.43 s, so the six intervals from spawn to result take about 8.6 s.
	/// </summary>
	private float leftTime = 1; 
	public AudioClip clip = null;
	
	void Start () {
		gameObject.renderer.enabled = false;
		DuckPos.AddList(gameObject);
		findObject();
		Game.countDuck ++;
		number = Game.countDuck;
	}
	
	void Update () {
	}
	void FixedUpdate(){
	
				    leftTime -= Time.deltaTime *Game.speed ;
				// While paused, the countdown restarts rather than freezing, so a full interval
				// passes after unpausing before the next step.
				if(Game.pause == true) leftTime = 1;
				if (leftTime <= 0 && i == 0 && Game.pause == false){	
					gameObject.audio.Play();
				         DuckPos.setOnePosition(0,i);
						LdDuck1.renderer.enabled = true;
						leftTime = 1;
						i ++;
				}		
				if( leftTime <= 0 && i == 1&& Game.pause == false){	
					gameObject.audio.Play();
				         DuckPos.setZeroPosition(0,i-1);
				         DuckPos.setOnePosition (0,i);
						LdDuck1.renderer.enabled = false;
						LdDuck2.renderer.enabled = true;
						leftTime = 1;
						i ++;
				}
				if( leftTime <= 0 && i == 2 && Game.pause == false){	
					gameObject.audio.Play();
				         DuckPos.setZeroPosition(0,i-1);
				         DuckPos.setOnePosition (0,i);
						LdDuck2.renderer.enabled = false;
						LdDuck3.renderer.enabled = true;
						leftTime = 1;
						i ++;
				}
				if( leftTime <= 0 && i == 3 && Game.pause == false){	
					gameObject.audio.Play();
				         DuckPos.setZeroPosition(0,i-1);
				         DuckPos.setOnePosition (0,i);
						LdDuck3.renderer.enabled = false;
						LdDuck4.renderer.enabled = true;
						leftTime = 1;
						i ++;
				}
				if( leftTime <= 0 && i == 4 && Game.pause == false){	
					gameObject.audio.Play();
				         DuckPos.setZeroPosition(0,i-1);
				         DuckPos.setOnePosition (0,i);
						LdDuck4.renderer.enabled = false;
						LdDuck5.renderer.enabled = true;
						leftTime = 1;
						i ++;
				}
				if( leftTime <= 0 && i == 5 && Game.pause == false && Men.menPosition == 1){
				       if (Game.DogUp == number && Game.funnyDog){
				           Game.funnyDog = false;
				       }
					Game.score ++;
					LdDuck5.renderer.enabled = false;
					DuckPos.RemoveList(gameObject);
					// Destroy takes effect after the current frame, so the lines below still run
					// and transform.position can still be read for the sound.
					Destroy(gameObject);
					DuckPos.setZeroPosition(0,i-1);
					leftTime = 1;
					i = 0;
					AudioSource.PlayClipAtPoint(clip, transform.position);
				}
				if(leftTime <= 0 && i == 5 && Game.pause == false && Men.menPosition != 1 ){
				       if(Game.funnyDog){
				       RunDuckL.go = 1;}
				      Game.flyDucks ++;
				      Game.flyDuckL ++;
						DuckPos.setZeroPosition(0,i-1);
						LdDuck5.renderer.enabled = false;
						DuckPos.RemoveList(gameObject);
						Destroy(gameObject);
						DuckPos.setZeroPosition(0,i-1);
						leftTime = 1;
						i = 0;
				}
				// Checked every tick regardless of the timer, so the third miss clears this duck
				// in the same tick, and any duck still alive clears itself on its next tick.
				if (Game.flyDucks == 3) { 
				allDisable();
				DuckPos.RemoveList(gameObject);
				Destroy(gameObject);
						leftTime = 1;
						i = 0;
				}
	}
	
	void findObject(){
		LdDuck1 =  GameObject.Find ("GusLD1");
		LdDuck2 =  GameObject.Find ("GusLD2");
		LdDuck3 =  GameObject.Find ("GusLD3");
		LdDuck4 =  GameObject.Find ("GusLD4");
		LdDuck5 =  GameObject.Find ("GusLD5");
	}
	void allDisable(){
		LdDuck1.renderer.enabled = false;
		LdDuck2.renderer.enabled = false;
		LdDuck3.renderer.enabled = false;
		LdDuck4.renderer.enabled = false;
		LdDuck5.renderer.enabled = false;
	}
}
