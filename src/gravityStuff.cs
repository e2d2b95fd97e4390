using UnityEngine;

public class gravityStuff : MonoBehaviour {


	/// <summary>
	/// Set in the Inspector; nothing here reads it.
	/// </summary>
	public float GConstant;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
