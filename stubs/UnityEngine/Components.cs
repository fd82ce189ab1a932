// Stand-in for the Unity engine: the camera and the components that show, sound or animate; they
// keep their state and print what a player would see or hear.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The first enabled Camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
				{
					Camera camera = go.GetComponent<Camera>();
					if (camera != null && camera.enabled && go.active && go.tag == "MainCamera")
						return camera;
				}
				return null;
			}
		}

		/// <summary>Screen units are world units: the ray starts at the camera's z and points along +z.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Clone(GameObject owner)
		{
			Renderer copy = (Renderer) base.Clone(owner);
			copy.material = (Material) material.CloneObject();
			return copy;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;

		public void SetColor(string propertyName, Color value)
		{
			if (propertyName == "_Color")
				color = value;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { Debug.Log("audio: " + clip.name); }
		public void Stop() { Debug.Log("audio: stop"); }
	}

	public class Animation : Component
	{
		public void Play(string animation) { Debug.Log("animation: " + animation); }
	}
}
