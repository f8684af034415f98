/*
 * Draws the scaled pause, quit-confirmation and game-over screens with immediate-mode GUI. Each
 * screen freezes play by setting Time.timeScale to 0, muting the main camera's audio and disabling
 * gameplay components found by object name; resume and "no" re-enable them. Escape in Update only
 * sets ischecked, and OnGUI shows the quit dialog from it only while not paused. The game-over
 * screen follows the static isGameOver flag and is checked separately, so it can draw on top of
 * the other screens. One interstitial ad is shown per instance, on whichever of the pause or
 * game-over screens appears first.
 */
using UnityEngine;
public class PauseGame : MonoBehaviour{
	public GUIStyle pauseBGR;	public Rect pause;
	public bool ispaused;
	
	public GUIStyle resumeBGR;	public Rect resume;
	
	public GUIStyle restartBGR;	public Rect restart;
	
	public GUIStyle menuBGR;	public Rect menu;
	public bool isrestart;
	
	public bool ismenu;
	
	public bool ismain;
	
	public GUIStyle yesBGR;	public Rect yestext;
	
	public GUIStyle pausebg;	public Rect pauser;
	
	public GUIStyle quitbg;	public Rect quiter;
	
	public GUIStyle noBGR;	public Rect notext;
	
	public bool ischecked;
	
	public Rect sure;							public GUIStyle suretext;
	public Rect sure1;							public GUIStyle suretext1;
	public Rect sure2;							public GUIStyle suretext2;		
	public Rect sure3;							public GUIStyle suretex3;	
	public bool yespressed;public bool nopressed;
	/// <summary>
	/// Static, so any script can raise it; Start clears it.
	/// </summary>
	public static bool isGameOver;
	private AdmobMIRETRA_Interstitial interstitial;
	/// <summary>
	/// True from Start until the first pause or game-over frame, then false for the rest of this
	/// instance.
	/// </summary>
	private bool interstitialFlag;
	/// <summary>
	/// Reference resolution that every Rect here is laid out in.
	/// </summary>
	public float width = 1280;
	public float height = 800;
	private void Start () {	
		ismenu = false;
		nopressed = false;
		yespressed = false;
		ischecked = false;
		ismain = false;
		isrestart = false;
		ispaused = false;
		isGameOver = false;
		//Interstitial Script Objects
		interstitial = GameObject.Find ("AdmobMIRETRAInterstitialObject").GetComponent("AdmobMIRETRA_Interstitial") as AdmobMIRETRA_Interstitial;
		interstitialFlag = true;
	}
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
{
			Time.timeScale=0;
			ischecked=true;
			GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled=false;
			GameObject.Find("Score").gameObject.GetComponent<score>().enabled=false;
			GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled=false;
			GameObject.Find("Time").gameObject.GetComponent<GameTime>().enabled=false;
			GameObject.Find("Health").gameObject.GetComponent<health>().enabled=false;
			Camera.main.GetComponent<AudioSource> ().mute = true;
		}
	}
	void OnGUI(){
		// Float division, since width is a float: at 1920x1200, rx = ry = 1.5, so a Rect at x 100
		// draws at x 150.
		float rx = Screen.width / width;
        float ry = Screen.height / height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		// Drawn on every GUI pass, even while paused or after game over.
		if(GUI.Button(pause, "", pauseBGR)){
			ispaused = true;
		}
// The disabling and freezing below run again on every OnGUI call while paused.
if (ispaused == true ) {	
				
				

			GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled=false;
			Camera.main.GetComponent<AudioSource> ().mute = true;
			Time.timeScale=0;
			GameObject.Find("Score").gameObject.GetComponent<score>().enabled=false;
			GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled=false;
			GameObject.Find("Health").gameObject.GetComponent<health>().enabled=false;
			 GameObject.Find("Time").gameObject.GetComponent<GameTime>().enabled=false;
			
			GUI.Label(sure2, "", suretext2);
			GUI.Box(pauser, "", pausebg);
			
			if(GUI.Button(resume, "", resumeBGR)){
					
					Camera.main.GetComponent<AudioSource> ().mute = false;
					Time.timeScale=1;
					ispaused = false;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled=true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled=true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled=true;
					GameObject.Find("Time").gameObject.GetComponent<GameTime>().enabled=true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled=true;

					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled = true;

				}
		
				int level = Application.loadedLevel;
				// The && short-circuits, so the restart button is only drawn for scene indices 2
				// to 7; at index 1 it is not shown.
				if(level >= 2 && level <= 7 && GUI.Button(restart, "", restartBGR)){
					Application.LoadLevel(level);
					ispaused = false;
					// Time.timeScale is global and survives scene loads, so it must be reset here
					// or the reloaded level stays frozen.
					Time.timeScale=1;
					isrestart = false;
					}
		
				if(GUI.Button(menu, "", menuBGR)){
					Application.LoadLevel("Mainmenu");
					Time.timeScale=1;
					ismenu=false;
					ispaused=false;
					}
			//Admob Interstitial
			if(interstitialFlag)
			{
				interstitialFlag = false;
				interstitial.showInterstitial();
			}
				} else if (ispaused == false && ischecked == true) {
				
				Time.timeScale=0;
				yespressed = !yespressed;			nopressed = !nopressed;						GUI.Box(sure,"", suretext);
				GUI.Label(sure1,"", suretext1);
				GUI.Label(sure3, "", suretex3);
			
				if(GUI.Button(yestext, "", yesBGR)){
					Application.Quit();}
			
				// Undoes what the Escape handler disabled and unfreezes time.
				if(GUI.Button(notext, "", noBGR)){
					ischecked = false;
					Time.timeScale=1;
					GameObject.Find("Score").gameObject.GetComponent<score>().enabled=true;
					GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled=true;
					GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled=true;
					GameObject.Find("Time").gameObject.GetComponent<GameTime>().enabled=true;
					GameObject.Find("Health").gameObject.GetComponent<health>().enabled=true;
			
					nopressed = false;		Camera.main.GetComponent<AudioSource> ().mute = false;
				}
				}
		// Independent of the branches above, so it can draw over the pause or quit dialog.
		if(isGameOver == true){
	
			GameObject.Find("CF-FPP").GetComponent<TouchController>().enabled=false;
			Camera.main.GetComponent<AudioSource> ().mute = true;
			Time.timeScale=0;
			GameObject.Find("Score").gameObject.GetComponent<score>().enabled=false;
			GameObject.Find("PictureHit").GetComponent<PictureHit>().enabled=false;
			GameObject.Find("Health").gameObject.GetComponent<health>().enabled=false;
			 GameObject.Find("Time").gameObject.GetComponent<GameTime>().enabled=false;
			
			GUI.Label(sure2, "", suretext2);
			GUI.Box(quiter, "", quitbg);
			
			//Admob Interstitial
			if(interstitialFlag)
			{
				interstitialFlag = false;
				interstitial.showInterstitial();
			}
					int overLevel = Application.loadedLevel;
					if(overLevel >= 2 && overLevel <= 7 && GUI.Button(restart, "", restartBGR)){
					Application.LoadLevel(overLevel);
					ispaused = false;
					// The flag is static and would otherwise keep the game-over screen up after
					// the reload.
					isGameOver = false;
					Time.timeScale=1;
					isrestart = false;
				}
				
				
	
		
				if(GUI.Button(menu, "", menuBGR)){
					Application.LoadLevel("Mainmenu");
					Time.timeScale=1;
					isGameOver = false;
					ismenu=false;
					ispaused=false;
				}
			}
	}
}
