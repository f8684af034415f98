/*
 * An empty script on the camera; the tests read its enabled flag.
 */
using UnityEngine;

public class TapFire : MonoBehaviour {
}
