using UnityEngine;

public class AsideButton : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    // Hides this button for the rest of the scene once jigsaw.clear is set; nothing here shows
	    // it again.
	    if(jigsaw.clear){
	        gameObject.SetActive(false);
	    }
	}
	
	public void ButtonPush(){
	    jigsaw.Side();
	}
}
