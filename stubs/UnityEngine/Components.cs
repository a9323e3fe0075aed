// Stand-in for the game engine's built-in components and assets (UnityEngine). They keep the state
// the scripts set and read; nothing is rendered, played or simulated. Not the engine.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	/// <summary>
	/// A blank placeholder: there is no art here.
	/// </summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public class Font : Object
	{
	}

	public class Material : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
	}

	public class Collider : Component
	{
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The first active camera tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				foreach (Object o in FindObjectsOfType(typeof(Camera)))
					if (((Camera)o).tag == "MainCamera")
						return (Camera)o;
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation)
		{
			playing = animation;
			Debug.Log("Animation " + name + " plays " + animation);
			return true;
		}

		public bool IsPlaying(string animation)
		{
			return playing == animation;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			Debug.Log("AudioSource " + name + " plays " + oneShot);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = Color.grey;
		public Rect pixelInset;

		/// <summary>
		/// pixelInset is in pixels from the object's position, which is a fraction of the screen.
		/// </summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = pixelInset;
			r.x += transform.position.x * Screen.width;
			r.y += transform.position.y * Screen.height;
			return r.Contains(new Vector2(screenPosition.x, screenPosition.y));
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	/// <summary>
	/// Physics is the host's: there is no geometry, so a ray hits nothing.
	/// </summary>
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			return false;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static bool fog;
		public static Color fogColor = Color.white;
	}
}
