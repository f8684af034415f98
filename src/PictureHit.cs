/*
 * An empty script whose enabled flag the tests read.
 */
using UnityEngine;

public class PictureHit : MonoBehaviour {
}
