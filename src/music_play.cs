/*
 * After onnryou seconds this fades the spawned sound unless volume_stay is set, and it destroys
 * the object once its AudioSource stops playing.
 */
using UnityEngine;

public class music_play : MonoBehaviour {

	public bool volume_stay;
	public float onnryou = 1f;
	public float pitch = 1f;
	void Start () {

	}
	void FixedUpdate () {
		onnryou -= Time.deltaTime;
		GetComponent<AudioSource> ().pitch = pitch;
		if (!volume_stay) {
			if (onnryou < 0) {
				GetComponent<AudioSource> ().volume -= Time.deltaTime*3.5f;

			}
		}


		if (!GetComponent<AudioSource> ().isPlaying) {
			Destroy (this.gameObject);
		}
	}
}
