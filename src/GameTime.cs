/*
 * Counts a shared static countdown, ttime, down from startTime by scaled frame time, so a zero
 * time scale stops it.
 */
using UnityEngine;

public class GameTime : MonoBehaviour {
	public static float ttime;
	public float startTime;
	void Start () {
		ttime = startTime;
	}
	void Update () {
		ttime -= Time.deltaTime;
	}
}
