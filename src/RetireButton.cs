/*
 * Hides the button once the puzzle is cleared in 1st_game or 2nd_game, or the jigsaw in 4th_game.
 * When pressed, it loads the current scene's name with _BE appended.
 */
using UnityEngine;

public class RetireButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	    if(puzzle.clear){
            if(Application.loadedLevelName == "2nd_game" || Application.loadedLevelName == "1st_game"){
                gameObject.SetActive(false);
            }
	    }

	    if(jigsaw.clear){
            if(Application.loadedLevelName == "4th_game"){
                gameObject.SetActive(false);
            }
        }
	}

    public void ButtonPush(){
        // For example, from 2nd_game this loads 2nd_game_BE.
        Application.LoadLevel(Application.loadedLevelName + "_BE");
    }
}
