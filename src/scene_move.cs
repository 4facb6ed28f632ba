using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class scene_move : MonoBehaviour {
	
	public List<string> scene_name_list = new List<string> ();//シーンファイル名を格納する
	public AsyncOperation async;
	public float move_time = 2.0f;//消える時間
	// Use this for initialization
	void Start () {

	}

	
	// Update is called once per frame
	void Update () {

		// After move_time (2 seconds by default) counts down, the first scene in the list is
		// loaded; this repeats every frame after that.
		move_time -= Time.deltaTime;	

		if (move_time < 0) {
			async = SceneManager.LoadSceneAsync (scene_name_list [0]);//シーンの先読み　表示されない0行目の部分に表示される

			SceneManager.LoadScene (scene_name_list [0]);//先読みした番組表に切り替える関数

			async.allowSceneActivation = false;//シーンがロードされても切り替える準備は完了するが切り替えない
			 }
	
	}
}
