/*
 * Animates the first blend shape of this object's SkinnedMeshRenderer, stepping its weight by
 * key_speed each frame from key_min toward key_max. It can also keep the object turned the same
 * way as camera_config's camera.
 */
using UnityEngine;


public class effect_ui : MonoBehaviour {
	[SerializeField] [Tooltip("カメラ向きUI　0だとカメラ向きになる 1だと無し")] public int camera_rotation;
	[SerializeField] [Tooltip("シェイプキー初期")] public int key_min;
	private int key_min_select;
	[SerializeField] [Tooltip("0だと＋　１だとー")] public int key_plus;
	[SerializeField] [Tooltip("増えていくスピード")] public int key_speed = 2;
	[SerializeField] [Tooltip("keyの限界")] public int key_max = 100;
	void Start () {
		key_min_select = key_min;

		if (camera_rotation == 0) {
			if (camera_config.camera_st != null) {
				transform.rotation = camera_config.camera_st.transform.rotation;
			}
		}
	
	}
	
	
	void Update () {

		if (camera_rotation == 0) {
			transform.rotation = camera_config.camera_st.transform.rotation;
		}
		// The weight is set before the step, so the first frame shows key_min. Steps can
		// overshoot: key_min 0, speed 30 and max 100 go 0, 30, 60, 90, 120 and stop at 120.
		GetComponent<SkinnedMeshRenderer> ().SetBlendShapeWeight (0,key_min_select);
		if (key_plus == 0) {
			if (key_min_select < key_max) {
				key_min_select += key_speed;
			}
		}
		// When counting down, key_max serves as the lower bound.
		if (key_plus == 1) {
			if (key_min_select > key_max) {
				key_min_select -= key_speed;
			}
		}
	}
}
