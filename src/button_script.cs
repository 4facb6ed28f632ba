/*
 * Handles the UI buttons for the menus and the build screen. Scene buttons pick a name from
 * scene_name_list and load it. Some are gated by the seven unlock flags in image_change's static
 * fields, which Onscene_view_all and Onscene_reset also write to J_SaveData under the keys scene0
 * to scene6. The build buttons read and change key_enter_script's static gauge, cost and exp
 * values. Onbuild_exp spends exp to fill the gauge, then Onbuild or Onbuild_level_up empties it,
 * so a fill must come before each build or level-up.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class button_script : MonoBehaviour {

	/// <summary>
	/// Scene names by index: single-target handlers load index 0, while scene0_flag and
	/// start_game_st choose between index 0 and 1.
	/// </summary>
	public List<string> scene_name_list = new List<string>();
	public List<GameObject> weapon_ob_list = new List<GameObject>();
	public List<AudioClip> sound_box_list = new List<AudioClip>();
	/// <summary>
	/// Chooses the title button's target: 0 clears scene0_flag and loads index 0, 1 loads index 1,
	/// and any other value does nothing.
	/// </summary>
	public static int start_game_st;

	/// <summary>
	/// Static, so it survives scene loads. The title button's 0 path sets it false, Onscene_view0
	/// sets it true, and Onscene_view0_move reads it.
	/// </summary>
	public static bool scene0_flag = true;

	public AsyncOperation async;
	public GameObject player;
	public GameObject sound_ob;

	void Start () {


		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Unlocks all seven scenes by setting every flag to 1, writing each one to J_SaveData and then
	/// saving.
	/// </summary>
	public void Onscene_view_all (){
		image_change.load_change0_int = 1;
		image_change.load_change1_int = 1;
		image_change.load_change2_int = 1;
		image_change.load_change3_int = 1;
		image_change.load_change4_int = 1;
		image_change.load_change5_int = 1;
		image_change.load_change6_int = 1;

		J_SaveData.SetInt ("scene0", image_change.load_change0_int);
		J_SaveData.SetInt ("scene1", image_change.load_change1_int);
		J_SaveData.SetInt ("scene2", image_change.load_change2_int);
		J_SaveData.SetInt ("scene3", image_change.load_change3_int);
		J_SaveData.SetInt ("scene4", image_change.load_change4_int);
		J_SaveData.SetInt ("scene5", image_change.load_change5_int);
		J_SaveData.SetInt ("scene6", image_change.load_change6_int);
		J_SaveData.Save ();

	}

	/// <summary>
	/// Clears all seven unlock flags, resets the saved wave to 1 and exp to 10, and sets
	/// key_enter_script's exp and wave_best to match, so the running game agrees with the save.
	/// </summary>
	public void Onscene_reset (){
		image_change.load_change0_int = 0;
		image_change.load_change1_int = 0;
		image_change.load_change2_int = 0;
		image_change.load_change3_int = 0;
		image_change.load_change4_int = 0;
		image_change.load_change5_int = 0;
		image_change.load_change6_int = 0;

		J_SaveData.SetInt ("wave", 1);
		J_SaveData.SetFloat ("exp",10);
		J_SaveData.SetFloat ("game_start_once", 0);

		key_enter_script.exp = 10;

		key_enter_script.wave_best = 1;

		// The flags were zeroed above, so the saved values are the reset ones; the Save at the end
		// commits wave, exp and flags together.
		J_SaveData.SetInt ("scene0", image_change.load_change0_int);
		J_SaveData.SetInt ("scene1", image_change.load_change1_int);
		J_SaveData.SetInt ("scene2", image_change.load_change2_int);
		J_SaveData.SetInt ("scene3", image_change.load_change3_int);
		J_SaveData.SetInt ("scene4", image_change.load_change4_int);
		J_SaveData.SetInt ("scene5", image_change.load_change5_int);
		J_SaveData.SetInt ("scene6", image_change.load_change6_int);

		J_SaveData.Save ();
	}

	public void Onscene_view0_move (){



		// A false scene0_flag loads index 0 and a true one loads index 1. The first branch leaves
		// the flag unchanged, so only one of the two loads runs.
		if (scene0_flag == false) {
			async = SceneManager.LoadSceneAsync (scene_name_list [0]);
			SceneManager.LoadScene (scene_name_list [0]);
			async.allowSceneActivation = false;

		} 

		if (scene0_flag == true) {
			async = SceneManager.LoadSceneAsync (scene_name_list [1]);
			SceneManager.LoadScene (scene_name_list [1]);
			async.allowSceneActivation = false;
		}



	}

	/// <summary>
	/// Loads only when scene 0 is unlocked, and sets scene0_flag so a later Onscene_view0_move goes
	/// to index 1.
	/// </summary>
	public void Onscene_view0 (){
		if (image_change.load_change0_int == 1) {
			scene0_flag = true;
			async = SceneManager.LoadSceneAsync (scene_name_list [0]);
			SceneManager.LoadScene (scene_name_list [0]);
			async.allowSceneActivation = false;
		}
	}

	/// <summary>
	/// Onscene_view1 to Onscene_view6 each check their own unlock flag but all load
	/// scene_name_list[0]; a flag of 0 makes the button do nothing.
	/// </summary>
	public void Onscene_view1 (){
		if (image_change.load_change1_int == 1) {
			async = SceneManager.LoadSceneAsync (scene_name_list [0]);
			SceneManager.LoadScene (scene_name_list [0]);
			async.allowSceneActivation = false;
		}
	}

	public void Onscene_view2 (){
		if (image_change.load_change2_int == 1) {
			async = SceneManager.LoadSceneAsync (scene_name_list [0]);
			SceneManager.LoadScene (scene_name_list [0]);
			async.allowSceneActivation = false;
		}
	}

	public void Onscene_view3 (){
		if (image_change.load_change3_int == 1) {
			async = SceneManager.LoadSceneAsync (scene_name_list [0]);
			SceneManager.LoadScene (scene_name_list [0]);
			async.allowSceneActivation = false;
		}
	}

	public void Onscene_view4 (){
		if (image_change.load_change4_int == 1) {
			async = SceneManager.LoadSceneAsync (scene_name_list [0]);
			SceneManager.LoadScene (scene_name_list [0]);
			async.allowSceneActivation = false;
		}
	}

	public void Onscene_view5 (){
		if (image_change.load_change5_int == 1) {
			async = SceneManager.LoadSceneAsync (scene_name_list [0]);
			SceneManager.LoadScene (scene_name_list [0]);
			async.allowSceneActivation = false;
		}
	}

	public void Onscene_view6 (){
		if (image_change.load_change6_int == 1) {
			async = SceneManager.LoadSceneAsync (scene_name_list [0]);
			SceneManager.LoadScene (scene_name_list [0]);
			async.allowSceneActivation = false;
		}
	}

	public void Ongame_title_s (){

		if (start_game_st == 0) {
			scene0_flag = false;
			async = SceneManager.LoadSceneAsync (scene_name_list [0]);
			SceneManager.LoadScene (scene_name_list [0]);
			async.allowSceneActivation = false;
		}


		if (start_game_st == 1) {
			async = SceneManager.LoadSceneAsync (scene_name_list [1]);
			SceneManager.LoadScene (scene_name_list [1]);
			async.allowSceneActivation = false;
		}


	}

	public void Ongame_start (){
		async = SceneManager.LoadSceneAsync (scene_name_list [0]);
		SceneManager.LoadScene (scene_name_list [0]);
		async.allowSceneActivation = false;
	}

	public void Ongame_scene_view (){
		async = SceneManager.LoadSceneAsync (scene_name_list [0]);
		SceneManager.LoadScene (scene_name_list [0]);
		async.allowSceneActivation = false;
	}

	public void Ongame_end (){
		Application.Quit();
	}


	public void OnClick()
	{
		
		// Turns on auto-advance in the story scenes: text_script for the results, text0_only_script
		// for the opening.
		text_script.skip_on = true;
		text0_only_script.skip_on = true;

		Debug.Log("Button click!");
	}

	public void Onbuild (){


		// Builds only with a full gauge and when move_action.dist_enter is at least 0.8.
		if (key_enter_script.build_level_exp >= key_enter_script.build_level_exp_max) {

			if (move_action.dist_enter >= 0.8f) {
				
				// Spawns the first weapon prefab one unit above the player and activates it.
				GameObject ob_in = Instantiate (weapon_ob_list [0], new Vector3 (player.transform.position.x, player.transform.position.y + 1f, player.transform.position.z), transform.rotation);
				ob_in.GetComponent<weapon_script> ().active_flag = true;
				// Emptying the gauge sets cost_flag again, so Onbuild_exp can sell another fill.
				key_enter_script.build_level_exp = 0f;
				key_enter_script.cost_flag = true;
				// With build_plus_flag set, the gauge maximum grows by an eighth (80 becomes 90),
				// and build_plus counts each growth.
				if (key_enter_script.build_plus_flag == true) {
					key_enter_script.build_level_exp_max = key_enter_script.build_level_exp_max + (key_enter_script.build_level_exp_max / 8f);
					key_enter_script.build_plus++;
				}
				key_enter_script.build_plus_flag_once = true;
				// Each sound gets its own spawned object, and music_box.sources is pointed at the
				// newest one before its clip is set and played.
				GameObject ob_in_sound = Instantiate (sound_ob, this.transform.position, transform.rotation);
				music_box.sources = ob_in_sound.GetComponent<AudioSource> ();
				music_box.sources.clip = sound_box_list [0];
				ob_in_sound.GetComponent<AudioSource>().volume = 0.6f;
				music_box.sources.Play ();
				// music_play starts fading the volume once onnryou seconds have passed.
				ob_in_sound.GetComponent<music_play> ().onnryou = 0.2f;
				key_enter_script.build_level_up_sound_flag = true;
				Debug.Log ("build");

			}

		}
	}

	public void Onbuild_exp (){
		// Sells a full gauge when exp covers the cost and cost_flag is set. Clearing cost_flag
		// blocks another purchase until Onbuild or Onbuild_level_up spends the gauge.
		if (key_enter_script.cost <= key_enter_script.exp && key_enter_script.cost_flag == true) {
			key_enter_script.build_plus_flag_once = false;
			key_enter_script.build_level_exp = key_enter_script.build_level_exp_max;
			key_enter_script.exp -= key_enter_script.cost;
			// Each purchase raises the cost by 5% (100 becomes 105, then 110.25), capped at the
			// same ceiling used for exp.
			key_enter_script.cost += key_enter_script.cost * 0.05f;
			if (key_enter_script.cost >= 9999999999999999999f) {
				key_enter_script.cost = 9999999999999999999f;
			}
			Debug.Log ("build_exp");
			key_enter_script.build_level_up_sound_flag = true;
			key_enter_script.cost_flag = false;
		}

	}

	/// <summary>
	/// Uses the same gauge check and reset as Onbuild, but raises build_level instead of spawning a
	/// weapon.
	/// </summary>
	public void Onbuild_level_up (){

		if (key_enter_script.build_level_exp >= key_enter_script.build_level_exp_max) {

			key_enter_script.build_level++;
			key_enter_script.build_level_exp = 0f;
			key_enter_script.cost_flag = true;
			if (key_enter_script.build_plus_flag == true) {
				key_enter_script.build_level_exp_max = key_enter_script.build_level_exp_max + (key_enter_script.build_level_exp_max / 8f);
				key_enter_script.build_plus++;
			}
			key_enter_script.build_plus_flag_once = true;
			GameObject ob_in_sound = Instantiate (sound_ob, this.transform.position, transform.rotation);
			music_box.sources = ob_in_sound.GetComponent<AudioSource> ();
			music_box.sources.clip = sound_box_list [0];
			ob_in_sound.GetComponent<AudioSource>().volume = 0.6f;
			music_box.sources.Play ();
			ob_in_sound.GetComponent<music_play> ().onnryou = 0.2f;
			key_enter_script.build_level_up_sound_flag = true;
			Debug.Log ("build_levle_up");


		}


	}

	public void Onbuild_keyboard (){
		// Sets key_change to 1; Onplayer_keyboard sets it back to 0, and both play the same button
		// sound.
		key_enter_script.key_change = 1;
		GameObject ob_in_sound = Instantiate (sound_ob, this.transform.position, transform.rotation);
		music_box.sources = ob_in_sound.GetComponent<AudioSource> ();
		music_box.sources.clip = sound_box_list [0];
		ob_in_sound.GetComponent<AudioSource>().volume = 0.6f;
		music_box.sources.Play ();
		ob_in_sound.GetComponent<music_play> ().onnryou = 0.2f;
		Debug.Log ("build_keyboard");
	}

	public void Onplayer_keyboard (){
		key_enter_script.key_change = 0;
		GameObject ob_in_sound = Instantiate (sound_ob, this.transform.position, transform.rotation);
		music_box.sources = ob_in_sound.GetComponent<AudioSource> ();
		music_box.sources.clip = sound_box_list [0];
		ob_in_sound.GetComponent<AudioSource>().volume = 0.6f;
		music_box.sources.Play ();
		ob_in_sound.GetComponent<music_play> ().onnryou = 0.2f;
		Debug.Log ("player_keyboard");
	}
}
