/*
 * Runs one duck through DuckPos row 2 in five timed sprite steps, advanced whenever leftTime,
 * lowered by deltaTime times Game.speed, reaches zero. On the sixth interval, Men.menPosition 3
 * scores it. Any other position counts a miss in Game.flyDucks and Game.flyDuckR and, with
 * Game.funnyDog set, starts RunDuckR. Reaching three misses makes each RupDuck hide its sprites
 * and destroy itself.
 */
using UnityEngine;

public class RupDuck : MonoBehaviour {
	/// <summary>
	/// Step counter from 0 to 5. It is reset to 0 in every ending branch, though the object is
	/// being destroyed anyway.
	/// </summary>
	int i =0;
	int number = 0;
	public GameObject RuDuck1;
	public GameObject RuDuck2;
	public GameObject RuDuck3;
	public GameObject RuDuck4;
	public GameObject RuDuck5;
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
		
		// A higher Game.speed shortens each step: at 0.7 a step lasts about 1.43 s, and at 1.4 it
		// lasts about 0.71 s.
		leftTime -= Time.deltaTime * Game.speed;
		if(Game.pause == true) leftTime = 1;
		if (leftTime <= 0 && i == 0 && Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setOnePosition(2,i);
			RuDuck1.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}		
		if( leftTime <= 0 && i == 1&& Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setZeroPosition(2,i-1);
			DuckPos.setOnePosition (2,i);
			RuDuck1.renderer.enabled = false;
			RuDuck2.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}
		if( leftTime <= 0 && i == 2 && Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setZeroPosition(2,i-1);
			DuckPos.setOnePosition (2,i);
			RuDuck2.renderer.enabled = false;
			RuDuck3.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}
		if( leftTime <= 0 && i == 3 && Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setZeroPosition(2,i-1);
			DuckPos.setOnePosition (2,i);
			RuDuck3.renderer.enabled = false;
			RuDuck4.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}
		if( leftTime <= 0 && i == 4 && Game.pause == false){	
			gameObject.audio.Play();
			DuckPos.setZeroPosition(2,i-1);
			DuckPos.setOnePosition (2,i);
			RuDuck4.renderer.enabled = false;
			RuDuck5.renderer.enabled = true;
			leftTime = 1;
			i ++;
		}
		// The catch needs position 3 at the moment of the sixth interval. Where the player stood
		// during earlier steps does not matter.
		if( leftTime <= 0 && i == 5 && Game.pause == false && Men.menPosition == 3){
		     if (Game.DogUp == number && Game.funnyDog){
		         Game.funnyDog = false;
		     }
			Game.score ++;
			RuDuck5.renderer.enabled = false;
			DuckPos.RemoveList(gameObject);
			Destroy(gameObject);
			DuckPos.setZeroPosition(2,i-1);
			leftTime = 1;
			i = 0;
			AudioSource.PlayClipAtPoint(clip, transform.position);
		}
		// Misses are counted toward Game.flyDucks, which every duck script checks for 3.
		if(leftTime <= 0 && i == 5 && Game.pause == false && Men.menPosition != 3 ){
		       if (Game.funnyDog){
		           RunDuckR.go = 1;
		        }
		       Game.flyDucks ++;
		       Game.flyDuckR ++;
			RuDuck5.renderer.enabled = false;
			DuckPos.RemoveList(gameObject);
			Destroy(gameObject);
			DuckPos.setZeroPosition(2,i-1);
			leftTime = 1;
			i = 0;
		}
		if (Game.flyDucks == 3) { 
			allDisable();
			DuckPos.RemoveList(gameObject);
			Destroy(gameObject);
			leftTime = 1;
			i = 0;
		}
	}
	
	/// <summary>
	/// Sprites are looked up by name, so all RupDuck instances share the same five scene objects.
	/// </summary>
	void findObject(){
		RuDuck1 =  GameObject.Find ("GusRU1");
		RuDuck2 =  GameObject.Find ("GusRU2");
		RuDuck3 =  GameObject.Find ("GusRU3");
		RuDuck4 =  GameObject.Find ("GusRU4");
		RuDuck5 =  GameObject.Find ("GusRU5");
	}
	
	void allDisable(){
		RuDuck1.renderer.enabled = false;
		RuDuck2.renderer.enabled = false;
		RuDuck3.renderer.enabled = false;
		RuDuck4.renderer.enabled = false;
		RuDuck5.renderer.enabled = false;
	}
}
