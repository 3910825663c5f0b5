// Stand-ins for Unity's plain components and assets (UnityEngine): Rigidbody, MeshFilter, Mesh,
// Renderer, MeshRenderer, Material, AudioClip, AudioSource. They only hold their values.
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

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}
}
