using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds no behaviour; it only has empty Start and Update methods.
/// </summary>
public class course_st_script : MonoBehaviour{

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
