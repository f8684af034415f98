// Stand-in for the touch joystick: the menus only switch it off and on.
using UnityEngine;

public class TouchController : MonoBehaviour {
}
