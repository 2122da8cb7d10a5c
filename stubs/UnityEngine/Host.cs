// Stand-in for the Unity engine (not Unity's code): the host side that Unity's player would be.
// It holds the scene, loads it (Awake), steps frames of simulated time (Start, Update, Invoke,
// coroutines) and feeds the player's input one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation { public MonoBehaviour target; public string method; public double at; }
		internal class InputFrame { public bool mouseDown; public Vector3 mouse; public TouchPhase? touch; public KeyCode? keyUp; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Invocation> invokes = new List<Invocation>();
		static readonly Queue<InputFrame> input = new Queue<InputFrame>();
		internal static InputFrame current = new InputFrame();
		internal static long frame;
		internal static double time;

		/// <summary>Seconds of simulated time in one frame.</summary>
		public static float deltaTime = 0.02f;
		/// <summary>While true, added components are not awoken; EndLoad awakes them as a scene load does.</summary>
		public static bool loading;

		/// <summary>Empties the scene, the clock, the input and what Application recorded, and rereads PlayerPrefs.</summary>
		public static void Reset()
		{
			objects.Clear();
			behaviours.Clear();
			invokes.Clear();
			input.Clear();
			current = new InputFrame();
			frame = 0;
			time = 0;
			loading = false;
			Application.Clear();
			PlayerPrefs.Load();
		}

		public static void BeginLoad() { loading = true; }

		public static void EndLoad()
		{
			loading = false;
			foreach (MonoBehaviour b in behaviours.ToList())
				if (b.gameObject.activeInHierarchy) b.OnActivated();
		}

		public static IEnumerable<GameObject> Objects { get { return objects; } }

		/// <summary>A tap at a screen point: pressed on the next frame, released on the one after.</summary>
		public static void Tap(float x, float y)
		{
			Vector3 p = new Vector3(x, y, 0);
			input.Enqueue(new InputFrame { mouseDown = true, mouse = p, touch = TouchPhase.Began });
			input.Enqueue(new InputFrame { mouse = p, touch = TouchPhase.Ended });
		}

		public static void KeyUp(KeyCode key)
		{
			input.Enqueue(new InputFrame { mouse = current.mouse, keyUp = key });
		}

		/// <summary>Steps frames for the given simulated seconds, and at least until the queued input is fed.</summary>
		public static void Run(float seconds)
		{
			long frames = (long)Math.Round(seconds / deltaTime);
			for (long i = 0; i < frames || input.Count > 0; i++) Step();
		}

		public static void Step()
		{
			frame++;
			time += deltaTime;
			current = input.Count > 0 ? input.Dequeue() : new InputFrame { mouse = current.mouse };

			foreach (MonoBehaviour b in behaviours.ToList())
			{
				if (b.awoken && !b.started && Running(b))
				{
					b.started = true;
					b.CallMessage("Start");
				}
			}
			foreach (MonoBehaviour b in behaviours.ToList())
				if (b.started && Running(b)) b.CallMessage("Update");

			foreach (Invocation inv in invokes.Where(i => i.at <= time + 1e-6).OrderBy(i => i.at).ToList())
			{
				invokes.Remove(inv);
				inv.target.CallMessage(inv.method);
			}

			foreach (MonoBehaviour b in behaviours.ToList())
				foreach (Coroutine c in b.coroutines.ToList())
					if (!c.done && Ready(c)) Advance(b, c);
		}

		static bool Running(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		static bool Ready(Coroutine c)
		{
			if (c.waitingOn is WWW) return ((WWW)c.waitingOn).isDone;
			if (c.waitingOn is Coroutine) return ((Coroutine)c.waitingOn).done;
			if (c.frame >= frame) return false;
			return c.waitingOn == null || time + 1e-6 >= c.resumeAt;
		}

		/// <summary>Runs a coroutine to its next yield, entering nested routines.</summary>
		internal static void Advance(MonoBehaviour owner, Coroutine c)
		{
			while (!c.done)
			{
				IEnumerator top = c.stack.Peek();
				if (!top.MoveNext())
				{
					c.stack.Pop();
					if (c.stack.Count == 0)
					{
						c.done = true;
						owner.coroutines.Remove(c);
					}
					continue;
				}
				object yielded = top.Current;
				if (yielded is IEnumerator)
				{
					c.stack.Push((IEnumerator)yielded);
					continue;
				}
				c.waitingOn = yielded;
				c.frame = frame;
				if (yielded is WaitForSeconds) c.resumeAt = time + ((WaitForSeconds)yielded).seconds;
				return;
			}
		}
	}
}
