using UnityEngine;

public class shufflebutton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Hides the button once jigsaw reports the puzzle is cleared.
		if (jigsaw.clear)
			gameObject.SetActive (false);
	}

	public void ButtonPush()
	{
		jigsaw.Shuffle ();
	}

}
