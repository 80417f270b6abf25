/*
 * Destroys the assigned bgm object in any of four cases, checked every frame: the puzzle in
 * 1st_game is cleared, TextController4.currentLine reaches 10, or the loaded scene is 1st_game_BE
 * or 2nd_game_BE.
 */
using UnityEngine;

public class ObjectDestroyer : MonoBehaviour {
    public GameObject bgm;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        //クリアしたら破棄
        if (puzzle.clear && Application.loadedLevelName == "1st_game")
        {
            Destroy(bgm);
        }

        else if (TextController4.currentLine == 10)
        {
            Destroy(bgm);
        }
        
        //BEなら音楽止める
        if (Application.loadedLevelName == "1st_game_BE")
        {
            Destroy(bgm);
        }

        if (Application.loadedLevelName == "2nd_game_BE")
        {
            Destroy(bgm);
        }

    }
}
