// Stand-in for the Unity engine (not Unity's code): camera, 2D hit test, animation and sound
// components. Nothing is drawn or heard; each keeps the state the scripts read back.
using System.Linq;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public class Camera : Behaviour
	{
		/// <summary>The enabled camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault(o => o.GetComponent<Camera>() != null);
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		// Screen and world coincide 1:1 in the stand-in.
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
		public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position, direction = Vector3.forward }; }
	}

	/// <summary>A box collider centred on its object's position.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Contains(Vector2 p)
		{
			Vector3 c = transform.position;
			return System.Math.Abs(p.x - c.x) <= size.x / 2 && System.Math.Abs(p.y - c.y) <= size.y / 2;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics2D
	{
		/// <summary>Hits the smallest enabled collider of an active object whose box holds the point.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			Collider2D hit = Host.objects.Where(go => go.activeInHierarchy)
				.SelectMany(go => go.components.OfType<Collider2D>())
				.Where(c => c.enabled && c.Contains(origin))
				.OrderBy(c => c.size.x * c.size.y).FirstOrDefault();
			return new RaycastHit2D { collider = hit };
		}
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
		public float normalizedTime;
	}

	/// <summary>Plays one state at a time; normalizedTime grows by 1 per simulated second.</summary>
	public class Animator : Behaviour
	{
		int state;
		double startTime;
		float startOffset;

		public static int StringToHash(string name)
		{
			unchecked
			{
				int hash = (int)2166136261;
				foreach (char ch in name) hash = (hash ^ ch) * 16777619;
				return hash;
			}
		}

		public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f)
		{
			state = stateNameHash;
			startTime = Host.time;
			startOffset = normalizedTime;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { nameHash = state, normalizedTime = startOffset + (float)(Host.time - startTime) };
		}

		internal override void OnActivated()
		{
			startTime = Host.time;
			startOffset = 0;
		}
	}

	public class Animation : Behaviour
	{
		public bool Play() { return true; }
		public bool Play(string animation) { return true; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
