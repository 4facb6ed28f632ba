/*
 * Runs a placed weapon. Start scales its attack, durability and timer from
 * key_enter_script.build_level, and nothing happens unless active_flag is set. Each frame it finds
 * the nearest Enemy-tagged object. If that object is within dist_area on the flat plane, it faces
 * it and strikes on a timed cycle, lowering enemy_hp and spending weapon_damage of its own
 * weapon_hp. At 0 or below it plays a second sound and destroys itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class weapon_script : MonoBehaviour {
	public GameObject nearObj;
	public float weapon_hp = 10f;
	public bool active_flag = true;
	public bool attack_flag = true;
	public float attack_time;
	public float weapon_attack = 5f;
	public float weapon_damage = 1f;
	public float attack_time_max = 10f;
	public float dist_area = 5f; 
	public float dist_enter;
	public Vector3 enter_move_vec = Vector3.zero;
	public GameObject hit_effect_ob;
	public List<AudioClip> sound_box_list = new List<AudioClip> ();
	public GameObject sound_ob;
	/// <summary>
	/// Returns null when nothing has the tag; a nearDis of 0 means nothing chosen yet.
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

	// Use this for initialization
	void Start () {
if (active_flag) {

			// With build_level 5 this gives attack 7, hp 2.1 and a first cycle of 9.5 seconds. At
			// 1 damage per strike, that hp lasts three strikes: 2.1, 1.1, 0.1, then -0.9.
			weapon_attack = 2f + 1f*key_enter_script.build_level;
			weapon_hp = 2f + 0.02f*key_enter_script.build_level;//weapon＿hpが大きくなると倒れたと判定された時に音が２連続以上で鳴る問題発生ためここよりも相当大きな値にしない
			attack_time = attack_time_max - key_enter_script.build_level*0.1f;

		nearObj = serchTag (this.gameObject, "Enemy");
			
			}
	}


	// Update is called once per frame
	void Update () {
		if (active_flag) {
			if (weapon_hp > 0) {
			
				nearObj = serchTag (this.gameObject, "Enemy");
				if (nearObj != null) {


					enter_move_vec = new Vector3 (nearObj.transform.position.x,
						this.transform.position.y, nearObj.transform.position.z);

					dist_enter = Vector3.Distance (enter_move_vec, transform.position);


					if (dist_enter < dist_area) {

						transform.LookAt (nearObj.transform);

							// The timer runs only while an enemy is in range. One strike lands at
							// the start of each cycle, then attack_flag blocks more strikes until
							// the timer passes zero.
							attack_time -= Time.deltaTime;
							if (attack_time > 0 && attack_flag) {
								// The Enemy-tagged object must carry an enemy_move component.
								nearObj.GetComponent<enemy_move> ().enemy_hp -= weapon_attack;
						
								weapon_hp -= 	weapon_damage;
				
					//狙っている場所にエフェクトと音を出す
									GameObject ob =  Instantiate (hit_effect_ob, nearObj.transform.position, transform.rotation);
							// No parent was given, so localPosition is world space: the effect
							// sits half a unit below the enemy.
							ob.transform.localPosition = nearObj.transform.position + new Vector3 (0, -0.5f, 0);
							ob.transform.localScale = new Vector3 (0.05f, 0.05f, 0.05f);

	
							ob.transform.localRotation = Quaternion.Euler (0, 0, 0);

									Destroy (ob, 0.2f);

					GameObject ob_in_sound =  Instantiate (sound_ob, transform.position, transform.rotation);
					music_box.sources = ob_in_sound.GetComponent<AudioSource>();
					music_box.sources.clip = sound_box_list[0];
							ob_in_sound.GetComponent<AudioSource>().volume = 0.6f;
					music_box.sources.Play ();
					ob_in_sound.GetComponent<music_play>().onnryou = 0.2f;//音だけで音源を移動するのではないので変数sounの移動に依存しない音を作る

							attack_flag = false;
							}
							if (attack_time < 0) {
								// Later cycles use the full attack_time_max, without Start's
								// build-level reduction.
								attack_time = attack_time_max;
							
								attack_flag = true;
							}
						}
				}
				}
			if (weapon_hp <= 0) {

					GameObject ob_in_sound =  Instantiate (sound_ob, transform.position, transform.rotation);
					music_box.sources = ob_in_sound.GetComponent<AudioSource>();
					music_box.sources.clip = sound_box_list[1];
					ob_in_sound.GetComponent<AudioSource>().volume = 0.6f;
					music_box.sources.Play ();
					ob_in_sound.GetComponent<music_play>().onnryou = 0.2f;//音だけで音源を移動するのではないので変数sounの移動に依存しない音を作る
			Destroy (this.gameObject);
				
		}
	}

	}
}
