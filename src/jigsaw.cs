/*
 * Runs a 176-piece jigsaw. Start finds pieces named "1" to "176", stores each piece's starting
 * spot as its solved position in static arrays, and scatters the pieces at random. peace reads
 * those arrays to snap pieces into place, and Update checks every frame whether every piece sits
 * on its spot. Shuffle and Side move only the pieces that are not yet placed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class jigsaw : MonoBehaviour {
    bool skipped;
    public static GameObject[] peaces = new GameObject[176];
    public static Vector3[] peaces_position = new Vector3[176];
    public static bool clear = false;


    // Use this for initialization
    void Start () 
	{
        skipped = false;
        clear = false;
		// GameObject.Find returns null for a missing or inactive object, so all 176 pieces must
		// exist and be active, or reading the position throws.
		for(int i=1; i<177; ++i){
            //名前から参照して取得
            peaces[i - 1] = GameObject.Find(i.ToString());
            //ピースがあるべき場所を記録
            peaces_position[i - 1] = peaces[i - 1].transform.position;
            //場所の値を乱数で設定
            Vector3 vec = new Vector3(Random.Range(-6.0F, 6.0F), Random.Range(-4.0F, 4.0F), 0);
            //ピースを置く
            peaces[i - 1].transform.position = vec;
		}
	}

    // Update is called once per frame
    void Update()
    {
        // Holding L snaps every piece home and marks the run as skipped, which still completes the
        // puzzle but does not save the clear flag.
        if (Input.GetKey(KeyCode.L) == true)
        {
            skipped = true;
            for (int i = 0; i < 176; ++i)
            {
                peaces[i].transform.position = peaces_position[i];
            }
        }
        // Stops at the first misplaced piece, so reaching index 175 means all 176 pieces matched.
        for (int i = 0; i < 176; ++i)
        {
            if (peaces[i].transform.position != peaces_position[i])
            {
                break;
            }
            else if (i == 175)
            {
                if(skipped == false)
                    PlayerPrefs.SetInt("4th_clear", 1);
                clear = true;
                Invoke("moveScene", 2f);
            }
        }
    }

    //迷ったピースたちをシャッフル
    public static void Shuffle()
    {
        for (int i = 0; i < 176; ++i)
        {
            //正しい場所にあったらスルー
            if (peaces[i].transform.position == peaces_position[i])
                continue;
            Vector3 vec = new Vector3(Random.Range(-6.0F, 6.0F), Random.Range(-4.0F, 4.0F), 0);
            peaces[i].transform.position = vec;
        }
    }

    //迷ったピースたちを側面に退避
    public static void Side()
    {
        Vector3 vec;

        //場所の値を設定
        for (int i = 0; i < 176; ++i)
        {
            //正しい場所にあったらスルー
            if (peaces[i].transform.position == peaces_position[i])
                continue;
            // The integer Random.Range excludes its maximum, so this gives 1 or 2 and sends about
            // half the pieces to the left strip and the rest to the right.
            if (Random.Range(1, 3) % 2 == 0)
            {
                vec = new Vector3(Random.Range(-8.2F, -7.4F), Random.Range(-4.0F, 4.0F), 0);

            }
            else
            {
                vec = new Vector3(Random.Range(7.4F, 8.2F), Random.Range(-2.0F, 4.0F), 0);
            }
            peaces[i].transform.position = vec;
        }
    }

    //次のシーンに移る
    void moveScene()
    {
        Application.LoadLevel("4th_ep");
    }
}
