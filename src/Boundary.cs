/*
 * Serializable pair of 2D corners, min and max, both starting at zero.
 */
using System;




[System.Serializable]
public class Boundary {
	public UnityEngine.Vector2 min = UnityEngine.Vector2.zero;
	public UnityEngine.Vector2 max = UnityEngine.Vector2.zero;
}
