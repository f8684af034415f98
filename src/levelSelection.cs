using UnityEngine;

public class levelSelection : MonoBehaviour {

		public static int levelCounter;
		int valueOfPalyerPrefSavedLevels;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

					// Runs every frame, so the level number is rewritten each frame while no enemy
					// remains. Unlisted scenes save nothing.
					if (GameObject.FindGameObjectsWithTag ("Enemy").Length == 0) {
					
								if (Application.loadedLevelName == "levelOneDeer") {

										score.compe=true;
										// Holds the last cleared level, so clearing level 2 after
										// level 5 saves 2.
										PlayerPrefs.SetInt ("levelSelectionValue", 1);
								}
								if (Application.loadedLevelName == "levelTwoDeer") {

										score.compe=true;
										PlayerPrefs.SetInt ("levelSelectionValue", 2);
								}
								if (Application.loadedLevelName == "levelThreeDeer") {

										score.compe=true;
										PlayerPrefs.SetInt ("levelSelectionValue", 3);
								}

								if (Application.loadedLevelName == "levelFourDeer") {

										score.compe=true;
										PlayerPrefs.SetInt ("levelSelectionValue", 4);
								}
								if (Application.loadedLevelName == "levelFiveDeer") {

										score.compe=true;
										PlayerPrefs.SetInt ("levelSelectionValue", 5);
								}
								if (Application.loadedLevelName == "levelSixDeer") {

										score.compe=true;
										PlayerPrefs.SetInt ("levelSelectionValue", 6);
								}


					}

		

		// Needs time strictly below zero and an enemy left.
		if (GameTime.ttime < 0 && (GameObject.FindGameObjectsWithTag ("Enemy").Length) != 0) {



						PauseGame.isGameOver = true;



				}
				valueOfPalyerPrefSavedLevels = PlayerPrefs.GetInt ("levelSelectionValue");
	}
}
