using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The ducks in play, and which cells of the chutes hold one: lanes 0 LD, 1 LU, 2 RU, 3 RD, steps
/// 0..4.
/// </summary>
public class DuckPos {
	public static List<GameObject> allActiveDucks = new List<GameObject>();
	public static bool[,] position = new bool[4, 5];
	
	public static void AddList (GameObject duck){
		allActiveDucks.Add(duck);
	}
	public static void RemoveList (GameObject duck){
		allActiveDucks.Remove(duck);
	}
	public static void setOnePosition (int lane, int step){
		position[lane, step] = true;
	}
	public static void setZeroPosition (int lane, int step){
		position[lane, step] = false;
	}
	/// <summary>
	/// Empties the grid only, so Men.allClear can still walk allActiveDucks and destroy every duck.
	/// </summary>
	public static void Clear (){
		position = new bool[4, 5];
	}
}
