/*
 * Runs a 3x3 sliding-tile puzzle. Start shuffles the tiles until Judge accepts the layout as
 * solvable. Update moves a clicked tile into the blank next to it and checks whether the board is
 * in solved order. The board array holds tile objects by grid slot, and board_number holds each
 * slot's tile number, with 8 as the blank. Every move swaps both arrays at the same indices so
 * they stay paired, and initPosition then places the tiles by slot. When the puzzle is solved,
 * progress goes to PlayerPrefs and moveScene loads the next scene two seconds later.
 */
using UnityEngine;

public class puzzle : MonoBehaviour {
    
	public GameObject[] board = new GameObject[9];
	/// <summary>
	/// Tiles in solved order. The L key copies them back and sets board_number[i] to i, so
	/// board_backup[i] is taken as tile number i.
	/// </summary>
	public GameObject[] board_backup = new GameObject[9];
	public int[] board_number = new int[9];
	/// <summary>
	/// Scratch copy that Judge sorts, so board_number itself stays unchanged.
	/// </summary>
	public int[] board_number_cp = new int[9];

	/// <summary>
	/// Static, so other objects can read whether the puzzle is solved.
	/// </summary>
	public static bool clear;
	public bool DontDestroyEnabled = true;
	/// <summary>
	/// Set by the L shortcut so that a skipped puzzle is not recorded as cleared in PlayerPrefs.
	/// </summary>
	bool skipped;
	int test;

	// Use this for initialization
	void Start () {
		skipped = false;

		PlayerPrefs.SetString ("LastSave", Application.loadedLevelName);

		clear = false;

		test = 1;
		
		for (int i = 0; i < 9; i++) {
			board_number [i] = i;
			board_number_cp [i] = i;
		}

		// Shuffles with paired swaps on both arrays and retries until Judge reports a layout that
		// can be reached from the solved one.
		do {
			int numb;

			for (int a = 0; a < 10; a++) {
				for (int i = 0; i < 9; i++) {
					numb = Random.Range (0, 8);

					GameObject go = board [i];
					board [i] = board [numb];
					board [numb] = go;

					int num = board_number [i];
					board_number [i] = board_number [numb];
					board_number [numb] = num;
				}
			}
		} while(!Judge ());


		initPosition ();
	}

	/// <summary>
	/// Solvability test. per counts the swaps needed to sort the numbers, and pos is the blank's
	/// row-plus-column distance from slot 8; the layout passes when both have the same parity.
	/// Example: a solved board with 7 and 8 exchanged gives per 1 and pos 1, so it returns true.
	/// </summary>
	bool Judge()
	{
		for (int i = 0; i < 9; i++) {
			board_number_cp [i] = board_number [i];
		}

		int per = 0;

		int pos = 0;

		for (int i = 0; i < 9; i++) {
			if (board_number_cp [i] != i) {
				for (int j = 0; j < 9; j++) {
					// After this swap cp[i] equals i, so later j values no longer match and each
					// out-of-place i costs exactly one swap.
					if (board_number_cp [j] == i) {
						int num = board_number_cp [j];
						board_number_cp [j] = board_number_cp [i];
						board_number_cp [i] = num;
					}
				}
				Debug.Log (board_number_cp[0] + " "+
					board_number_cp[1] + " " + board_number_cp[2] + " " +
					board_number_cp[3] + " " + board_number_cp[4] + " " +
					board_number_cp[5] + " " + board_number_cp[6] + " " +
					board_number_cp[7] + " " + board_number_cp[8]);
				per++;
			}
		}

		// Slot 0 is two rows and two columns from slot 8, giving 4; each step toward slot 8 lowers
		// the distance by one.
		if (board_number [0] == 8)
			pos = 4;
		else if (board_number [1] == 8 || board_number [3] == 8)
			pos = 3;
		else if (board_number [2] == 8 || board_number [4] == 8 || board_number [6] == 8)
			pos = 2;
		else if (board_number [5] == 8 || board_number [7] == 8)
			pos = 1;
		else if (board_number [8] == 8)
			pos = 0;

		Debug.Log (per % 2 == pos % 2);

		if (per % 2 == pos % 2)
			return true;
		else
			return false;
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.mousePosition);

