/*
 * Swaps the stage's UV set by wave. Below 5 it copies uv2 into uv, and each later band of five
 * takes the next set, up to uv7 from wave 25. Wave 7, for example, falls in the 5 to 9 band and
 * gets uv3.
 */
using UnityEngine;

public class stage_uv_change : MonoBehaviour {

	public Mesh mesh;
	public bool uv_flag1=true;
	public bool uv_flag2=true;
	public bool uv_flag3=true;
	public bool uv_flag4=true;
	public bool uv_flag5=true;
	public bool uv_flag6=true;

	void Start () {
		// This is the collider's sharedMesh, so the UV writes change that mesh asset.
		mesh = GetComponent<MeshCollider> ().sharedMesh;
	
	}
	

	void Update () {
		if (key_enter_script.wave_level < 5 && uv_flag1) {
		//uv2で上書きする
		mesh.uv = mesh.uv2;//書き換える部分　GetComponent<MeshFilter>().mesh.uv　の中にmesh.uv2に書き換えて入れる
		// Each band's flag is cleared once and never set again, so each band applies at most once.
		uv_flag1 = false;
	}
		if (key_enter_script.wave_level >=5 && key_enter_script.wave_level<10 &&  uv_flag2) {//差し替え実行
			//uv3で上書きする
			mesh.uv = mesh.uv3;
			uv_flag2 = false;
		}

		if (key_enter_script.wave_level >=10 && key_enter_script.wave_level<15 &&  uv_flag3) {//差し替え実行
			//uv4で上書きする
			mesh.uv = mesh.uv4;
			uv_flag3 = false;
		}

		if (key_enter_script.wave_level >=15 && key_enter_script.wave_level<20 &&  uv_flag4) {//差し替え実行
			//uv5で上書きする
			mesh.uv = mesh.uv5;
			uv_flag4 = false;
		}

		if (key_enter_script.wave_level >=20 && key_enter_script.wave_level<25 &&  uv_flag5) {//差し替え実行
			//uv6で上書きする
			mesh.uv = mesh.uv6;
			uv_flag5 = false;
		}	

		if (key_enter_script.wave_level >=25 &&  uv_flag6) {//差し替え実行
			//uv7で上書きする
			mesh.uv = mesh.uv7;
			uv_flag6 = false;
		}	
	
	}
}
