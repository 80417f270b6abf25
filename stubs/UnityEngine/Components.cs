// Stand-in for the Unity engine, written from this game's calls: cameras, colliders, renderers and
// sound. Nothing is drawn or played; a sound that starts is said as a line.
using System.Linq;

namespace UnityEngine
{
    // One world unit is one screen unit.
    public class Camera : Component
    {
        public static Camera main => Engine.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>
        /// Returns the point unchanged, unlike Unity, which projects it through the camera's view.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    // A box of the given size, centred on its object.
    public class Collider : Component
    {
        public bool enabled = true;
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Holds(Vector3 point)
        {
            Vector3 centre = transform.position;
            return System.Math.Abs(point.x - centre.x) <= size.x / 2 && System.Math.Abs(point.y - centre.y) <= size.y / 2;
        }
    }

    public class BoxCollider : Collider { }

    public class Collider2D : Collider { }

    public static class Physics2D
    {
        public static Collider2D OverlapPoint(Vector3 point) => Engine.objects.Where(o => o.activeSelf)
            .Select(o => o.GetComponent<Collider2D>()).FirstOrDefault(c => c != null && c.enabled && c.Holds(point));
    }

    public class Renderer : Component
    {
        public int sortingOrder;
    }

    public class Sprite : Object
    {
        public Sprite(string name) => this.name = name;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        AudioClip playing;

        public void Play()
        {
            // A second Play of the clip already playing writes nothing and does not restart it,
            // unlike Unity, which restarts playback.
            if (clip != playing) Engine.Output("sound " + clip.name);
            playing = clip;
        }

        public void Stop() => playing = null;
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1);
    }

    public class Text : Component
    {
        string value = "";
        public Color color = new Color(1, 1, 1);
        public int fontSize = 30;

        public string text
        {
            get => value;
            set
            {
                if (value != this.value) Engine.Output("text " + gameObject.name + ": " + value.Replace("\n", "\\n"));
                this.value = value;
            }
        }
    }
}
