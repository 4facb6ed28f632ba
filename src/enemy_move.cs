/*
 * Moves one enemy along a path of waypoint objects and handles how it ends. Start scales hp and
 * attack by key_enter_script.wave_level and recolours the body from one of its uv sets. Each
 * frame, a living enemy faces and walks toward enemy_ob_list[number]. Within one unit it moves on
 * to the next waypoint, or at the last one it subtracts once from the shared defence_hp and
 * destroys itself. At zero hp it plays the down animation, adds exp and plays a sound once, then
 * is destroyed a second later.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class enemy_move : MonoBehaviour {
	public enum rotation_enu
	{
		forward,
		back,
		left,
		right
	}
	public enum uv_color_enu
	{
		green,
		yellow,
		red,
		blue,
		purple
	}
	public uv_color_enu color_change;
	public int number;
	/// <summary>
	/// Indexed by number along with speed_list and enemy_ob_list, so both lists need an entry for
	/// every waypoint.
	/// </summary>
	public List<rotation_enu> enemy_rotation_list = new List<rotation_enu>();
	public List<float> speed_list = new List<float>();
	public List<GameObject> enemy_ob_list = new List<GameObject> ();
	public List<AudioClip> sound_box_list = new List<AudioClip>();
	public Vector3 enemy_direvtion_vec = Vector3.zero;
	public Vector3 enemy_direvtion_normalize_vec = Vector3.zero;
	public Vector3 enter_move_vec = Vector3.zero;
	public float dist_enter;
	public GameObject enemy_body;
	public GameObject sound_ob;
	public float enemy_hp = 10f;
	public float enemy_power = 10f;
	public float enemy_exp = 10f;
	public bool active_flag = true;
	public bool dead_flag = true;
	public bool defence_flag = true;
  // Use this for initialization
	void Start () {
		dead_flag = true;
		defence_flag = true;
		// At wave 2, hp is 50 + 2*30 = 110 and power is 5*2*10 = 100.
		enemy_hp = 50 + (key_enter_script.wave_level * 30);
		enemy_power = (5 * key_enter_script.wave_level) * 10;
			
		// The UVs are changed on this enemy's own copy of the mesh, so enemies that share a mesh
		// keep their own colours and the mesh keeps its first uv set.
		SkinnedMeshRenderer body_renderer = enemy_body.GetComponent<SkinnedMeshRenderer>();
		Mesh body_mesh = body_renderer.sharedMesh = Instantiate(body_renderer.sharedMesh);
		switch (color_change) {
		// Green keeps the first uv set; the other colours overwrite it with uv2 to uv5.
		case uv_color_enu.green:
			body_mesh.uv = body_mesh.uv;
			break;
		case uv_color_enu.yellow:
			body_mesh.uv = body_mesh.uv2;
			break;
		case uv_color_enu.red:
			body_mesh.uv = body_mesh.uv3;
			break;
		case uv_color_enu.blue:
			body_mesh.uv = body_mesh.uv4;
			break;
		case uv_color_enu.purple:
			body_mesh.uv = body_mesh.uv5;
			break;

		}
	}
	
	// Update is called once per frame
	void Update () {


		if (active_flag == true) {

			if (enemy_hp > 0f) {
				switch (enemy_rotation_list [number]) {
				case rotation_enu.forward:
					this.transform.localRotation = Quaternion.Euler (0, 180, 0);
					break;
				case rotation_enu.back:
					this.transform.localRotation = Quaternion.Euler (0, 0, 0);
					break;
				case rotation_enu.left:
					this.transform.localRotation = Quaternion.Euler (0, 90, 0);
					break;
				case rotation_enu.right:
					this.transform.localRotation = Quaternion.Euler (0, -90, 0);
					break;
				}

				// The animation speed follows the walk speed, so 0.05 per frame plays at 3x.
				GetComponent<Animator> ().speed = speed_list [number] * 60;

				// The target keeps the enemy's own height, so distance and movement are horizontal
				// only.
				enter_move_vec = new Vector3 (enemy_ob_list [number].transform.position.x, this.transform.position.y, enemy_ob_list [number].transform.position.z);
				dist_enter = Vector3.Distance (enter_move_vec, this.transform.position);
				// Moves at most speed_list[number] units each frame, not scaled by frame time.
				if (dist_enter >= 1f) {
					transform.position = Vector3.MoveTowards (this.transform.position, new Vector3 (enemy_ob_list [number].transform.position.x, this.transform.position.y, enemy_ob_list [number].transform.position.z), speed_list [number]);
				}
				if (dist_enter < 1f) {
					// Count < number + 2 means number is the last index, so the enemy has reached
					// the end of its path.
					if (enemy_ob_list.Count < number + 2) {
						if (defence_flag == true) {
							// The damage is power times wave times 5, so wave 2 (power 100) takes
							// 1000 from defence_hp. defence_flag limits this to once.
							key_enter_script.defence_hp -= enemy_power * key_enter_script.wave_level * 5;

							GameObject ob_in_sound = Instantiate (sound_ob, this.transform.position, transform.rotation);
							music_box.sources = ob_in_sound.GetComponent<AudioSource> ();
							music_box.sources.clip = sound_box_list [0];
							ob_in_sound.GetComponent<AudioSource> ().volume = 0.6f;
							music_box.sources.Play ();
							ob_in_sound.GetComponent<music_play> ().onnryou = 0.2f;
							defence_flag = false;
						} 
						Destroy (gameObject);
					}
					if (enemy_ob_list.Count >= number + 2) {
						number++;
					}
				}
			}

			if (enemy_hp <= 0f) {

				if (dead_flag == true) {
					GetComponent<Animator> ().speed = 3f;
					GetComponent<Animator> ().SetTrigger ("Down_anime");
					// Exp grows with the eighth power of the wave: enemy_exp 10 at wave 2 gives
					// 10*256*50 = 128000. dead_flag limits this to once.
					key_enter_script.exp += (enemy_exp * key_enter_script.wave_level * key_enter_script.wave_level * key_enter_script.wave_level * key_enter_script.wave_level * key_enter_script.wave_level * key_enter_script.wave_level * key_enter_script.wave_level * key_enter_script.wave_level) * 50;
					if (key_enter_script.exp >= 9999999999999999999f) {
						key_enter_script.exp = 9999999999999999999f;
					}
					// Changing the tag drops the enemy from the traps' search for Enemy while the
					// death animation plays.
					tag = "Null";

					GameObject ob_in_sound = Instantiate (sound_ob, this.transform.position, transform.rotation);
					music_box.sources = ob_in_sound.GetComponent<AudioSource> ();
					music_box.sources.clip = sound_box_list [1];
					ob_in_sound.GetComponent<AudioSource>().volume = 0.6f;
					music_box.sources.Play ();
					ob_in_sound.GetComponent<music_play> ().onnryou = 0.2f;

					dead_flag = false;
				}
				// Destruction waits one second so the down animation can play.
				Destroy (gameObject, 1f);
			}
		}
	}
}
