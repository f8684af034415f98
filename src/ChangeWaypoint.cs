/*
 * Holds one static flag, shared by every instance and every load.
 */
using UnityEngine;

public class ChangeWaypoint : MonoBehaviour {
	public static bool left;
}
