/*
 * Destroys any object this body collides with, unless that object is named Hole.
 */
using UnityEngine;

public class Dollision : MonoBehaviour {

	public float speed;
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	
	void OnCollisionEnter (Collision col) {
		
		System.Console.WriteLine("Collided with game object:");
		// Only an object named exactly Hole is left in place.
		if(col.gameObject.name != "Hole")
		{
		print ("Collided with game object:");
		print(col.gameObject);	
		Destroy(col.gameObject);
		}		
	}
}
