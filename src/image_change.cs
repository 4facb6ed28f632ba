/*
 * Shows which of seven scene slots are unlocked. While image_on is set, each frame image N's
 * sprite is picked from its static load_changeN_int flag, which button_script writes and saves
 * under scene0 to scene6.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class image_change : MonoBehaviour {
	public List<Image> image_list = new List<Image>();
	public List<Sprite> sprite_list = new List<Sprite>();

	public static int load_change0_int;
	public static int load_change1_int;
	public static int load_change2_int;
	public static int load_change3_int;
	public static int load_change4_int;
	public static int load_change5_int;
	public static int load_change6_int;

	public bool image_on = true;


	void Start () {


	}
	

	void Update () {
		if (image_on == true) {


			// 0 shows the shared sprite_list[0] and 1 shows the slot's own sprite at
			// sprite_list[N+1]. Other values leave the sprite as it is, and the lists need seven
			// images and eight sprites.
			if (load_change0_int == 0) {
				image_list [0].sprite = sprite_list [0];
			}
			if (load_change0_int == 1) {
				image_list [0].sprite = sprite_list [1];
			}


			if (load_change1_int == 0) {
				image_list [1].sprite = sprite_list [0];
			}
			if (load_change1_int == 1) {
				image_list [1].sprite = sprite_list [2];
			}


			if (load_change2_int == 0) {
				image_list [2].sprite = sprite_list [0];
			}
			if (load_change2_int == 1) {
				image_list [2].sprite = sprite_list [3];
			}


			if (load_change3_int == 0) {
				image_list [3].sprite = sprite_list [0];
			}
			if (load_change3_int == 1) {
				image_list [3].sprite = sprite_list [4];
			}


			if (load_change4_int == 0) {
				image_list [4].sprite = sprite_list [0];
			}
			if (load_change4_int == 1) {
				image_list [4].sprite = sprite_list [5];
			}


			if (load_change5_int == 0) {
				image_list [5].sprite = sprite_list [0];
			}
			if (load_change5_int == 1) {
				image_list [5].sprite = sprite_list [6];
			}


			if (load_change6_int == 0) {
				image_list [6].sprite = sprite_list [0];
			}
			if (load_change6_int == 1) {
				image_list [6].sprite = sprite_list [7];
			}


		}
	}
}
