/*
 * Holds one AudioSource slot and a set of clips as statics, so any script can reach them through
 * the class name. Start copies sound_ob and each inspector-assigned clip into its static twin.
 * Until that runs the statics stay null, and if several instances exist, the last Start to run
 * wins. sources is never set here: callers store the AudioSource they have just spawned in it and
 * play through it.
 */
using UnityEngine;

public class music_box : MonoBehaviour {

	/// <summary>
	/// Each shown caller overwrites this just before use, so it names the latest source stored.
	/// </summary>
	public static AudioSource sources;//音源移動
	public GameObject sound_ob;
	public static GameObject sound_ob_st;

	public AudioClip hit_effect_sound;
	public static AudioClip hit_effect_sound_st;
	public AudioClip enemy_attack_effect_sound;
	public static AudioClip enemy_attack_effect_sound_st;
	public AudioClip enemy_dodge_effect_sound;
	public static AudioClip enemy_dodge_effect_sound_st;
	public AudioClip dodge_effect_sound;
	public static AudioClip dodge_effect_sound_st;
	public AudioClip miss_effect_sound;
	public static AudioClip miss_effect_sound_st;
	public AudioClip good_effect_sound;
	public static AudioClip good_effect_sound_st;
	public AudioClip combo_effect_sound;
	public static AudioClip combo_effect_sound_st;
	public AudioClip enemy_attack1_0_effect_sound;
	public static AudioClip enemy_attack1_0_effect_sound_st;
	public AudioClip enemy_attack2_0_effect_sound;
	public static AudioClip enemy_attack2_0_effect_sound_st;
	public AudioClip enemy_attack3_0_effect_sound;
	public static AudioClip enemy_attack3_0_effect_sound_st;


	//格納されている呼ぶ機能を送り込む
	void Start () {
		sound_ob_st = sound_ob;
		hit_effect_sound_st = hit_effect_sound;
		enemy_attack_effect_sound_st = enemy_attack_effect_sound;
		enemy_dodge_effect_sound_st = enemy_dodge_effect_sound;
		dodge_effect_sound_st = dodge_effect_sound;
		miss_effect_sound_st = miss_effect_sound;
		good_effect_sound_st = good_effect_sound;
		combo_effect_sound_st = combo_effect_sound;
		enemy_attack1_0_effect_sound_st = enemy_attack1_0_effect_sound;
		enemy_attack2_0_effect_sound_st = enemy_attack2_0_effect_sound;
		enemy_attack3_0_effect_sound_st = enemy_attack3_0_effect_sound;
	}
		

	void Update () {
	}	

}
