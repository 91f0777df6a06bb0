// Headless stand-in of the Unity engine (Unity 4 API): the engine components and assets that the game uses.
// Nothing is drawn or played: each keeps the state that the game sets, for the host to show.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public TextAnchor anchor;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size;
    }

    public class AudioClip : Object { }

    // A blank clip has no length: a sound that is played is over by the next frame.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        internal int playedFrame = -1;
        public bool isPlaying { get { return playedFrame == Engine.FrameCount; } }
        public void Play() { playedFrame = Engine.FrameCount; }
        public void Stop() { playedFrame = -1; }
    }

    public class Camera : Behaviour
    {
        public static Camera main { get { return Engine.MainCamera(); } }
        public static Camera[] allCameras { get { return new Camera[] { main }; } }
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
    }

    public enum TextureFormat { DXT1 }

    // An asset bundle downloaded through WWW: it holds the placeholder of each object asked of it.
    public class AssetBundle : Object
    {
        public Object Load(string name) { return Engine.Prefab(name); }
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public class Sprite : Object
    {
        public Texture texture;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, name = texture == null ? "" : texture.name };
        }
    }
}