			Collider2D col = Physics2D.OverlapPoint (wp);

			
			if (col) {
				GameObject go = col.transform.gameObject;

				// getPosition returns -1 for an object that is not on a grid point, and
				// moveCheck(-1) also returns -1, so such clicks do nothing.
				if (moveCheck (getPosition (go)) != -1) {
					GameObject obj = board [getPosition (go)];
					board [getPosition (go)] = board [moveCheck (getPosition (go))];
					board [moveCheck (getPosition (go))] = obj;


					int num = board_number [getPosition (go)];
					board_number [getPosition (go)] = board_number [moveCheck (getPosition (go))];
					board_number [moveCheck (getPosition (go))] = num;

					// Redraws from the swapped array, which moves the clicked tile into the
					// blank's slot and the blank into the tile's old slot.
					initPosition ();
				}
			}
		}

		if (Input.GetKey (KeyCode.L))
		{
			skipped = true;

			for (int i = 0; i < 9; i++)
			{
				board [i] = board_backup [i];
				board_number [i] = i; 
			}

				initPosition ();
		}

		// Breaks at the first slot that is out of order; reaching i == 8 means all nine slots
		// match.
		for (int i = 0; i < 9; i++) {
			if (board_number [i] != i)
				break;
			else if (i == 8) {
				if (!skipped && Application.loadedLevelName == "1st_game")
					PlayerPrefs.SetInt ("1st_clear", 1);
				else if (!skipped && Application.loadedLevelName == "2nd_game")
					PlayerPrefs.SetInt ("2nd_clear", 1);

				clear = true;

				Invoke ("moveScene", 2);
			}
		}
	}

	/// <summary>
	/// Sets Continue to 0 and loads the scene paired with the current game scene; any other scene
	/// name loads nothing.
	/// </summary>
	void moveScene()
	{
		PlayerPrefs.SetInt ("Continue", 0);

		if (Application.loadedLevelName == "1st_game")
			Application.LoadLevel ("1st_ep");
		else if (Application.loadedLevelName == "2nd_game")
			Application.LoadLevel ("2nd_ep");
	}

	void initPosition()
	{
		board [0].transform.position = new Vector3 (-3, 3, 0);
		board [1].transform.position = new Vector3 (0, 3, 0);
		board [2].transform.position = new Vector3 (3, 3, 0);
		board [3].transform.position = new Vector3 (-3, 0, 0);
		board [4].transform.position = new Vector3 (0, 0, 0);
		board [5].transform.position = new Vector3 (3, 0, 0);
		board [6].transform.position = new Vector3 (-3, -3, 0);
		board [7].transform.position = new Vector3 (0, -3, 0);
		board [8].transform.position = new Vector3 (3, -3, 0);
	}

	/// <summary>
	/// Returns the neighbouring slot (up, down, left or right in the row-major grid) that holds the
	/// blank, or -1 if none does.
	/// </summary>
	int moveCheck(int pos)
	{
		if (pos == 0) {
			if (board_number [1] == 8)
				return 1;
			else if (board_number [3] == 8)
				return 3;
			else
				return -1;
		} else if (pos == 1) {
			if (board_number [0] == 8)
				return 0;
			else if (board_number [2] == 8)
				return 2;
			else if (board_number [4] == 8)
				return 4;
			else
				return -1;
		} else if (pos == 2) {
			if (board_number [1] == 8)
				return 1;
			else if (board_number [5] == 8)
				return 5;
			else
				return -1;
		} else if (pos == 3) {
			if (board_number [0] == 8)
				return 0;
			else if (board_number [6] == 8)
				return 6;
			else if (board_number [4] == 8)
				return 4;
			else
				return -1;
		} else if (pos == 4) {
			if (board_number [1] == 8)
				return 1;
			else if (board_number [3] == 8)
				return 3;
			else if (board_number [5] == 8)
				return 5;
			else if (board_number [7] == 8)
				return 7;
			else
				return -1;
		} else if (pos == 5) {
			if (board_number [2] == 8)
				return 2;
			else if (board_number [4] == 8)
				return 4;
			else if (board_number [8] == 8)
				return 8;
			else
				return -1;
		} else if (pos == 6) {
			if (board_number [3] == 8)
				return 3;
			else if (board_number [7] == 8)
				return 7;
			else
				return -1;
		} else if (pos == 7) {
			if (board_number [4] == 8)
				return 4;
			else if (board_number [6] == 8)
				return 6;
			else if (board_number [8] == 8)
				return 8;
			else
				return -1;
		} else if (pos == 8) {
			if (board_number [5] == 8)
				return 5;
			else if (board_number [7] == 8)
				return 7;
			else
				return -1;
		} else
			return -1;
	}

	/// <summary>
	/// Maps the exact coordinates set by initPosition back to slot indexes 0-8, row-major from the
	/// top left; any other position returns -1.
	/// </summary>
	int getPosition(GameObject obj)
	{
		if (obj.transform.position.x == -3 && obj.transform.position.y == 3)
			return 0;
		else if (obj.transform.position.x == 0 && obj.transform.position.y == 3)
			return 1;
		else if (obj.transform.position.x == 3 && obj.transform.position.y == 3)
			return 2;
		else if (obj.transform.position.x == -3 && obj.transform.position.y == 0)
			return 3;
		else if (obj.transform.position.x == 0 && obj.transform.position.y == 0)
			return 4;
		else if (obj.transform.position.x == 3 && obj.transform.position.y == 0)
			return 5;
		else if (obj.transform.position.x == -3 && obj.transform.position.y == -3)
			return 6;
		else if (obj.transform.position.x == 0 && obj.transform.position.y == -3)
			return 7;
		else if (obj.transform.position.x == 3 && obj.transform.position.y == -3)
			return 8;
		else
			return -1;
	}
}
