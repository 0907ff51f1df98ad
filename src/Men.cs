/*
 * Turns taps into the player's position and into game starts. On each mouse press during a
 * running, unpaused game, Update raycasts the tap: a collider tagged LD, LU, RU or RD sets the
 * static menPosition to 1, 2, 3 or 4. The duck scripts compare against that value when a duck
 * reaches its last step. A collider tagged GameA or GameB resets shared game state through
 * allClear and sets Game.state to 1 or 2. Releasing the button restores the unpressed texture on
 * every button.
 */
using UnityEngine;

public class Men : MonoBehaviour {
	
	public GameObject MenLeft;
	public GameObject MenRight;
	public GameObject MenGLD;
	public GameObject MenGLU;
	public GameObject MenGRU;
	public GameObject MenGRD;
	public GameObject ButtonLD;
	public GameObject ButtonLU;
	public GameObject ButtonRU;
	public GameObject ButtonRD;
	public GameObject buttonGameA;
	public GameObject buttonGameB;
	/// <summary>
	/// Shared with every duck script. It starts at 2, the value setMen also writes, so LupDuck's
	/// catch check holds before any tap.
	/// </summary>
	public static int menPosition = 2;
	RaycastHit hit;
    	void Start (){ 
		MenLeft =  GameObject.Find ("MenLeft");
		MenRight =  GameObject.Find ("MenRigth");
		MenGLD=  GameObject.Find ("MenGLD");
		MenGLU =  GameObject.Find ("MenGLU");
		MenGRU =  GameObject.Find ("MenGRU");
		MenGRD =  GameObject.Find ("MenGRD");
		ButtonLD =   GameObject.Find ("ButtonLD");
		ButtonLU =   GameObject.Find ("ButtonLU");
		ButtonRU =  GameObject.Find ("ButtonRU");
		ButtonRD =   GameObject.Find ("ButtonRD");
		buttonGameA = GameObject.Find ("GameAButton");
		buttonGameB = GameObject.Find ("GameBButton");
		zeroScale ();
	}
	
