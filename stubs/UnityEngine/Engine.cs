// Stand-in for the Unity engine, not Unity's code: the frame loop, level loading, plain physics,
// time, input, screen and application calls that the scripts in src/ and the host in example/ use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The host's handle on what the engine runs by itself: it registers the level builder,
	// loads a level, runs frames and clicks.
	public static class Engine
	{
		class Routine
		{
			public IEnumerator body;
			public float wait;
		}

		public static Action<int> builder;
		public static int level;
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static int pending = -1;

		// Drops the level's objects and builds level n; statics stay.
		public static void Load(int n)
		{
			objects.Clear();
			started.Clear();
			routines.Clear();
			GUI.drawn.Clear();
			level = n;
			builder(n);
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				Call(behaviour, "Awake");
			}
		}

		// One frame of 1/50 s. A level loads only at its end, so the frame's behaviours stay the same.
		public static void Frame()
		{
			Physics();
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.enabled && started.Add(behaviour))
				{
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.enabled)
				{
					Call(behaviour, "Update");
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				routine.wait -= Time.deltaTime;
				if (routine.wait <= 1e-5f)
				{
					Step(routine);
				}
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.enabled)
				{
					Call(behaviour, "OnGUI");
				}
			}
			GUI.click = null;
			Input.mouseDown = false;
			if (pending >= 0)
			{
				int n = pending;
				pending = -1;
				Load(n);
			}
		}

		// A tap at screen point x, y (origin top left), then one frame.
		public static void Click(float x, float y)
		{
			GUI.click = new Vector3(x, y, 0);
			Input.mouseDown = true;
			Frame();
		}

		internal static void Run(IEnumerator body)
		{
			Step(new Routine { body = body });
		}

		static void Step(Routine routine)
		{
			routines.Remove(routine);
			try
			{
				if (!routine.body.MoveNext())
				{
					return;
				}
			}
			catch (Exception e)
			{
				Report(e);
				return;
			}
			routine.wait = routine.body.Current is WaitForSeconds wait ? wait.seconds : 0;
			routines.Add(routine);
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

		// Callbacks are found by name, private or public; what one throws is printed and play goes on.
		static void Call(MonoBehaviour behaviour, string name, params object[] args)
		{
			MethodInfo method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(behaviour, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		static void Report(Exception e)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}

		// Bodies move by velocity; one that enters a solid box is reflected on the axis it came
		// through, and its scripts get OnCollisionEnter.
		static void Physics()
		{
			foreach (GameObject body in objects)
			{
				Rigidbody rigidbody = body.rigidbody;
				if (rigidbody == null || rigidbody.isKinematic)
				{
					continue;
				}
				Vector3 from = body.transform.position;
				body.transform.position = from + rigidbody.velocity * Time.deltaTime;
				foreach (GameObject solid in objects)
				{
					BoxCollider box = (BoxCollider)solid.GetComponent(typeof(BoxCollider));
					if (box == null || box.Holds(from) || !box.Holds(body.transform.position))
					{
						continue;
					}
					if (Math.Abs(from.x - solid.transform.position.x) >= box.size.x / 2)
					{
						rigidbody.velocity.x = -rigidbody.velocity.x;
					}
					else
					{
						rigidbody.velocity.y = -rigidbody.velocity.y;
					}
					foreach (MonoBehaviour behaviour in body.components.OfType<MonoBehaviour>())
					{
						Call(behaviour, "OnCollisionEnter", new Collision { gameObject = solid });
					}
				}
			}
		}
	}

	public static class Application
	{
		public static string persistentDataPath = Environment.CurrentDirectory;
		public static bool quitting;

		public static void LoadLevel(int index)
		{
			Engine.pending = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			quitting = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime => 0.02f * timeScale;
	}

	public static class Input
	{
		public static readonly HashSet<string> held = new HashSet<string>();
		internal static bool mouseDown;

		public static bool GetButton(string buttonName) => held.Contains(buttonName);

		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
	}

	// A fixed portrait screen.
	public static class Screen
	{
		public static readonly int width = 720, height = 1280;
	}
}
