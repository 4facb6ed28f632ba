/*
 * Drives the player each frame: it moves a CharacterController relative to the camera's facing,
 * turns the camera with E and Q, and stores the flat distance to the nearest Trap-tagged object in
 * the static dist_enter. Pressing J while no Trap-tagged object exists spawns weaponOBj one unit
 * above the player and marks its weapon_script active. Start first seeds shared game statics.
 */
using UnityEngine;

public class move_action : MonoBehaviour
{
	public Vector3 moveDirection = Vector3.zero;
	public GameObject weaponOBj;
	public GameObject nearObj;

	public float y;
	public GameObject camera_ob;
	public static float dist_enter;
	public Vector3 enter_move_vec = Vector3.zero;


	/// <summary>
	/// Returns null when nothing has the tag; a nearDis of 0 stands for nothing chosen yet.
	/// </summary>
	GameObject serchTag(GameObject nowObj, string tagName)
	{
		float tmpDis = 0;        //距離用の一時変数	
		float nearDis = 0;       //最も近いオブジェクトの距離
		GameObject targetObj = null;      //オブジェクト

		foreach (GameObject obj in GameObject.FindGameObjectsWithTag(tagName))
		{
			tmpDis = Vector3.Distance(obj.transform.position, nowObj.transform.position);

			if (nearDis == 0 || nearDis > tmpDis)
			{
				nearDis = tmpDis;
				targetObj = obj;
			}
		}
		return targetObj;
	}

	void Start()
	{
		key_enter_script.wave_level = 1;
		button_script.start_game_st = 1;
		key_enter_script.cost = 2;
	}



	void Update()
	{

		nearObj = serchTag(this.gameObject, "Trap");
		if (nearObj != null) {
			
			// Uses the player's own y, so dist_enter ignores height.
			enter_move_vec = new Vector3 (nearObj.transform.position.x,
				this.transform.position.y, nearObj.transform.position.z);
			
			dist_enter = Vector3.Distance (enter_move_vec, transform.position);
		}


		if (nearObj == null &&Input.GetKeyDown(KeyCode.J)) {
			Debug.Log ("trap");
			GameObject ob = Instantiate (weaponOBj, new Vector3(transform.position.x,transform.position.y+1f,transform.position.z), transform.rotation);

			ob.GetComponent<weapon_script> ().active_flag = true;
		}


		Vector3 forward = camera_ob.transform.TransformDirection(Vector3.forward);
		Vector3 right = camera_ob.transform.TransformDirection(Vector3.right);

		moveDirection = Input.GetAxis("Horizontal") * right + Input.GetAxis("Vertical") * forward * 1.0f;
		moveDirection.y =0;

		// Moves 4 units per second along the camera-relative input, then applies a steady 4 units
		// per second downward push.
		GetComponent<CharacterController> ().Move (moveDirection *Time.deltaTime*4);

		GetComponent<CharacterController> ().Move ( Vector3.down * Time.deltaTime * 4);
		// y is applied before E or Q changes it, so a turn shows one frame later; turning runs at
		// 100 degrees per second.
		camera_ob.transform.rotation = Quaternion.Euler (0, y, 0);
			if (Input.GetKey (KeyCode.E)) {
				y +=Time.deltaTime*100;
			}
			if (Input.GetKey (KeyCode.Q)) {
				y -= Time.deltaTime*100;
			}
	}

}
