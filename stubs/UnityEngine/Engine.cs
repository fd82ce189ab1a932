// Stand-in for the Unity engine: the player loop. The host registers scene builders, loads a level
// and runs frames; this does what the Unity player does between them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine { public IEnumerator body; public int frame; public double due; public bool stopped; }
		internal class Repeat { public string method; public double due; public float rate; }

		public const float FrameTime = 0.02f;

		/// <summary>The scene builders by level name, as Application.LoadLevel finds them.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<GameObject> sceneObjects = new List<GameObject>();
		static readonly Dictionary<GameObject, double> doomed = new Dictionary<GameObject, double>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static bool loading;
		static int frame;
		static GameObject pressed;
		internal static string nextLevel;

		/// <summary>Every object of the loaded scene, prefabs left out.</summary>
		public static IReadOnlyList<GameObject> objects { get { return sceneObjects; } }

		internal static void Register(GameObject go)
		{
			go.inScene = true;
			sceneObjects.Add(go);
		}

		/// <summary>Keeps an object and its children out of the scene, to be copied by Instantiate.</summary>
		public static void Prefab(GameObject root)
		{
			root.inScene = false;
			sceneObjects.Remove(root);
			foreach (Transform child in root.transform.children)
				Prefab(child.gameObject);
		}

		/// <summary>Destroys every object of the scene, builds the level and wakes its active objects.</summary>
		public static void Load(string level)
		{
			foreach (GameObject go in sceneObjects)
			{
				go.destroyed = true;
				StopCoroutines(go);
			}
			sceneObjects.Clear();
			doomed.Clear();
			pressed = null;
			nextLevel = null;
			loading = true;
			scenes[level]();
			loading = false;
			foreach (GameObject go in sceneObjects.ToArray())
				if (go.transform.parent == null)
					Awaken(go);
		}

		/// <summary>
		/// One frame of 0.02 s: input, physics, OnMouseUp, Start and Update, coroutines, repeating
		/// invokes, then the destroys and level load that are due.
		/// </summary>
		public static void Frame()
		{
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.now += Time.deltaTime;
			Input.NextFrame();
			if (Input.GetMouseButtonDown(0))
			{
				RaycastHit hit;
				Camera camera = Camera.main;
				pressed = camera != null && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit) ? hit.transform.gameObject : null;
			}
			GameObject[] live = sceneObjects.ToArray();
			Physics.Step(live);
			if (Input.released && pressed != null)
			{
				Send(pressed, "OnMouseUp", null);
				pressed = null;
			}
			foreach (GameObject go in live)
				foreach (MonoBehaviour behaviour in Behaviours(go))
					if (go.active && behaviour.enabled && !behaviour.started)
					{
						behaviour.started = true;
						Call(behaviour, "Start", null);
					}
			foreach (GameObject go in live)
				foreach (MonoBehaviour behaviour in Behaviours(go))
					if (go.active && behaviour.enabled && behaviour.started)
						Call(behaviour, "Update", null);
			foreach (GameObject go in live)
				foreach (MonoBehaviour behaviour in Behaviours(go))
					foreach (Routine routine in behaviour.routines.ToArray())
						if (!routine.stopped && frame > routine.frame && Time.now >= routine.due - 1e-6)
						{
							behaviour.routines.Remove(routine);
							Resume(behaviour, routine);
						}
			foreach (GameObject go in live)
				foreach (MonoBehaviour behaviour in Behaviours(go))
					foreach (Repeat repeat in behaviour.repeats.ToArray())
						if (go.active && Time.now >= repeat.due - 1e-6)
						{
							repeat.due += repeat.rate;
							Call(behaviour, repeat.method, null);
						}
			foreach (KeyValuePair<GameObject, double> entry in doomed.ToArray())
				if (entry.Value <= Time.now + 1e-6)
				{
					doomed.Remove(entry.Key);
					Remove(entry.Key);
				}
			sceneObjects.RemoveAll(go => go.destroyed);
			if (nextLevel != null)
				Load(nextLevel);
		}

		static MonoBehaviour[] Behaviours(GameObject go)
		{
			return go.components.OfType<MonoBehaviour>().ToArray();
		}

		/// <summary>Awake for each behaviour of an active object, and its children, that has not had it.</summary>
		internal static void Awaken(GameObject go)
		{
			if (loading || !go.inScene || !go.active)
				return;
			foreach (MonoBehaviour behaviour in Behaviours(go))
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake", null);
				}
			foreach (Transform child in go.transform.children.ToArray())
				Awaken(child.gameObject);
		}

		internal static void StopCoroutines(GameObject go)
		{
			foreach (MonoBehaviour behaviour in Behaviours(go))
			{
				foreach (Routine routine in behaviour.routines)
					routine.stopped = true;
				behaviour.routines.Clear();
			}
			foreach (Transform child in go.transform.children)
				StopCoroutines(child.gameObject);
		}

		/// <summary>Runs a coroutine up to its next yield and keeps it if it goes on.</summary>
		internal static void Resume(MonoBehaviour behaviour, Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext() || !behaviour.gameObject.active)
					return;
			}
			catch (Exception e)
			{
				Report(behaviour, e);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frame;
			routine.due = wait == null ? 0 : Time.now + wait.seconds;
			behaviour.routines.Add(routine);
		}

		/// <summary>Calls every behaviour of an active object that has the method; false when none has it.</summary>
		internal static bool Send(GameObject go, string method, object argument)
		{
			bool received = false;
			if (go.active)
				foreach (MonoBehaviour behaviour in Behaviours(go))
					received |= Call(behaviour, method, argument);
			return received;
		}

		/// <summary>Calls the method by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
		static bool Call(MonoBehaviour behaviour, string name, object argument)
		{
			int count = argument == null ? 0 : 1;
			(Type, string, int) key = (behaviour.GetType(), name, count);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
				methods[key] = method = behaviour.GetType()
					.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count);
			if (method == null)
				return false;
			try
			{
				IEnumerator routine = method.Invoke(behaviour, argument == null ? null : new[] { argument }) as IEnumerator;
				if (routine != null)
					behaviour.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Report(behaviour, e.InnerException);
			}
			return true;
		}

		static void Report(MonoBehaviour behaviour, Exception e)
		{
			Debug.Log(e.GetType().Name + " in " + behaviour.GetType().Name + " on " + behaviour.name + ": " + e.Message);
		}

		/// <summary>Destroys the object t scaled seconds from now, at the end of that frame; the earliest request wins.</summary>
		internal static void Destroy(GameObject go, float t)
		{
			double due = Time.now + t;
			double earlier;
			if (!doomed.TryGetValue(go, out earlier) || due < earlier)
				doomed[go] = due;
		}

		static void Remove(GameObject go)
		{
			StopCoroutines(go);
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Transform child in go.transform.children)
				MarkDestroyed(child.gameObject);
		}
	}
}
