/*
 * Plays a paged dialogue: each frame it shows the entries of text_list and image_list at
 * next_click. It advances on a mouse click, or every 0.1 seconds while the static skip_on is true.
 * Each click also spawns sound_ob to play that page's clip from sound_box_list, so all three lists
 * share one page index. Once next_click reaches the text count, it picks a scene name from
 * scene_name_list.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class text_script : MonoBehaviour
{
		public  bool load_flag;
		/// <summary>
		/// This is static so other code can turn skipping on; Start clears it.
		/// </summary>
		public static bool skip_on = true;
		public AsyncOperation async;
		//シーン遷移につかう
		public List<string> scene_name_list = new List<string> ();
		//画像のList 
		public List<Sprite> image_list = new List<Sprite> ();
		//インスペクターでテキスト箱を出現させプルダウンで打ち込む関数
		[TextArea(1, 6)]
		public List<string> text_list = new List<string> ();
		//箱に格納されているテキストの何番目が出ているものかを確認する変数
		public int next_click;
		//テキスト変更につかう
		public Text Text;
		//画像変更につかう
		public Image image;
		public List<AudioClip> sound_box_list = new List<AudioClip> ();//音格納
	
		public GameObject sound_ob;
		//１テキスト自動で次に飛ぶ時間 
		public float page_skip_time = 0.1f;

		// Use this for initialization
		void Start ()
		{
		skip_on = false;
		}
	
		// Update is called once per frame
		void Update ()
		{
		
			//クリックされている分　すなわち番号 小さい順にText.text代入させる
			Text.text = text_list [next_click];
			//クリックされている分　すなわち番号 小さい順に image.sprite代入させる
			image.sprite = image_list [next_click];
			//クリックされている分すなわち番号　が　箱の中に入っているテキストの数より小さかったらクリックを受け付ける処理
			if (text_list.Count > next_click) {
				// The countdown runs only while skipping is on, so a click, which clears skip_on,
				// freezes the timer where it stands.
				if (skip_on) {
					//スキップ画面タッチやキーでスキップオンにする 待ち時間を減らす
					page_skip_time -= Time.deltaTime;
				}
				if (page_skip_time < 0) {				
					//自動で２秒以内にクリックが変更されているのでそれをしないようにスキップ変数をはずす
					next_click++;
					// It is reset after each automatic advance, giving about ten pages per second.
					page_skip_time = 0.1f;
				}


				//クリックされたら　キー代入させる
				if (Input.GetMouseButtonDown (0)) {
					//音だけで音源を移動するのではないので変数sounの移動に依存しない音を作る
					GameObject ob =  Instantiate (sound_ob, transform.position, transform.rotation);
					//グローバル変数に一時的に音を入れる  入っている音が変わるごとに同じ実装をすることで音の格納とともに音源が置かれて継続的になる舞台を作る
					music_box.sources = ob.GetComponent<AudioSource> ();
					//グローバル変数が入っている所に奴ごとに音が乗っているリストを代入させる  　クリックごとに音を変える
					music_box.sources.clip = sound_box_list [next_click];
					//音源の音量を微調整する
					ob.GetComponent<AudioSource> ().volume = 0.6f;
					//代入した音を今音を再生させる
					music_box.sources.Play ();
					//代入した場所に残る事で永続できるようにした
					ob.GetComponent<music_play> ().onnryou = 0.2f;//音だけで音源を移動するのではないので変数sounの移動に依存しない音を作る

					// The click sound gets onnryou 0.2, so music_play starts fading it 0.2 seconds
					// in; the click also ends skipping.
					skip_on = false;
					next_click++;


				}//Textの１行もしくは１段落ごと

			
			}

			//箱に入ってるテキスト数がクリック回数よりも小さくなったら以下処理 
			if (text_list.Count <= next_click) {

				// Without load_flag, the first name is always used. With it, a set scene0_flag
				// picks the second name and an unset one picks the first.
				if (!load_flag) {
					async = SceneManager.LoadSceneAsync (scene_name_list [0]);//シーンの先読み　表示されない0行目の部分に表示される

					SceneManager.LoadScene (scene_name_list [0]);//先読みした番組表に切り替える関数

					async.allowSceneActivation = false;//シーンがロードされても切り替える準備は完了するが切り替えない
				}
				if (load_flag) {
					if (!button_script.scene0_flag) {
						async = SceneManager.LoadSceneAsync (scene_name_list [0]);//シーンの先読み　表示されない0行目の部分に表示される

						SceneManager.LoadScene (scene_name_list [0]);//先読みした番組表に切り替える関数

						async.allowSceneActivation = false;//シーンがロードされても切り替える準備は完了するが切り替えない

					}
					if (button_script.scene0_flag) {
						async = SceneManager.LoadSceneAsync (scene_name_list [1]);//シーンの先読み　表示されない0行目の部分に表示される

						SceneManager.LoadScene (scene_name_list [1]);//先読みした番組表に切り替える関数

						async.allowSceneActivation = false;//シーンがロードされても切り替える準備は完了するが切り替えない
				
					}
				}
		
			}
		}
}
