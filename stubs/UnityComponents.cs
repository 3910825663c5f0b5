// Stand-ins for Unity's plain components and assets (UnityEngine): Rigidbody, MeshFilter, Mesh,
// Renderer, MeshRenderer, Material, AudioClip, AudioSource. They only hold their values; a sound
// that does not loop stops playing when its clip's length (0 for a silent clip) has passed.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		// No physics runs here, so a body has nothing to stop.
		public void Sleep() { }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh();
	}

	public class Material : Object { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		bool _playing;
		float _start;

		public bool isPlaying { get { return _playing && clip != null && (loop || Time.time - _start < clip.length); } }

		public void Play() { _playing = true; _start = Time.time; }

		public void Stop() { _playing = false; }
	}
}
