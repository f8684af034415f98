/*
 * Checks each frame whether the current level has ended. When no object tagged Enemy remains, it
 * sets score.compe and raises the saved levelSelectionValue to this level's number without ever
 * lowering it. When GameTime.ttime drops below zero with enemies left, it sets
 * PauseGame.isGameOver.
 */
using System;
using UnityEngine;

public class levelSelection : MonoBehaviour {

		public static int levelCounter;
		int valueOfPlayerPrefSavedLevels;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

					// This check runs every frame, so the writes below repeat on each frame while
					// the level stays cleared.
					if (GameObject.FindGameObjectsWithTag ("Enemy").Length == 0) {
					
								if (Application.loadedLevelName == "levelOneDeer") {

										score.compe=true;
										// Math.Max keeps the highest level reached. Replaying
										// level one with 4 saved gives Max(1, 4) = 4, and a
										// missing key reads as 0, which gives 1.
										PlayerPrefs.SetInt ("levelSelectionValue", Math.Max (1, PlayerPrefs.GetInt ("levelSelectionValue")));
								}
								if (Application.loadedLevelName == "levelTwoDeer") {

										score.compe=true;
										PlayerPrefs.SetInt ("levelSelectionValue", Math.Max (2, PlayerPrefs.GetInt ("levelSelectionValue")));
								}
								if (Application.loadedLevelName == "levelThreeDeer") {

										score.compe=true;
										PlayerPrefs.SetInt ("levelSelectionValue", Math.Max (3, PlayerPrefs.GetInt ("levelSelectionValue")));
								}

								if (Application.loadedLevelName == "levelFourDeer") {

										score.compe=true;
										PlayerPrefs.SetInt ("levelSelectionValue", Math.Max (4, PlayerPrefs.GetInt ("levelSelectionValue")));
								}
								if (Application.loadedLevelName == "levelFiveDeer") {

										score.compe=true;
										PlayerPrefs.SetInt ("levelSelectionValue", Math.Max (5, PlayerPrefs.GetInt ("levelSelectionValue")));
								}
								if (Application.loadedLevelName == "levelSixDeer") {

										score.compe=true;
										PlayerPrefs.SetInt ("levelSelectionValue", Math.Max (6, PlayerPrefs.GetInt ("levelSelectionValue")));
								}


					}

		

		// A cleared level skips this branch, so time running out after the last enemy is gone does
		// not end the game.
		if (GameTime.ttime < 0 && (GameObject.FindGameObjectsWithTag ("Enemy").Length) != 0) {



						PauseGame.isGameOver = true;



				}
				valueOfPlayerPrefSavedLevels = PlayerPrefs.GetInt ("levelSelectionValue");
	}
}