	void Update (){ 
			// In state 0 the default pose is redrawn every frame, and the move block below is
			// skipped.
			if(Game.state == 0){	
				setMen(); 
			}
			// Moves are ignored after the game ends, while paused, and in state 0.
			if (Game.endGame == false && Input.GetMouseButtonDown(0)&& Game.pause == false && Game.state != 0){
				Ray  screenRay  = Camera.main.ScreenPointToRay(Input.mousePosition);
				// A tap that hits no collider moves nothing.
				if (Physics.Raycast(screenRay, out hit, Mathf.Infinity)){
				if ( hit.collider.gameObject.tag == "LD")
				{
					// zeroScale hides all six figure sprites first, so only one body sprite and
					// one pose sprite stay visible after the move.
					zeroScale();
					MenLeft.renderer.enabled = true;
					MenGLD.renderer.enabled = true;
					menPosition = 1;
					// The pressed texture stays until the mouse-up block below swaps it back.
					ButtonLD.renderer.material.mainTexture = Resources.Load("button_red_tap")as Texture;
				}
				if (hit.collider.gameObject.tag == "LU")
				{
					zeroScale();
					MenLeft.renderer.enabled = true;
					MenGLU.renderer.enabled = true;
					menPosition = 2;
					ButtonLU.renderer.material.mainTexture = Resources.Load("button_red_tap")as Texture;
				}
				if (hit.collider.gameObject.tag == "RU")
				{
					zeroScale();
					MenRight.renderer.enabled = true;
					MenGRU.renderer.enabled = true;
					menPosition = 3;
					ButtonRU.renderer.material.mainTexture = Resources.Load("button_red_tap")as Texture;
				}
				if (hit.collider.gameObject.tag == "RD")
				{
					zeroScale();
					MenRight.renderer.enabled = true;
					MenGRD.renderer.enabled = true;
					menPosition = 4;
					ButtonRD.renderer.material.mainTexture = Resources.Load("button_red_tap")as Texture;
				}
				}
			}
			// This block runs in every state except 3, so a mode can be started mid-game. It needs
			// its own raycast because the one above is skipped outside a running, unpaused game.
			if(Input.GetMouseButtonDown(0)){ 
				Ray  screenRay  = Camera.main.ScreenPointToRay(Input.mousePosition);
				Physics.Raycast(screenRay, out hit, Mathf.Infinity) ;
				// Starting a mode is refused in state 3, and by a tap that hits no collider.
				if (Game.state != 3 && hit.collider != null){
					if ( hit.collider.gameObject.tag == "GameA")
					{		
							// The Game A and Game B branches differ only in the button they
							// highlight and the Game.state value, 1 or 2.
							Game.endGame = true;
					 		buttonGameA.renderer.material.mainTexture = Resources.Load("button_white_tap")as Texture;
			 				zeroScale();
							setMen();
							Game.pause = false;	
							Game.flyDucks = 0;
							allClear();
						 	Game.state = 1;
						 	Game.endGame = false;
					}
					if ( hit.collider.gameObject.tag == "GameB")
					{	
							Game.endGame = true;
					 		buttonGameB.renderer.material.mainTexture = Resources.Load("button_white_tap")as Texture;
			 				zeroScale();
							setMen();
							Game.pause = false;	
							Game.flyDucks = 0;
							allClear();
							Game.state = 2;
						 	Game.flyDucks = 0;
						 	Game.endGame = false;
					 	}
				}
			}
			// Skipped while paused, so a button released during a pause keeps its pressed texture.
			if(Input.GetMouseButtonUp(0) && Game.pause == false){ 
				ButtonLD.renderer.material.mainTexture = Resources.Load("button_red")as Texture;
				ButtonLU.renderer.material.mainTexture = Resources.Load("button_red")as Texture;
				ButtonRU.renderer.material.mainTexture = Resources.Load("button_red")as Texture;
				ButtonRD.renderer.material.mainTexture = Resources.Load("button_red")as Texture;
				buttonGameA.renderer.material.mainTexture = Resources.Load("button_white")as Texture;
				buttonGameB.renderer.material.mainTexture = Resources.Load("button_white")as Texture;
			}
	}
	void zeroScale (){	
		MenLeft.renderer.enabled = false;
		MenRight.renderer.enabled = false;
		MenGLD.renderer.enabled = false;
		MenGLU.renderer.enabled = false;
		MenGRU.renderer.enabled = false;
		MenGRD.renderer.enabled = false;
	}
	/// <summary>
	/// Restores start-of-game values: ducks step at Game.speed 0.7, the catch and miss counters
	/// return to 0, and both run animations are stopped and rewound.
	/// </summary>
	void allClear (){
		GusScore.ago =0;
		RunDuckL.go=0;
		RunDuckR.go=0;
		RunDuckL.count =0;
		RunDuckR.count=0;
		Game.timeDog = 3;
		Game.funnyDog = false;
		Game.countDuck = 0;
		Game.flyDucks = 0;
		Game.leftTime = 1;	
		Game.speed = 0.7f;
		Game.score = 0;
		Game.cs = 1;
		Game.control = 2;
		Game.countState =0 ;
		Game.difficult = 4;
		Game.flyDuckL =0;
		Game.flyDuckR =0;
		DuckPos.Clear();
		 // Destroys every object still listed in DuckPos.allActiveDucks, ending ducks left over
		 // from the previous game.
		 foreach (GameObject Duck in DuckPos.allActiveDucks)
		{
			Destroy (Duck);
		}
	}
	/// <summary>
	/// Draws the default pose without hiding the others, so callers that may have other sprites
	/// showing run zeroScale first.
	/// </summary>
	void setMen (){
		MenLeft.renderer.enabled = true;
			MenGLU.renderer.enabled = true;
		menPosition = 2;
	}
}
