/*
 * Holds one static health value that starts at 100.
 */
using UnityEngine;

public class HealthManager1 : MonoBehaviour {
	public static float health = 100f;
}
