/*
 * Plays a three-frame run animation once, each time the static go is set to 1. LdDuck and LupDuck
 * set go on a miss while Game.funnyDog is set. Finishing clears go, count and Game.funnyDog.
 */
using UnityEngine;

public class RunDuckL : MonoBehaviour {
	public static int go;
	public static int count;
	public GameObject RunDuckL1;
	public GameObject RunDuckL2;
	public GameObject RunDuckL3;
	private float leftTime = 0.2f; 
	
	void Start () {
		RunDuckL1 =  GameObject.Find ("RunDuckL1");
		RunDuckL2 =  GameObject.Find ("RunDuckL2");
		RunDuckL3 =  GameObject.Find ("RunDuckL3");
		
		
	}
	
	void Update () {
	}
	
	void FixedUpdate(){
		// leftTime keeps falling while idle, so the count 0 step resets it before the 0.2 s waits
		// begin.
		leftTime -= Time.deltaTime ;
		if (go == 1) {
						if (count == 0){			
								RunDuckL1.renderer.enabled = true;
								count ++;
			
								leftTime = 0.2f;
						}
						if (leftTime <= 0 && count == 1) {
								RunDuckL1.renderer.enabled = false;
								RunDuckL2.renderer.enabled = true;
								count ++;
			
								leftTime = 0.2f;
						}
						if (leftTime <= 0 && count == 2) {
								RunDuckL2.renderer.enabled = false;
								RunDuckL3.renderer.enabled = true;
								count ++;
		
								leftTime = 0.2f;
						}
						if (leftTime <= 0 && count == 3) {
								RunDuckL3.renderer.enabled = false;
								count = 0;
								go = 0;
								leftTime = 0.2f;
								Game.funnyDog = false;
			
						}
				}
	}
}
