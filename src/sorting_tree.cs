using UnityEngine;

/// <summary>
/// Holds no behavior; Start and Update are both empty.
/// </summary>
public class sorting_tree : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
