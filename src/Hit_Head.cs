/*
 * Carries a per-object flag that the host's hit input sets.
 */
using UnityEngine;

public class Hit_Head : MonoBehaviour {
	public bool hitCheck;
}
