/*
 * Runs a snake game on a grid from -7 to 7 on each axis. Update turns keys into the shared
 * direction Axes. SnakeMove runs on a timer: it steps the head, places a new cube there and
 * removes the tail cube once the body exceeds bodySize. Eating the apple respawns it, grows the
 * body and speeds up the timer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Snake : MonoBehaviour
{
	GameObject Apple;
	public static int xAxis = 1;
	public static int yAxis = 0;
	public static int zAxis = 0;
	/// <summary>
	/// Static, so all Snakes share one direction, which starts as (1, 0, 0).
	/// </summary>
	private static Vector3 Axes = new Vector3 (xAxis, yAxis, zAxis);
	private LinkedList<GameObject> body = new LinkedList<GameObject> ();
		
	public int growthRate = 1;
	public int bodySize = 5;
	


	public float Rate = 0.6f;

	private Vector3 Head = new Vector3();
	
	// Use this for initialization
	void Start ()
	{
		MakeApple ();
		InvokeRepeating ("SnakeMove", 0, Rate);
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKey ("up")) {
			// Each guard blocks a direct reversal, e.g. up is ignored while moving (0, -1, 0).
			if (Axes.y != -1)
				Axes = new Vector3 (0, 1, 0);
		} else if (Input.GetKey ("down")) {
			if (Axes.y != 1)
				Axes = new Vector3 (0, -1, 0);
		} else if (Input.GetKey ("left")) {
			if (Axes.x != -1)
				Axes = new Vector3 (1, 0, 0);
		} else if (Input.GetKey ("right")) {
			if (Axes.x != 1)
				Axes = new Vector3 (-1, 0, 0);
		} else if (Input.GetKey ("d")) {
			if (Axes.z != -1)
				Axes = new Vector3 (0, 0, 1);
		} else if (Input.GetKey ("a")) {
			if (Axes.z != 1)
				Axes = new Vector3 (0, 0, -1);
		}
		if (Input.GetKeyDown (KeyCode.Escape))
			Application.Quit ();
	}
	
	void MakeApple ()
	{
		Apple = GameObject.CreatePrimitive (PrimitiveType.Cube);
		// The integer Range excludes 8, so each coordinate falls from -7 to 7, on the head's grid.
		Apple.transform.position = new Vector3 (UnityEngine.Random.Range (-7, 8), UnityEngine.Random.Range (-7, 8), UnityEngine.Random.Range (-7, 8));
		Apple.renderer.material.color = Color.red;
	}
		
	void SnakeMove ()
	{
		GameObject body_part = GameObject.CreatePrimitive (PrimitiveType.Cube);
		Head += Axes;
	
		// Axes moves along one axis per step, so one wrap per step is enough, e.g. x = 8 becomes
		// -7.
		if (Head.x > 7)
			Head.x = -7;
		else if (Head.x < -7)
			Head.x = 7;
		else if (Head.y > 7)
			Head.y = -7;
		else if (Head.y < -7)
			Head.y = 7;
		else if (Head.z > 7)
			Head.z = -7;
		else if (Head.z < -7)
			Head.z = 7;
		body_part.transform.position = Head;
		
		body.AddFirst (body_part);
		
		if (body.First.Value.transform.position == Apple.transform.position) {
			audio.Play ();
			Destroy (Apple);
			MakeApple ();
			bodySize += growthRate;
			// Rate drops by 0.05 for each apple until it is 0.1 or less, and the timer is
			// restarted to use the new interval.
			if (Rate > 0.1f) {
				Rate -= 0.05f;
				CancelInvoke ("SnakeMove");
				InvokeRepeating ("SnakeMove", Rate, Rate);
			}
		}
		print(body.Count);
		if (body.Count > bodySize) {
			Destroy (body.Last.Value);
			body.RemoveLast ();
		}
	}
}
