// The engine's part: the scene, then a 0.1 s frame for each line of input, its words the keys held.
using System;
using UnityEngine;

public static class Example
{
	public static void Build ()
	{
		new GameObject ("Snake").AddComponent<AudioSource> ().gameObject.AddComponent<Snake> ();
		new GameObject ("Sphere").AddComponent<Collider> ().gameObject.AddComponent<SphereDetection> ().transform.position = new Vector3 (20, 0, 0);
		foreach (var x in new[] { 21, 23 })
			new GameObject (x == 21 ? "Near" : "Far").AddComponent<Collider> ().gameObject.AddComponent<Rigidbody> ().transform.position = new Vector3 (x, 0, 0);
		var wall = new GameObject ("Wall");
		wall.AddComponent<Dollision> ();
		// As the physics engine: "Hole", then "Rock", hit the wall.
		foreach (var name in new[] { "Hole", "Rock" })
			wall.SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject (name) });
	}

	static void Main ()
	{
		Build ();
		for (string line; !Application.quitting && (line = Console.ReadLine ()) != null;)
			Scene.Step (0.1f, line.Split ());
		foreach (var o in Scene.objects)
			Console.WriteLine (o + " " + o.transform.position + (o.transform.rigidbody is Rigidbody r ? " velocity " + r.velocity : ""));
	}
}
