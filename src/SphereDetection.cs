/*
 * Repeatedly finds colliders within 2 units of this object and sets every rigidbody among them
 * moving upward at 1 unit per second.
 */
using UnityEngine;

public class SphereDetection : MonoBehaviour {
	public float sampleRate = 10f;
	// Use this for initialization
	void Start () {
		// With sampleRate 10, the interval is 0.1 / 10 = 0.01 seconds.
		InvokeRepeating("Detects", 0f, 0.1f/sampleRate);
	}

	void FixedUpdate () {
		
	}
	void Detects(){
		Collider[] cols = Physics.OverlapSphere(transform.position, 2f);
		
		for (int i = 0; i < cols.Length; i++) {
			
			print(cols[i].gameObject.name);
			if (cols [i].gameObject.transform.rigidbody != null)
				cols [i].gameObject.transform.rigidbody.velocity = new Vector3 (0, 1, 0);
     
		
		}
	}
}
