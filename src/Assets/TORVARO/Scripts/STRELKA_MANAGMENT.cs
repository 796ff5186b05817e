/*
 * Copies its POINTS array and their count into statics at Awake, for other scripts to read.
 */
using UnityEngine;

public class STRELKA_MANAGMENT : MonoBehaviour {
	public GameObject[] POINTS;
	public static GameObject[] DATA_ = new GameObject[0];
	public static int ALL_POINTS_;

	void Awake () {
		DATA_ = POINTS;
		ALL_POINTS_ = POINTS.Length;
	}
}
