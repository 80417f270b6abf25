using UnityEngine;

public class button : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
	}

    public void ButtonPush()
    {
        //計算
        if (TextController5.currentLine == 72)
        {
            // The separate ifs cannot chain, because none of the targets 73, 75, 77, 79, 81 or 86
            // equals a later check value of 76 or 80.
            if (gameObject.name == "ButtonA")
                TextController5.currentLine = 75;
            else if (gameObject.name == "ButtonB")
                TextController5.currentLine = 73;
        }

        //武器製造
        if (TextController5.currentLine == 76)
        {
            if (gameObject.name == "ButtonA")
                TextController5.currentLine = 77;
            else if (gameObject.name == "ButtonB")
                TextController5.currentLine = 79;
        }

        //罪悪感
        if (TextController5.currentLine == 80)
        {
            if (gameObject.name == "ButtonA")
                TextController5.currentLine = 81;
            else if (gameObject.name == "ButtonB")
                TextController5.currentLine = 86;
        }

    }
}
