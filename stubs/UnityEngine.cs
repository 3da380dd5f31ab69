// A plain stand-in for the Unity engine, which no registry serves: the members that the scripts call and,
// in Engine, the least of the engine's part that lets them run. No physics, rendering or hierarchy:
// collisions, triggers and leaving the screen are reported with SendMessage.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Engine
{
	public static readonly List<GameObject> objects = new List<GameObject>();

	// One step: Start once before a component's first update, then FixedUpdate and Update.
	public static void Step()
	{
		Call("FixedUpdate");
		Call("Update");
		Input.before = new HashSet<KeyCode>(Input.down);
		Time.time += Time.fixedDeltaTime;
	}

	static void Call(string method)
	{
		foreach (GameObject go in objects.ToArray())
			foreach (Component c in go.components.ToArray())
				if (objects.Contains(go))
				{
					if (!c.started)
					{
						c.started = true;
						c.Send("Start", null);
					}
					c.Send(method, null);
				}
	}
} //Engine

public class Object
{
	public string name;

	public static void Destroy(Object obj)
	{
		// Removes at once and takes only a GameObject, unlike Unity, which destroys at the end of
		// the frame and also accepts a component.
		GameObject go = (GameObject)obj;
		if (Engine.objects.Remove(go))
			foreach (Component c in go.components) c.Send("OnDestroy", null);
	}

	// Copies the object with its components' values; the copies wake, and start on their next step.
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
	{
		GameObject source = (GameObject)original;
		GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
		copy.transform.position = position;
		foreach (Component c in source.components)
		{
			Component clone = (Component)c.MemberwiseClone();
			clone.started = false;
			copy.Add(clone);
		}
		return copy;
	}
} //Object

public class GameObject : Object
{
	public string tag = "Untagged";
	public readonly Transform transform = new Transform();
	internal readonly List<Component> components = new List<Component>();

	public GameObject(string name)
	{
		this.name = name;
		Engine.objects.Add(this);
	}

	public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

	internal Component Add(Component c)
	{
		c.gameObject = this;
		components.Add(c);
		c.Send("Awake", null);
		return c;
	}

	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

	// Calls the method of that name on each component, as the engine reports what happened to it.
	public void SendMessage(string methodName, object value = null)
	{
		foreach (Component c in components.ToArray()) c.Send(methodName, value);
	}

	public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.tag == tag);
} //GameObject

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	internal bool started;

	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

	public Component GetComponent(System.Type type) => gameObject.components.Find(type.IsInstanceOfType);

	internal void Send(string method, object value)
	{
		// Finds public methods only, unlike Unity, whose messages and Start or Update calls also
		// reach private methods.
		System.Reflection.MethodInfo m = GetType().GetMethod(method);
		if (m != null) m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
	}
} //Component

public class Behaviour : Component
{
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour { }

public class Canvas : Behaviour { }

public class Collider : Component { }

public class Collision
{
	public GameObject gameObject;
}

public class Transform
{
	public Vector3 position;

	public void Translate(Vector3 by)
	{
		position = new Vector3(position.x + by.x, position.y + by.y, position.z + by.z);
	}
}

public struct Vector3
{
	public float x, y, z;
	public static readonly Vector3 zero = new Vector3(0, 0, 0), up = new Vector3(0, 1, 0);

	public Vector3(float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
} //Vector3

public struct Quaternion
{
	public static readonly Quaternion identity;
}

public static class Time
{
	public const float fixedDeltaTime = 0.02f;
	public static float time;
}

public enum KeyCode { Space = 32 }

public static class Input
{
	public static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
	internal static HashSet<KeyCode> before = new HashSet<KeyCode>();

	public static bool GetKeyDown(KeyCode key) => down.Contains(key) && !before.Contains(key);
}

public static class Application
{
	public static int loadedLevel;
	public static bool hasQuit;

	// Ends the current scene; whoever plays the engine's part then builds the level recorded here.
	public static void LoadLevel(int index)
	{
		Engine.objects.Clear();
		loadedLevel = index;
	}

	public static void Quit() => hasQuit = true;
}

public static class Random
{
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}
