using UnityEngine;

/// <summary>
/// The score on screen, with the misses on each side. Every ten points the pace rises by 0.1.
/// </summary>
public class GusScore : MonoBehaviour {
	/// <summary>
	/// The score at the last rise of the pace. Men.allClear sets it back to 0 with the score.
	/// </summary>
	public static int ago = 0;
	
	void Update (){
		if (Game.score >= ago + 10){
			Game.speed += 0.1f;
			ago = Game.score;
		}
		guiText.text = "Score " + Game.score + "  Miss L" + Game.flyDuckL + " R" + Game.flyDuckR;
	}
}
