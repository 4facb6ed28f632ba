using UnityEngine;
using UnityEngine.SceneManagement;

public class camera_config : MonoBehaviour {
	/// <summary>
	/// Holds the most recently started camera_config object so other scripts can read its rotation.
	/// </summary>
	public static GameObject camera_st;

	// Use this for initialization
	void Start () {
		camera_st = gameObject;
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}


}
