/*
 * Lets the player drag one jigsaw piece and snap it into place. The object's name is parsed as its
 * piece number, and index i - 1 reads its solved position from jigsaw's static array.
 */
using UnityEngine;

public class peace : MonoBehaviour {
    Vector3 screenPoint;
    Vector3 offset;
    int i;
    public Renderer rend;
    public AudioSource se;
    public BoxCollider Collider;

    // Use this for initialization
    void Start() {
        Collider = GetComponent<BoxCollider>();
        se = GetComponent<AudioSource>();
        i = int.Parse(gameObject.name);
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update() {
    }

    void OnMouseDown() {
        screenPoint = Camera.main.WorldToScreenPoint(transform.position);
        //偏差記録
        offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }

    void OnMouseDrag() {
        //マウスの現在位置
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        //位置決定
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        if (gameObject.transform.position != jigsaw.peaces_position[i - 1])
            transform.position = curPosition;


    }

    void OnMouseUp() {
        //ピースが近ければ置く
        if (Vector3.Distance(jigsaw.peaces_position[i - 1], gameObject.transform.position) < 0.5)
        {
            gameObject.transform.position = jigsaw.peaces_position[i - 1];
            //レイヤーが変わって無ければ
            if (rend.sortingOrder != -1)
            {
                rend.sortingOrder = -1;
                //カチッ
                se.Play();
                //クリックを無効に
                Collider.enabled = false;
            }
        }
    }
}
