/*
 * Same three-frame run as RunDuckL, started when RdDuck or RupDuck misses while Game.funnyDog is
 * set. Men.allClear stops and rewinds it.
 */
using UnityEngine;

public class RunDuckR : MonoBehaviour {
	public static int go;
	public static int count;
	public GameObject RunDuckR1;
	public GameObject RunDuckR2;
	public GameObject RunDuckR3;
	private float leftTime = 0.2f; 
	
	void Start () {
		RunDuckR1 =  GameObject.Find ("RunDuckR1");
		RunDuckR2 =  GameObject.Find ("RunDuckR2");
		RunDuckR3 =  GameObject.Find ("RunDuckR3");
		
		
	}
	
	void Update () {
	}
	
	void FixedUpdate(){
		// Not scaled by Game.speed and not stopped by a pause. Frames show at 0, 0.2 and 0.4 s and
		// are hidden at 0.6 s.
		leftTime -= Time.deltaTime ;
		if (go == 1) {
			if (count == 0) {
				RunDuckR1.renderer.enabled = true;
				count ++;
				
				leftTime = 0.2f;
			}
			if (leftTime <= 0 && count == 1) {
				RunDuckR1.renderer.enabled = false;
				RunDuckR2.renderer.enabled = true;
				count ++;
				
				leftTime = 0.2f;
			}
			if (leftTime <= 0 && count == 2) {
				RunDuckR2.renderer.enabled = false;
				RunDuckR3.renderer.enabled = true;
				count ++;
				
				leftTime = 0.2f;
			}
			if (leftTime <= 0 && count == 3) {
				RunDuckR3.renderer.enabled = false;
				count = 0;
				go = 0;
				leftTime = 0.2f;
				Game.funnyDog = false;
			}
		}
	}
}
