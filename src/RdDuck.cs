/*
 * Runs one duck through DuckPos row 3 in five timed steps, advancing whenever leftTime, reduced by
 * deltaTime times Game.speed, reaches zero. Each step moves its DuckPos mark and swaps the visible
 * sprite. On the sixth interval, Men.menPosition 4 catches the duck for a point. Any other
 * position adds to Game.flyDucks and Game.flyDuckR and, while Game.funnyDog is set, starts
 * RunDuckR.
 */
using UnityEngine;

public class RdDuck : MonoBehaviour {
	int i =0;
	int number = 0;
	public GameObject RdDuck1;
	public GameObject RdDuck2;
	public GameObject RdDuck3;
	public GameObject RdDuck4;
	public GameObject RdDuck5;
	/// <summary>
	/// Starts at 1, so the first sprite appears one full interval after spawn, for example about
	/// 1.43 s at Game.speed 0.7.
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
		
		leftTime -= Time.deltaTime * Game.speed ;
		// Holding leftTime at 1 while paused makes every step block below fail until play resumes.
		if(Game.pause == true) leftTime = 1;
		if (leftTime <= 0 && i == 0 && Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setOnePosition(3,i);
			RdDuck1.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}		
		if( leftTime <= 0 && i == 1&& Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setZeroPosition(3,i-1);
			DuckPos.setOnePosition (3,i);
			RdDuck1.renderer.enabled = false;
			RdDuck2.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}
		if( leftTime <= 0 && i == 2 && Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setZeroPosition(3,i-1);
			DuckPos.setOnePosition (3,i);
			RdDuck2.renderer.enabled = false;
			RdDuck3.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}
		if( leftTime <= 0 && i == 3 && Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setZeroPosition(3,i-1);
			DuckPos.setOnePosition (3,i);
			RdDuck3.renderer.enabled = false;
			RdDuck4.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}
		if( leftTime <= 0 && i == 4 && Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setZeroPosition(3,i-1);
			DuckPos.setOnePosition (3,i);
			RdDuck4.renderer.enabled = false;
			RdDuck5.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}
		if( leftTime <= 0 && i == 5 && Game.pause == false && Men.menPosition == 4){
		       // Only the duck whose number equals Game.DogUp clears Game.funnyDog on a catch.
		       // Other catches leave the flag alone.
		       if (Game.DogUp == number && Game.funnyDog){
		           Game.funnyDog = false;
		       }
			Game.score ++;
			RdDuck5.renderer.enabled = false;
			DuckPos.RemoveList(gameObject);
			Destroy(gameObject);
			DuckPos.setZeroPosition(3,i-1);
			leftTime = 1;
			i = 0;
			AudioSource.PlayClipAtPoint(clip, transform.position);
		}
		// The miss branch is the exact complement of the catch branch above, so step 5 always ends
		// in one of the two and i returns to 0.
		if(leftTime <= 0 && i == 5 && Game.pause == false && Men.menPosition != 4 ){
		       if (Game.funnyDog){
		        RunDuckR.go=1;
		        }
		       Game.flyDucks ++;
		       Game.flyDuckR ++;
			RdDuck5.renderer.enabled = false;
			DuckPos.RemoveList(gameObject);
			Destroy(gameObject);
			DuckPos.setZeroPosition(3,i-1);
			leftTime = 1;
			i = 0;
		}
		// This block does not depend on the timer, so after the third miss it removes this duck on
		// the next tick even mid-sequence.
		if (Game.flyDucks == 3) { 
			allDisable();
			DuckPos.RemoveList(gameObject);
			Destroy(gameObject);
			leftTime = 1;
			i = 0;
		}
	}
	
	void findObject(){
		RdDuck1 =  GameObject.Find ("GusRD1");
		RdDuck2 =  GameObject.Find ("GusRD2");
		RdDuck3 =  GameObject.Find ("GusRD3");
		RdDuck4 =  GameObject.Find ("GusRD4");
		RdDuck5 =  GameObject.Find ("GusRD5");
	}
	void allDisable(){
		RdDuck1.renderer.enabled = false;
		RdDuck2.renderer.enabled = false;
		RdDuck3.renderer.enabled = false;
		RdDuck4.renderer.enabled = false;
		RdDuck5.renderer.enabled = false;
	}
}
