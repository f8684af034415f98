/*
 * Holds a static flag the tests expect set once the elephant dies.
 */
using UnityEngine;

public class score : MonoBehaviour {
	public static bool compe;
}
