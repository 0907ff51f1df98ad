/*
 * Runs one duck through DuckPos row 1 in five timed sprite steps, each fired when leftTime,
 * reduced by deltaTime times Game.speed, reaches zero. The result is decided on the sixth
 * interval. A catch needs Men.menPosition 2, the same position Men.setMen starts from. A miss
 * bumps Game.flyDucks and Game.flyDuckL and, while Game.funnyDog is set, starts RunDuckL.
 */
using UnityEngine;

public class LupDuck : MonoBehaviour {
	int i =0;
	int number = 0;
	public GameObject LuDuck1;
	public GameObject LuDuck2;
	public GameObject LuDuck3;
	public GameObject LuDuck4;
	public GameObject LuDuck5;
	private float leftTime = 1; 
	public AudioClip clip = null;
	void Start () {
		gameObject.renderer.enabled = false;
		DuckPos.AddList(gameObject);
		findObject();
		Game.countDuck ++;
		// The value is taken after the increment, so the first duck after Men.allClear resets
		// countDuck is number 1.
		number = Game.countDuck;
	}
	
	void Update () {
	}
	void FixedUpdate(){
		
		leftTime -= Time.deltaTime * Game.speed;
		if(Game.pause == true) leftTime = 1;
		// Only the first step sets a mark without zeroing one, since there is no earlier index to
		// clear.
		if (leftTime <= 0 && i == 0 && Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setOnePosition(1,i);
			LuDuck1.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}		
		// Step i zeroes index i-1 and sets index i of row 1. For example, step 3 zeroes index 2
		// and sets index 3. Resetting leftTime means at most one step fires per tick.
		if( leftTime <= 0 && i == 1&& Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setZeroPosition(1,i-1);
			DuckPos.setOnePosition (1,i);
			LuDuck1.renderer.enabled = false;
			LuDuck2.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}
		if( leftTime <= 0 && i == 2 && Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setZeroPosition(1,i-1);
			DuckPos.setOnePosition (1,i);
			LuDuck2.renderer.enabled = false;
			LuDuck3.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}
		if( leftTime <= 0 && i == 3 && Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setZeroPosition(1,i-1);
			DuckPos.setOnePosition (1,i);
			LuDuck3.renderer.enabled = false;
			LuDuck4.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}
		if( leftTime <= 0 && i == 4 && Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setZeroPosition(1,i-1);
			DuckPos.setOnePosition (1,i);
			LuDuck4.renderer.enabled = false;
			LuDuck5.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}
		if( leftTime <= 0 && i == 5 && Game.pause == false && Men.menPosition == 2){
		       if (Game.DogUp == number && Game.funnyDog){
		           Game.funnyDog = false;
		       }
			Game.score ++;
			LuDuck5.renderer.enabled = false;
			DuckPos.RemoveList(gameObject);
			// Destroy is deferred to the end of the frame, so the following setZeroPosition on
			// index 4, the last step's index, still runs.
			Destroy(gameObject);
			DuckPos.setZeroPosition(1,i-1);
			leftTime = 1;
			i = 0;
			AudioSource.PlayClipAtPoint(clip, transform.position);
		}
		if(leftTime <= 0 && i == 5 && Game.pause == false && Men.menPosition != 2 ){
		       if (Game.funnyDog){
		        RunDuckL.go=1;
		       }
			Game.flyDucks ++;
		       Game.flyDuckL ++;
			LuDuck5.renderer.enabled = false;
			DuckPos.RemoveList(gameObject);
			Destroy(gameObject);
			DuckPos.setZeroPosition(1,i-1);
			leftTime = 1;
			i = 0;
		}
		// After three misses, every instance tears itself down on its next tick, whatever step it
		// is at. Men.allClear sets flyDucks back to 0 for a new game.
		if (Game.flyDucks == 3) { 
			allDisable();
			DuckPos.RemoveList(gameObject);
			Destroy(gameObject);
			leftTime = 1;
			i = 0;
		}
	}
	
	void findObject(){
		LuDuck1 =  GameObject.Find ("GusLU1");
		LuDuck2 =  GameObject.Find ("GusLU2");
		LuDuck3 =  GameObject.Find ("GusLU3");
		LuDuck4 =  GameObject.Find ("GusLU4");
		LuDuck5 =  GameObject.Find ("GusLU5");
	}
	void allDisable(){
		LuDuck1.renderer.enabled = false;
		LuDuck2.renderer.enabled = false;
		LuDuck3.renderer.enabled = false;
		LuDuck4.renderer.enabled = false;
		LuDuck5.renderer.enabled = false;
	}
}
