using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class best_wave_text : MonoBehaviour {
  public Text best_text;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Rebuilt every frame, so the label follows key_enter_script.wave_best as soon as it
		// changes.
		best_text.text = "best : wave " + key_enter_script.wave_best;

	}
}
