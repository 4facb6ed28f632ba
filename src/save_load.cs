/*
 * Runs once in Start to move progress between the static game state and the J_SaveData key store.
 * A save_select from 0 to 6 first marks that scene as 1 and saves at once. save_flag then chooses
 * whether the statics are written out or read back. Save and load use the same keys, so the two
 * branches must stay in step.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


public class save_load : MonoBehaviour {

	public bool save_flag =true;//セーブ＝true　ロード＝false
	/// <summary>
	/// Any value outside 0 to 6, including the default -1, skips the scene-marking step.
	/// </summary>
	public int save_select = -1;// 0 1


	// Use this for initialization
	void Start () {


	

		switch (save_select) {

		case 0:
			image_change.load_change0_int = 1;//保存したい要素の変更
			J_SaveData.SetInt ("scene0", image_change.load_change0_int);//保存する箱
			J_SaveData.Save ();
			break;

		case 1:
			image_change.load_change1_int = 1;//保存したい要素の変更
			J_SaveData.SetInt ("scene1", image_change.load_change1_int);//保存する箱
			J_SaveData.Save ();
			break;
		
		case 2:
			image_change.load_change2_int = 1;//保存したい要素の変更
			J_SaveData.SetInt ("scene2", image_change.load_change2_int);//保存する箱
			J_SaveData.Save ();
			break;
		case 3:
			image_change.load_change3_int = 1;//保存したい要素の変更
			J_SaveData.SetInt ("scene3", image_change.load_change3_int);//保存する箱
			J_SaveData.Save ();
			break;
		case 4:
			image_change.load_change4_int = 1;//保存したい要素の変更
			J_SaveData.SetInt ("scene4", image_change.load_change4_int);//保存する箱
			J_SaveData.Save ();
			break;
		case 5:
			image_change.load_change5_int = 1;//保存したい要素の変更
			J_SaveData.SetInt ("scene5", image_change.load_change5_int);//保存する箱
			J_SaveData.Save ();
			break;
		case 6:
			image_change.load_change6_int = 1;//保存したい要素の変更
			J_SaveData.SetInt ("scene6", image_change.load_change6_int);//保存する箱
			J_SaveData.Save ();
			break;
		}

	
		//シーンチェンジしたらセーブ
		if (save_flag) {

			// A wave is written only if it is at or above the stored best. A wave_level of 3
			// against a best of 7 leaves the saved 7.
			if (key_enter_script.wave_best <= key_enter_script.wave_level) {
				J_SaveData.SetInt ("wave", key_enter_script.wave_level);//保存する箱	
			}
			J_SaveData.SetFloat ("exp", key_enter_script.exp);//保存する箱	
			// start_game_st is stored as a float and cast back to int on load; move_action.Start
			// sets it to 1.
			J_SaveData.SetFloat ("game_start_once", button_script.start_game_st);//保存する箱
			J_SaveData.SetInt ("scene0", image_change.load_change0_int);//保存する箱
			J_SaveData.SetInt ("scene1", image_change.load_change1_int);//保存する箱
			J_SaveData.SetInt ("scene2", image_change.load_change2_int);//保存する箱
			J_SaveData.SetInt ("scene3", image_change.load_change3_int);//保存する箱
			J_SaveData.SetInt ("scene4", image_change.load_change4_int);//保存する箱
			J_SaveData.SetInt ("scene5", image_change.load_change5_int);//保存する箱
			J_SaveData.SetInt ("scene6", image_change.load_change6_int);//保存する箱
			J_SaveData.Save ();
		
		}
		//シーンチェンジしたらロード
		if (!save_flag) {
			// A missing or non-positive wave is stored as 1 before the read, so wave_best comes
			// out at least 1.
			if (J_SaveData.GetInt ("wave", 0) <= 0) {
				J_SaveData.SetInt ("wave", 1);	
			}
			key_enter_script.wave_best = J_SaveData.GetInt ("wave", 0);

			// If game_start_once has never been saved above 0, the current in-memory exp is
			// written first, so the read below returns it unchanged.
			if(J_SaveData.GetFloat ("game_start_once", 0) <= 0){
				J_SaveData.SetFloat ("exp", key_enter_script.exp );	
			}
			key_enter_script.exp = J_SaveData.GetFloat ("exp",0);//呼び出し
		
		
			button_script.start_game_st = (int)J_SaveData.GetFloat ("game_start_once",0);

			image_change.load_change0_int = J_SaveData.GetInt ("scene0", 0);
			image_change.load_change1_int = J_SaveData.GetInt ("scene1", 0);
			image_change.load_change2_int = J_SaveData.GetInt ("scene2", 0);
			image_change.load_change3_int = J_SaveData.GetInt ("scene3", 0);
			image_change.load_change4_int = J_SaveData.GetInt ("scene4", 0);
			image_change.load_change5_int = J_SaveData.GetInt ("scene5", 0);
			image_change.load_change6_int = J_SaveData.GetInt ("scene6", 0);

		}

	}
	// Update is called once per frame
	void Update () {
	
	}
}
