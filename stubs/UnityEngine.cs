// A plain stand-in for the Unity engine (version-4 API): a scene and its frames, no drawing, sound or physics.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3 (float x, float y, float z)
{
	public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
	public override string ToString () => "(" + x + ", " + y + ", " + z + ")";
}
public struct Color { public float r, g, b, a; public static Color red = new () { r = 1, a = 1 }; }
public enum KeyCode { Escape }
public enum PrimitiveType { Cube }
public class Material { public Color color; }
public class Collision { public GameObject gameObject; }

public class Component
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public AudioSource audio => gameObject.GetComponent<AudioSource> ();
	public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody> ();
}
public class Transform : Component { public Vector3 position; }
public class Rigidbody : Component { public Vector3 velocity; }
public class Collider : Component { }
public class Renderer : Component { public Material material = new (); }
public class AudioSource : Component { public void Play () { } }

public class GameObject
{
	public string name;
	public Transform transform;
	public List<Component> components = new ();
	public GameObject (string name) { this.name = name; transform = AddComponent<Transform> (); Scene.objects.Add (this); }
	public Renderer renderer => GetComponent<Renderer> ();
	public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
	public T AddComponent<T> () where T : Component, new () { var c = new T { gameObject = this }; components.Add (c); return c; }
	public void SendMessage (string name, object value) => components.OfType<MonoBehaviour> ().ToList ().ForEach (b => b.Call (name, value));
	public static GameObject CreatePrimitive (PrimitiveType type)
	{
		var o = new GameObject (type.ToString ());
		o.AddComponent<Renderer> ();
		o.AddComponent<Collider> ();
		return o;
	}
	public override string ToString () => name;
}

public class MonoBehaviour : Component
{
	public bool started;
	public Dictionary<string, (double next, float rate)> repeats = new ();
	public static void print (object message) => System.Console.WriteLine (message);
	/// <summary>
	/// Removal from the scene list happens at once in this stub, while Unity's Destroy waits until
	/// after the current Update loop.
	/// </summary>
	public static void Destroy (GameObject o) => Scene.objects.Remove (o);
	public void InvokeRepeating (string name, float delay, float rate) => repeats[name] = (Scene.time + delay, rate);
	public void CancelInvoke (string name) => repeats.Remove (name);
	/// <summary>
	/// Only non-public instance methods are found here, so a public Start, Update or message
	/// handler is never called, unlike Unity, which calls public ones too.
	/// </summary>
	public void Call (string name, params object[] args) => GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (this, args);
}

public static class Scene
{
	public static List<GameObject> objects = new ();
	public static double time;
	public static void Step (float deltaTime, params string[] keys)
	{
		Input.held = keys;
		foreach (var b in objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ()) {
			if (!b.started)
				b.Call ("Start");
			b.started = true;
			b.Call ("Update");
			foreach (var (name, r) in b.repeats.ToList ())
				if (r.next <= time + 1e-4) {
					b.repeats[name] = (r.next + r.rate, r.rate);
					b.Call (name);
				}
		}
		time += deltaTime;
	}
}

public static class Input
{
	public static string[] held;
	public static bool GetKey (string name) => held.Contains (name);
	/// <summary>
	/// True on every frame the key is held in this stub, while Unity's GetKeyDown is true only on
	/// the frame the key goes down.
	/// </summary>
	public static bool GetKeyDown (KeyCode key) => GetKey (key.ToString ().ToLower ());
}
public static class Application { public static bool quitting; public static void Quit () => quitting = true; }
public static class Random { public static System.Random source = new (); public static int Range (int min, int max) => source.Next (min, max); }
public static class Physics
{
	public static Collider[] OverlapSphere (Vector3 p, float radius) => Scene.objects.Where (o => {
		var d = o.transform.position + new Vector3 (-p.x, -p.y, -p.z);
		return d.x * d.x + d.y * d.y + d.z * d.z <= radius * radius;
	}).SelectMany (o => o.components.OfType<Collider> ()).ToArray ();
}
