/*
 * Swaps the on-screen controls when clicked: shows the joystick, pause and fire buttons, hides
 * this control and the other button, turns off camera tap firing and raises the static leftture
 * flag.
 */
using UnityEngine;
public class LeftWayButton : MonoBehaviour {
	public static bool leftture;
	public dfPanel joystick;
	public dfButton fire;
	public dfButton button;
	public dfButton pause;
	// Use this for initialization
	void Start () {
		// Static, so Start resets it for each new instance.
		leftture = false;
	}
	
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
		{
			joystick.IsVisible = true;
			pause.IsVisible = true;
			fire.IsVisible = true;
			control.IsVisible = false;
			button.IsVisible = false;
			control.IsVisible = false;
			button.IsVisible = false;				
			ChangeWaypoint.left = false;
			GameObject.Find("Main Camera").GetComponent<TapFire>().enabled=false;
			leftture=true;
		}
}
