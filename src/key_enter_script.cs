/*
 * Runs one typing-driven round. Each frame it checks the defence for defeat, counts down the wave
 * clock, applies level-ups, reads the prompted letter key and redraws the HUD, in that fixed order
 * inside Update. Progress lives in public static fields, so other scripts can read and change
 * defence, experience, cost and the flags, and these values outlive this component; Start resets
 * only some of them. A correct key press feeds either the player bar or the trap bar, chosen by
 * key_change. Sound cues are spawned from sound_ob, with clips picked by index from
 * sound_box_list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The Text, Image and Slider fields below are written on every active frame without checks, so all
/// of them must be assigned in the scene whenever active_flag is true.
/// </summary>
public class key_enter_script : MonoBehaviour {
    /// <summary>
    /// Upper bound of the defence bar. Start sets it to 10, and each player level-up adds ten times
    /// the new level, so reaching level 2 makes it 30.
    /// </summary>
    public static float defence_hp_max = 10;
    /// <summary>
    /// Current defence. HP_dead treats any value at or below 0 as defeat. Start fills it from
    /// defence_hp_max, and each player level-up adds the same amount it adds to the maximum.
    /// </summary>
    public static float defence_hp;
    /// <summary>
    /// When false, key_random blanks both prompt texts and reads no keys at all. Start does not
    /// reset it, so its last static value carries into a new round.
    /// </summary>
    public static bool key_input_flag = true;
    /// <summary>
    /// UI_display lights build_plus_image only while this is at most exp and cost_flag is true.
    /// With the starting values 2 and 10 it is lit. Start does not reset it.
    /// </summary>
    public static float cost = 2; //+のコスト
    /// <summary>
    /// Grows at each wave end by itself times the finished wave number: 10 becomes 20 after wave 1,
    /// then 60 after wave 2. Start does not reset it, so it carries over between rounds.
    /// </summary>
    public static float exp = 10; //+キーを持つ経験値
    /// <summary>
    /// Routes a correct key press: 0 adds to the player bar and 1 to the trap bar. It also decides
    /// which prompt text is shown and which keyboard image is lit. Any other value adds to neither
    /// bar.
    /// </summary>
    public static int key_change;
    /// <summary>
    /// When false, build_plus_image is black whatever exp holds. Start sets it back to true.
    /// </summary>
    public static bool cost_flag = true;
    public static int player_level = 1; // 現在のレベル
    /// <summary>
    /// Reset to 0 on each level-up, so any surplus from a large press is dropped rather than
    /// carried into the next level.
    /// </summary>
    public static float player_level_exp = 0; // 現在の経験値
    /// <summary>
    /// Grows by an eighth of itself at each level-up: 10, then 11.25, then 12.65625.
    /// </summary>
    public static float player_level_exp_max = 10; // 指定経験値
    /// <summary>
    /// Within this script it is only reset to 1 in Start and shown as the trap level; no code here
    /// raises it.
    /// </summary>
    public static int build_level = 1; // 現在のレベル
    /// <summary>
    /// Filled by key presses while key_change is 1. Once it reaches build_level_exp_max, the trap
    /// images turn white, the trap prompt is hidden and the full-bar cue plays once.
    /// </summary>
    public static float build_level_exp = 0; // 現在の経験値
    /// <summary>
    /// Compared with build_level_exp every frame. This script sets it only in Start, so the trap
    /// bar's size stays 10 here.
    /// </summary>
    public static float build_level_exp_max = 10; // 指定経験値
    /// <summary>
    /// Only zeroed in Start within this script.
    /// </summary>
    public static float build_use_exp;
    /// <summary>
    /// Shown on build_plus_Text as "+ n"; Start zeroes it.
    /// </summary>
    public static int build_plus = 0;
    /// <summary>
    /// While the trap bar is full, level_config copies build_plus_flag_once into this field on
    /// every frame.
    /// </summary>
    public static bool build_plus_flag = true;
    public static bool build_plus_flag_once = true;
    /// <summary>
    /// Lets the trap-bar-full cue play one time. level_config clears it after playing, and Start
    /// sets it to true again.
    /// </summary>
    public static bool build_level_up_sound_flag = true;
    /// <summary>
    /// One-shot request consumed at the end of level_config, where it adds 1 to
    /// build_level_exp_select and is cleared in the same call.
    /// </summary>
    public static bool build_level_flag;
    /// <summary>
    /// Armed by each player level-up. Only the switch's default branch, reached when player_level
    /// is above 200, turns it into build_level_flag, so each level-up past 200 adds exactly one to
    /// the trap base.
    /// </summary>
    public static bool build_level_flag_once = false;

    /// <summary>
    /// Holds the letter prompt. When key_change is 1, key_random moves the prompt from here to
    /// keyboard_build_Text and blanks this one.
    /// </summary>
    public Text keyboard_player_Text;
    public Text keyboard_build_Text;
    public Text player_level_Text;
    public Text build_level_Text;
    /// <summary>
    /// Wave number, timer and bonus texts are rewritten every frame by UI_display from the static
    /// wave fields.
    /// </summary>
    public Text wave_level_Text;
    public Text wave_bonus_Text;
    public Text wave_time_Text;
    public Text cost_Text; //コスト表示
    public Text build_plus_Text;
    public Text exp_Text; //経験値表示

    /// <summary>
    /// When true, time_wave_v loads the loading_trial scene once wave_time falls to 250 or below,
    /// which is 350 seconds into a wave.
    /// </summary>
    public bool trial_flag;
    /// <summary>
    /// Holds the handle from the most recent LoadSceneAsync call in HP_dead or time_wave_v.
    /// </summary>
    public AsyncOperation async;
    /// <summary>
    /// Prefab spawned for every sound cue. It needs an AudioSource and a music_play component,
    /// because both are fetched with GetComponent right after Instantiate.
    /// </summary>
    public GameObject sound_ob;
    /// <summary>
    /// Lit white whenever the trap bar is full and black otherwise. build_image follows the same
    /// rule but also needs move_action.dist_enter of at least 0.8.
    /// </summary>
    public Image build_level_image;
    public Image build_image;
    /// <summary>
    /// White only while cost_flag is true and cost is at most exp.
    /// </summary>
    public Image build_plus_image;
    /// <summary>
    /// The two keyboard images swap colours with key_change: 0 lights this one, 1 lights
    /// player_keyboard_image.
    /// </summary>
    public Image build_keyboard_image;
    public Image player_keyboard_image;

    /// <summary>
    /// UI_display re-syncs all three sliders from the static values on every frame, so editing them
    /// elsewhere has no lasting effect.
    /// </summary>
    public Slider p_slider_hp;
    public Slider p_slider_player_level_bar;
    public Slider p_slider_build_level_bar;


    /// <summary>
    /// Index of the prompted letter. Random.Range(1, 26) on ints returns 1 to 25, so every new pick
    /// lands in cases 1 to 25 of key_random. Several indices ask for the same letter: 1 and 22 ask
    /// for B, 2 and 4 for C, 3 and 12 for M, 15 and 18 for P, 16 and 21 for V.
    /// </summary>
    public int key_select;
    /// <summary>
    /// Gates both Start and Update. When false, the component neither resets nor changes any state
    /// and draws nothing.
    /// </summary>
    public bool active_flag = true;

    /// <summary>
    /// Scenes loaded on defeat, indexed by wave band in HP_dead. Because wave 25 and above uses
    /// index 5, the list needs six entries.
    /// </summary>
    public List<string> scene_name_list = new List<string>();


    /// <summary>
    /// Clips by index: 0 defeat, 1 wave start, 2 wave end, 3 player level-up, 4 trap bar full, 5
    /// correct key. At least six clips are needed.
    /// </summary>
    public List<AudioClip> sound_box_list = new List<AudioClip>();
    /// <summary>
    /// Per-press base for the trap bar. level_config rewrites it on every frame from player_level
    /// while that level is between 0 and 200.
    /// </summary>
    public static float build_level_exp_select = 1;
    /// <summary>
    /// Per-press base for the player bar. Nothing in this script changes it from 1.
    /// </summary>
    public static float player_level_exp_select = 1;
    /// <summary>
    /// Latch so the defeat cue and scene load happen on one frame only. It is an instance field, so
    /// a freshly loaded copy of this component starts with it true again.
    /// </summary>
    public bool dead_flag = true;
    /// <summary>
    /// Raised by one each time wave_time runs out. It selects the defeat scene and appears as a
    /// power in both experience formulas. Start does not reset it.
    /// </summary>
    public static int wave_level = 1;
    public static int wave_best = 1;
    /// <summary>
    /// Seconds left in the current wave, counting down from 600. The start cue fires at 500 and the
    /// wave ends at 0.
    /// </summary>
    public static float wave_time = 600;
    /// <summary>
    /// True between the wave start cue and the wave end cue. Start sets it false so the start cue
    /// can play in the first wave.
    /// </summary>
    public bool wave_flag = true;

    /// <summary>
    /// Text form of the prompted key, rewritten by key_random on each frame that input is enabled.
    /// </summary>
    public string keycode_string = string.Empty;

    /// <summary>
    /// Resets health, both level bars, the used-exp and plus counters and the wave timer, then
    /// draws the first prompt. exp, cost, wave_level, key_input_flag and the build_level flags are
    /// left alone, so they keep whatever the static fields already held.
    /// </summary>
    void Start() {
        if(active_flag == true) {
            cost_flag = true;
            build_level_up_sound_flag = true;


            //HP
            defence_hp = 0;
            defence_hp_max = 10;

            //player
            player_level = 1;
            player_level_exp = 0;
            player_level_exp_max = 10;

            build_level = 1;
            build_level_exp = 0;
            build_level_exp_max = 10;

            //使った経験値
            build_use_exp = 0;

            //プラスの検索
            build_plus = 0;

            //WAVE    
            wave_time = 600f;
            // Left false so that time_wave_v plays the start cue once wave_time reaches 500.
            wave_flag = false;
            //初期HP設定
            defence_hp = defence_hp_max;
            p_slider_hp.value = defence_hp;
            p_slider_hp.maxValue = defence_hp_max;

            //初期play-levelバー
            p_slider_player_level_bar.value = player_level_exp;
            p_slider_player_level_bar.maxValue = player_level_exp_max;

            //初期build-levelバー
            p_slider_build_level_bar.value = build_level_exp;
            p_slider_build_level_bar.maxValue = build_level_exp_max;
            //初期キー
            key_select = Random.Range(1, 26);
        }
    }

    /// <summary>
    /// The call order matters. level_config runs before key_random, so a press that fills a bar
    /// becomes a level-up on the next frame. UI_display runs last, so the HUD shows the values of
    /// this frame.
    /// </summary>
    void Update() {
        if (active_flag == true) {
            //HP,DEAD
            HP_dead();
            //タイマー、WAVE
            time_wave_v();
            //レベル設定
            level_config();
            //キー入力ランダム
            key_random();
            //UI表示
            UI_display();
        }
    }

    /// <summary>
    /// On the first frame that defence_hp is 0 or below, plays the defeat cue and loads a scene
    /// picked by wave band: waves up to 4 use entry 0, 5–9 entry 1, 10–14 entry 2, 15–19 entry 3,
    /// 20–24 entry 4, and 25 or more entry 5. For example, wave 12 loads scene_name_list[2]. The
    /// bands cover every int, so exactly one branch runs.
    /// </summary>
    void HP_dead() {
        if (defence_hp <= 0 && dead_flag == true) {
            Debug.Log("dead");
            //サウンド再生
            var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
            music_box.sources = go_show.GetComponent<AudioSource>();
            music_box.sources.clip = sound_box_list[0];
            go_show.GetComponent<AudioSource>().volume = 0.6f;
            music_box.sources.Play();
            go_show.GetComponent<music_play>().onnryou = 0.2f;
            if (wave_level < 5) {
                async = SceneManager.LoadSceneAsync(scene_name_list[0]);
                SceneManager.LoadScene(scene_name_list[0]);
                //遷移を抑制
                async.allowSceneActivation = false;
            }
            if (wave_level >= 5 && wave_level < 10) {
                async = SceneManager.LoadSceneAsync(scene_name_list[1]);
                SceneManager.LoadScene(scene_name_list[1]);
                //遷移を抑制
                async.allowSceneActivation = false;
            }
            if (wave_level >= 10 && wave_level < 15) {
                async = SceneManager.LoadSceneAsync(scene_name_list[2]);
                SceneManager.LoadScene(scene_name_list[2]);
                //遷移を抑制
                async.allowSceneActivation = false;
            }
            if (wave_level >= 15 && wave_level < 20) {
                async = SceneManager.LoadSceneAsync(scene_name_list[3]);
                SceneManager.LoadScene(scene_name_list[3]);
                //遷移を抑制
                async.allowSceneActivation = false;
            }
            if (wave_level >= 20 && wave_level < 25) {
                async = SceneManager.LoadSceneAsync(scene_name_list[4]);
                SceneManager.LoadScene(scene_name_list[4]);
                //遷移を抑制
                async.allowSceneActivation = false;
            }
            if (wave_level >= 25) {
                async = SceneManager.LoadSceneAsync(scene_name_list[5]);
                SceneManager.LoadScene(scene_name_list[5]);
                //遷移を抑制
                async.allowSceneActivation = false;
            }
            // Cleared after loading, so later frames with defence_hp still at or below 0 do
            // nothing more.
            dead_flag = false;
        }
    }

    /// <summary>
    /// Counts wave_time down by the frame's elapsed seconds. At 500 or less the start cue plays
    /// once per wave, guarded by wave_flag. At 0 or less the wave is cleared: with exp at 10,
    /// finishing wave 1 adds 10 × 1 to give 20, and wave_level becomes 2.
    /// </summary>
    void time_wave_v() {
        wave_time -= Time.deltaTime;
        if (wave_time <= 500 && wave_flag == false) {
            Debug.Log("start");
            //サウンド再生
            var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
            music_box.sources = go_show.GetComponent<AudioSource>();
            music_box.sources.clip = sound_box_list[1];
            go_show.GetComponent<AudioSource>().volume = 0.6f;
            music_box.sources.Play();
            go_show.GetComponent<music_play>().onnryou = 0.2f;
            // Set here so the start cue plays once, and so the end cue below knows the wave
            // actually began.
            wave_flag = true;
        }
        if (wave_time <= 0) {
            // Done before wave_level++, so the bonus uses the number of the wave just finished.
            exp += exp * wave_level; //クリア時に経験値
            wave_level++;            
            // The timer is set back to 600 rather than raised by 600, so any overshoot below 0
            // from a long frame is discarded.
            wave_time = 600f;
            // The end cue plays only if the start cue played, and clearing the flag re-arms the
            // start cue for the next wave.
            if (wave_flag == true) {
                Debug.Log("end");
                //サウンド再生
                var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                music_box.sources = go_show.GetComponent<AudioSource>();
                music_box.sources.clip = sound_box_list[2];
                go_show.GetComponent<AudioSource>().volume = 0.6f;
                music_box.sources.Play();
                go_show.GetComponent<music_play>().onnryou = 0.2f;
                // The next wave's start cue fires again once wave_time has counted from 600 down
                // to 500.
                wave_flag = false;
            }
        }
        // This check has no latch. While trial_flag is true, it runs on every frame from 250
        // seconds down until the scene changes.
        if (trial_flag == true && wave_time <= 250) {
            async = SceneManager.LoadSceneAsync("loading_trial");
            SceneManager.LoadScene("loading_trial");
            //遷移を抑制
            async.allowSceneActivation = false;
        }
    }

    /// <summary>
    /// Writes the HUD texts with the "0" format, so floats are rounded to whole numbers; wave_time
    /// 499.6 shows as 500. It then colours the trap, plus and keyboard images and re-syncs the
    /// three sliders.
    /// </summary>
    void UI_display() {
        player_level_Text.text = "player level " + player_level.ToString("0");
        build_level_Text.text = "trap level " + build_level.ToString("0");
        wave_level_Text.text = "wave  " + wave_level.ToString("0");
        wave_time_Text.text = "time " + wave_time.ToString("0");
        wave_bonus_Text.text = "× wave " + wave_level.ToString("0") + " bonus";
        cost_Text.text = "cost " + cost.ToString("0") + " ";
        exp_Text.text = "exp " + exp.ToString("0");
        build_plus_Text.text = "+ " + build_plus.ToString("0");

        // With a full trap bar the level image lights. The build image also depends on
        // move_action.dist_enter, so it can switch between white and black from frame to frame as
        // that distance changes.
        if (build_level_exp >= build_level_exp_max) {
            if(move_action.dist_enter >= 0.8f) {
                build_image.color = Color.white;
            }
            if (move_action.dist_enter < 0.8f) {
                build_image.color = Color.black;
            }
            build_level_image.color = Color.white;
        }
        // When the bar is not full, both trap images are black regardless of the distance.
        if (build_level_exp < build_level_exp_max) {
            build_image.color = Color.black;
            build_level_image.color = Color.black;
        }


        // The plus image lights only when purchasing is enabled and affordable. Cost 2 with exp 10
        // gives white, while cost 12 with exp 10 gives black.
        if (cost_flag == true) {       
            if (cost <= exp) {
                build_plus_image.color = Color.white;
            }
            if (cost > exp) {
                build_plus_image.color = Color.black;
            }
        }
        if (cost_flag == false) {
            // A disabled purchase always shows black, even when exp would cover the cost.
            build_plus_image.color = Color.black;
        }

        // With key_change 0 the trap keyboard image is white and the player one black; with 1 the
        // colours swap. Other values leave both images as they were.
        if (key_change == 0) {
            player_keyboard_image.color = Color.black;
            build_keyboard_image.color = Color.white;
        }
        if (key_change == 1) {
            player_keyboard_image.color = Color.white;
            build_keyboard_image.color = Color.black;
        }


        // Values and maxima are re-applied each frame because the level-up code changes them. Each
        // maxValue is set before its value, so a value is not clamped to the old maximum.
        p_slider_hp.maxValue = defence_hp_max;
        p_slider_hp.value = defence_hp;
        //player level バー
        p_slider_player_level_bar.maxValue = player_level_exp_max;
        p_slider_player_level_bar.value = player_level_exp;
        //build level バー
        p_slider_build_level_bar.maxValue = build_level_exp_max;
        p_slider_build_level_bar.value = build_level_exp;
    }

    /// <summary>
    /// Checks the player bar for a level-up, reports a full trap bar, then maps player_level to
    /// build_level_exp_select and applies any pending +1. Only one player level is gained per call,
    /// even if the bar holds several levels' worth, because the experience is set to 0 rather than
    /// reduced by the maximum.
    /// </summary>
    void level_config() {
        // レベルを上げる
        if (player_level_exp_max <= player_level_exp) {
            player_level++;                             // レベルを1上げる
            player_level_exp = 0;                       // 獲得経験値を0にリセット
            // The maximum grows by an eighth of itself: 10 becomes 11.25, then 12.65625, so each
            // level needs 12.5% more experience than the last.
            player_level_exp_max += (player_level_exp_max / 8);
            // Uses the level after the increment. Reaching level 2 adds 20 to both current and
            // maximum defence, so a full 10/10 bar becomes 30/30 and a damaged 4/10 becomes 24/30.
            defence_hp += (player_level * 10);
            defence_hp_max += (player_level * 10);

            //サウンド再生
            var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
            music_box.sources = go_show.GetComponent<AudioSource>();
            music_box.sources.clip = sound_box_list[3];
            go_show.GetComponent<AudioSource>().volume = 0.6f;
            music_box.sources.Play();
            go_show.GetComponent<music_play>().onnryou = 0.2f;

            // Arms the one-time +1 that the switch's default branch applies once player_level is
            // above 200.
            build_level_flag_once = true;
        }

        // The build bar only reports being full here; build_level and build_level_exp are not
        // changed in this method. The cue plays once, and build_level_up_sound_flag stays false
        // until Start or a build, purchase or trap level-up re-arms it.
        if (build_level_exp_max <= build_level_exp) {
            if (build_plus_flag_once == true) {
                // While the bar stays full, build_plus_flag follows build_plus_flag_once. Nothing
                // here changes it while the bar is below its maximum.
                build_plus_flag = true;
            }
            if (build_plus_flag_once == false) {
                build_plus_flag = false;
            }
            // Guarded so the full-bar cue plays once rather than on every frame the bar stays
            // full.
            if(build_level_up_sound_flag == true) {
                //サウンド再生
                var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                music_box.sources = go_show.GetComponent<AudioSource>();
                music_box.sources.clip = sound_box_list[4];
                go_show.GetComponent<AudioSource>().volume = 0.6f;
                music_box.sources.Play();
                go_show.GetComponent<music_play>().onnryou = 0.2f;
                build_level_up_sound_flag = false;
            }
        }

        // Looks up the trap bar's per-press base from player_level: level 1 gives 2, level 12
        // gives 20, level 129 gives 241. The values do not follow one formula and jump at several
        // levels, so read them from the cases. Because this runs every frame, any other write to
        // build_level_exp_select is overwritten while player_level is 0 to 200.
        switch (player_level) {
            case 0:
                build_level_exp_select = 1;
                break;
            case 1:
                build_level_exp_select = 2;
                break;
            case 2:
                build_level_exp_select = 5;
                break;
            case 3:
                build_level_exp_select = 6;
                break;
            case 4:
                build_level_exp_select = 7;
                break;
            case 5:
                build_level_exp_select = 8;
                break;
            case 6:
                build_level_exp_select = 9;
                break;
            case 7:
                build_level_exp_select = 10;
                break;
            case 8:
                build_level_exp_select = 11;
                break;
            case 9:
                build_level_exp_select = 12;
                break;
            case 10:
                build_level_exp_select = 13;
                break;
            case 11:
                build_level_exp_select = 14;
                break;
            case 12:
                build_level_exp_select = 20;
                break;
            case 13:
                build_level_exp_select = 21;
                break;
            case 14:
                build_level_exp_select = 22;
                break;
            case 15:
                build_level_exp_select = 23;
                break;
            case 16:
                build_level_exp_select = 24;
                break;
            case 17:
                build_level_exp_select = 25;
                break;
            case 18:
                build_level_exp_select = 26;
                break;
            case 19:
                build_level_exp_select = 27;
                break;
            case 20:
                build_level_exp_select = 28;
                break;
            case 21:
                build_level_exp_select = 29;
                break;
            case 22:
                build_level_exp_select = 30;
                break;
            case 23:
                build_level_exp_select = 35;
                break;
            case 24:
                build_level_exp_select = 36;
                break;
            case 25:
                build_level_exp_select = 37;
                break;
            case 26:
                build_level_exp_select = 38;
                break;
            case 27:
                build_level_exp_select = 39;
                break;
            case 28:
                build_level_exp_select = 40;
                break;
            case 29:
                build_level_exp_select = 41;
                break;
            case 30:
                build_level_exp_select = 42;
                break;
            case 31:
                build_level_exp_select = 43;
                break;
            case 32:
                build_level_exp_select = 44;
                break;
            case 33:
                build_level_exp_select = 45;
                break;
            case 34:
                build_level_exp_select = 46;
                break;
            case 35:
                build_level_exp_select = 47;
                break;
            case 36:
                build_level_exp_select = 48;
                break;
            case 37:
                build_level_exp_select = 49;
                break;
            case 38:
                build_level_exp_select = 50;
                break;
            case 39:
                build_level_exp_select = 51;
                break;
            case 40:
                build_level_exp_select = 52;
                break;
            case 41:
                build_level_exp_select = 53;
                break;
            case 42:
                build_level_exp_select = 54;
                break;
            case 43:
                build_level_exp_select = 55;
                break;
            case 44:
                build_level_exp_select = 56;
                break;
            case 45:
                build_level_exp_select = 57;
                break;
            case 46:
                build_level_exp_select = 58;
                break;
            case 47:
                build_level_exp_select = 59;
                break;
            case 48:
                build_level_exp_select = 60;
                break;
            case 49:
                build_level_exp_select = 65;
                break;
            case 50:
                build_level_exp_select = 66;
                break;
            case 51:
                build_level_exp_select = 67;
                break;
            case 52:
                build_level_exp_select = 68;
                break;
            case 53:
                build_level_exp_select = 69;
                break;
            case 54:
                build_level_exp_select = 70;
                break;
            case 55:
                build_level_exp_select = 71;
                break;
            case 56:
                build_level_exp_select = 72;
                break;
            case 57:
                build_level_exp_select = 73;
                break;
            case 58:
                build_level_exp_select = 74;
                break;
            case 59:
                build_level_exp_select = 75;
                break;
            case 60:
                build_level_exp_select = 76;
                break;
            case 61:
                build_level_exp_select = 76;
                break;
            case 62:
                build_level_exp_select = 77;
                break;
            case 63:
                build_level_exp_select = 78;
                break;
            case 64:
                build_level_exp_select = 79;
                break;
            case 65:
                build_level_exp_select = 80;
                break;
            case 66:
                build_level_exp_select = 85;
                break;
            case 67:
                build_level_exp_select = 86;
                break;
            case 68:
                build_level_exp_select = 87;
                break;
            case 69:
                build_level_exp_select = 88;
                break;
            case 70:
                build_level_exp_select = 89;
                break;
            case 71:
                build_level_exp_select = 90;
                break;
            case 72:
                build_level_exp_select = 91;
                break;
            case 73:
                build_level_exp_select = 92;
                break;
            case 74:
                build_level_exp_select = 93;
                break;
            case 75:
                build_level_exp_select = 94;
                break;
            case 76:
                build_level_exp_select = 95;
                break;
            case 77:
                build_level_exp_select = 99;
                break;
            case 78:
                build_level_exp_select = 100;
                break;
            case 79:
                build_level_exp_select = 101;
                break;
            case 80:
                build_level_exp_select = 102;
                break;
            case 81:
                build_level_exp_select = 103;
                break;
            case 82:
                build_level_exp_select = 104;
                break;
            case 83:
                build_level_exp_select = 105;
                break;
            case 84:
                build_level_exp_select = 106;
                break;
            case 85:
                build_level_exp_select = 107;
                break;
            case 86:
                build_level_exp_select = 108;
                break;
            case 87:
                build_level_exp_select = 109;
                break;
            case 88:
                build_level_exp_select = 110;
                break;
            case 89:
                build_level_exp_select = 111;
                break;
            case 90:
                build_level_exp_select = 112;
                break;
            case 91:
                build_level_exp_select = 113;
                break;
            case 92:
                build_level_exp_select = 114;
                break;
            case 93:
                build_level_exp_select = 115;
                break;
            case 94:
                build_level_exp_select = 116;
                break;
            case 95:
                build_level_exp_select = 117;
                break;
            case 96:
                build_level_exp_select = 118;
                break;
            case 97:
                build_level_exp_select = 119;
                break;
            case 98:
                build_level_exp_select = 120;
                break;
            case 99:
                build_level_exp_select = 121;
                break;
            case 100:
                build_level_exp_select = 121;
                break;
            case 101:
                build_level_exp_select = 122;
                break;
            case 102:
                build_level_exp_select = 125;
                break;
            case 103:
                build_level_exp_select = 126;
                break;
            case 104:
                build_level_exp_select = 127;
                break;
            case 105:
                build_level_exp_select = 128;
                break;
            case 106:
                build_level_exp_select = 129;
                break;
            case 107:
                build_level_exp_select = 130;
                break;
            case 108:
                build_level_exp_select = 131;
                break;
            case 109:
                build_level_exp_select = 132;
                break;
            case 110:
                build_level_exp_select = 133;
                break;
            case 111:
                build_level_exp_select = 134;
                break;
            case 112:
                build_level_exp_select = 135;
                break;
            case 113:
                build_level_exp_select = 136;
                break;
            case 114:
                build_level_exp_select = 137;
                break;
            case 115:
                build_level_exp_select = 138;
                break;
            case 116:
                build_level_exp_select = 139;
                break;
            case 117:
                build_level_exp_select = 140;
                break;
            case 118:
                build_level_exp_select = 141;
                break;
            case 119:
                build_level_exp_select = 142;
                break;
            case 120:
                build_level_exp_select = 143;
                break;
            case 121:
                build_level_exp_select = 144;
                break;
            case 122:
                build_level_exp_select = 145;
                break;
            case 123:
                build_level_exp_select = 146;
                break;
            case 124:
                build_level_exp_select = 147;
                break;
            case 125:
                build_level_exp_select = 148;
                break;
            case 126:
                build_level_exp_select = 149;
                break;
            case 127:
                build_level_exp_select = 150;
                break;
            case 128:
                build_level_exp_select = 151;
                break;
            case 129:
                build_level_exp_select = 241;
                break;
            case 130:
                build_level_exp_select = 242;
                break;
            case 131:
                build_level_exp_select = 243;
                break;
            case 132:
                build_level_exp_select = 244;
                break;
            case 133:
                build_level_exp_select = 245;
                break;
            case 134:
                build_level_exp_select = 246;
                break;
            case 135:
                build_level_exp_select = 247;
                break;
            case 136:
                build_level_exp_select = 248;
                break;
            case 137:
                build_level_exp_select = 249;
                break;
            case 138:
                build_level_exp_select = 250;
                break;
            case 139:
                build_level_exp_select = 251;
                break;
            case 140:
                build_level_exp_select = 252;
                break;
            case 141:
                build_level_exp_select = 253;
                break;
            case 142:
                build_level_exp_select = 254;
                break;
            case 143:
                build_level_exp_select = 255;
                break;
            case 144:
                build_level_exp_select = 256;
                break;
            case 145:
                build_level_exp_select = 257;
                break;
            case 146:
                build_level_exp_select = 258;
                break;
            case 147:
                build_level_exp_select = 259;
                break;
            case 148:
                build_level_exp_select = 260;
                break;
            case 149:
                build_level_exp_select = 265;
                break;
            case 150:
                build_level_exp_select = 266;
                break;
            case 151:
                build_level_exp_select = 267;
                break;
            case 152:
                build_level_exp_select = 268;
                break;
            case 153:
                build_level_exp_select = 269;
                break;
            case 154:
                build_level_exp_select = 270;
                break;
            case 155:
                build_level_exp_select = 271;
                break;
            case 156:
                build_level_exp_select = 272;
                break;
            case 157:
                build_level_exp_select = 273;
                break;
            case 158:
                build_level_exp_select = 274;
                break;
            case 159:
                build_level_exp_select = 275;
                break;
            case 160:
                build_level_exp_select = 276;
                break;
            case 161:
                build_level_exp_select = 276;
                break;
            case 162:
                build_level_exp_select = 277;
                break;
            case 163:
                build_level_exp_select = 278;
                break;
            case 164:
                build_level_exp_select = 279;
                break;
            case 165:
                build_level_exp_select = 280;
                break;
            case 166:
                build_level_exp_select = 285;
                break;
            case 167:
                build_level_exp_select = 286;
                break;
            case 168:
                build_level_exp_select = 287;
                break;
            case 169:
                build_level_exp_select = 288;
                break;
            case 170:
                build_level_exp_select = 289;
                break;
            case 171:
                build_level_exp_select = 290;
                break;
            case 172:
                build_level_exp_select = 291;
                break;
            case 173:
                build_level_exp_select = 292;
                break;
            case 174:
                build_level_exp_select = 293;
                break;
            case 175:
                build_level_exp_select = 294;
                break;
            case 176:
                build_level_exp_select = 295;
                break;
            case 177:
                build_level_exp_select = 299;
                break;
            case 178:
                build_level_exp_select = 300;
                break;
            case 179:
                build_level_exp_select = 301;
                break;
            case 180:
                build_level_exp_select = 302;
                break;
            case 181:
                build_level_exp_select = 303;
                break;
            case 182:
                build_level_exp_select = 304;
                break;
            case 183:
                build_level_exp_select = 305;
                break;
            case 184:
                build_level_exp_select = 306;
                break;
            case 185:
                build_level_exp_select = 307;
                break;
            case 186:
                build_level_exp_select = 308;
                break;
            case 187:
                build_level_exp_select = 309;
                break;
            case 188:
                build_level_exp_select = 310;
                break;
            case 189:
                build_level_exp_select = 311;
                break;
            case 190:
                build_level_exp_select = 312;
                break;
            case 191:
                build_level_exp_select = 313;
                break;
            case 192:
                build_level_exp_select = 314;
                break;
            case 193:
                build_level_exp_select = 315;
                break;
            case 194:
                build_level_exp_select = 316;
                break;
            case 195:
                build_level_exp_select = 317;
                break;
            case 196:
                build_level_exp_select = 318;
                break;
            case 197:
                build_level_exp_select = 319;
                break;
            case 198:
                build_level_exp_select = 320;
                break;
            case 199:
                build_level_exp_select = 321;
                break;
            case 200:
                build_level_exp_select = 321;
                break;
            // Above 200 no value is assigned, so the last one stays (321 from level 200). Each
            // further level-up then raises it by one through build_level_flag, so level 201 gives
            // 322 and level 202 gives 323.
            default:
                if (build_level_flag_once == true) {
                    build_level_flag = true;
                    build_level_flag_once = false;
                }                    
                break;
        }
        // The request is consumed in the same call that raised it, so each qualifying level-up
        // adds exactly 1.
        if (build_level_flag == true) {
            build_level_exp_select++;
            build_level_flag = false;
        }

    }

    /// <summary>
    /// Shows the prompt for key_select. On the frame that key goes down, it adds experience through
    /// key_select_config and plays clip 5. When that key is released, a new key_select is drawn.
    /// GetKeyDown fires once per press, so holding the key adds only once. Each case repeats these
    /// steps with its own letter, and the default branch uses Z.
    /// </summary>
    void key_random() {
        // Disabled input hides both prompts and skips the key check entirely, so no experience can
        // be gained.
        if (key_input_flag == false) {
            keyboard_player_Text.text = string.Empty;
            keyboard_build_Text.text = string.Empty;
        }
        if (key_input_flag == true) {

            switch (key_select) {
                //0
                case 0:
                    // The prompt text is rewritten every frame. When key_change is 1, the routing
                    // after the switch moves it to the build text.
                    keycode_string = "KeyCode.N";
                    keyboard_player_Text.text = "N キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.N)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.N)) {
                        // A fresh draw can return the same index, or another index for the same
                        // letter, so the same key may be asked for again right away.
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //1
                case 1:
                    keycode_string = "KeyCode.B";
                    keyboard_player_Text.text = "B キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.B)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.B)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //2
                case 2:
                    keycode_string = "KeyCode.C";
                    keyboard_player_Text.text = "C キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.C)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.C)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //3
                case 3:
                    keycode_string = "KeyCode.M";
                    keyboard_player_Text.text = "M キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.M)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.M)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //4
                case 4:
                    keycode_string = "KeyCode.C";
                    keyboard_player_Text.text = "C キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.C)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.C)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //5
                case 5:
                    keycode_string = "KeyCode.F";
                    keyboard_player_Text.text = "F キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.F)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.F)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //6
                case 6:
                    keycode_string = "KeyCode.G";
                    keyboard_player_Text.text = "G キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.G)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.G)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //7
                case 7:
                    keycode_string = "KeyCode.H";
                    keyboard_player_Text.text = "H キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.H)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.H)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //8
                case 8:
                    keycode_string = "KeyCode.I";
                    keyboard_player_Text.text = "I キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.I)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.I)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //9
                case 9:
                    keycode_string = "KeyCode.J";
                    keyboard_player_Text.text = "J キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.J)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.J)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //10
                case 10:
                    keycode_string = "KeyCode.K";
                    keyboard_player_Text.text = "K キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.K)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.K)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //11
                case 11:
                    keycode_string = "KeyCode.L";
                    keyboard_player_Text.text = "L キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.L)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.L)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //12
                case 12:
                    keycode_string = "KeyCode.M";
                    keyboard_player_Text.text = "M キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.M)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.M)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //13
                case 13:
                    keycode_string = "KeyCode.N";
                    keyboard_player_Text.text = "N キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.N)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.N)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //14
                case 14:
                    keycode_string = "KeyCode.O";
                    keyboard_player_Text.text = "O キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.O)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.O)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //15
                case 15:
                    keycode_string = "KeyCode.P";
                    keyboard_player_Text.text = "P キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.P)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.P)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //16
                case 16:
                    keycode_string = "KeyCode.V";
                    keyboard_player_Text.text = "V キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.V)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.V)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //17
                case 17:
                    keycode_string = "KeyCode.R";
                    keyboard_player_Text.text = "R キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.R)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.R)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //18
                case 18:
                    keycode_string = "KeyCode.P";
                    keyboard_player_Text.text = "P キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.P)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.P)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //19
                case 19:
                    keycode_string = "KeyCode.T";
                    keyboard_player_Text.text = "T キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.T)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.T)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //20
                case 20:
                    keycode_string = "KeyCode.U";
                    keyboard_player_Text.text = "U キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.U)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.U)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //21
                case 21:
                    keycode_string = "KeyCode.V";
                    keyboard_player_Text.text = "V キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.V)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.V)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //22
                case 22:
                    keycode_string = "KeyCode.B";
                    keyboard_player_Text.text = "B キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.B)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.B)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //23
                case 23:
                    keycode_string = "KeyCode.X";
                    keyboard_player_Text.text = "X キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.X)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.X)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //24
                case 24:
                    keycode_string = "KeyCode.Y";
                    keyboard_player_Text.text = "Y キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.Y)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.Y)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                //25
                case 25:
                    keycode_string = "KeyCode.Z";
                    keyboard_player_Text.text = "Z キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.Z)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.Z)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
                default:
                    // The default branch mirrors case 25 and prompts Z.
                    keycode_string = "KeyCode.Z";
                    keyboard_player_Text.text = "Z キーを入力してください";
                    
                    if (Input.GetKeyDown(KeyCode.Z)) {
                        //レジスターに+
                        key_select_config();
                        //サウンド再生
                        var go_show = Instantiate(sound_ob, transform.position, transform.rotation);
                        music_box.sources = go_show.GetComponent<AudioSource>();
                        music_box.sources.clip = sound_box_list[5];
                        go_show.GetComponent<AudioSource>().volume = 0.6f;
                        music_box.sources.Play();
                        go_show.GetComponent<music_play>().onnryou = 0.2f;
                    }
                    if (Input.GetKeyUp(KeyCode.Z)) {
                        key_select = Random.Range(1, 26);
                    }
                    break;
            }

            // Routes the prompt text to a bar. With key_change 0 it stays on keyboard_player_Text,
            // and the build text is blanked.
            if (key_change == 0) {
                keyboard_build_Text.text = string.Empty;
            }
            if (key_change == 1) {
                // With a full trap bar both prompts are blank. The switch above has already read
                // the key, so a correct press still adds to build_level_exp.
                if (build_level_exp >= build_level_exp_max) {
                    keyboard_build_Text.text = string.Empty;
                    keyboard_player_Text.text = string.Empty;
                }
                // Otherwise the prompt moves from the player text to the build text.
                if (build_level_exp < build_level_exp_max) {
                    keyboard_build_Text.text = keyboard_player_Text.text;
                    keyboard_player_Text.text = string.Empty;
                }
            }
        }
        
    }

    /// <summary>
    /// Adds one press's experience to the bar chosen by key_change. The player gain is
    /// player_level_exp_select × wave_level^12 × 10, and the trap gain is build_level_exp_select ×
    /// player_level^3 × wave_level^9 × 10. Both products are float because the first operand is
    /// float, so the int powers do not wrap, though later waves give very large values.
    /// </summary>
    void key_select_config() {
        if(key_change == 0) {
            // Wave 1 gives 1 × 1 × 10 = 10, which exactly fills the starting maximum of 10. Wave 2
            // gives 4096 × 10 = 40960, far beyond one level, and the surplus is dropped at the
            // level-up.
            player_level_exp += player_level_exp_select * wave_level * wave_level * wave_level * wave_level * wave_level * wave_level * wave_level * wave_level * wave_level * wave_level * wave_level * wave_level * 10;
        }
        if (key_change == 1) {
            // Player level 1 (base 2) at wave 1 gives 2 × 1 × 1 × 10 = 20, filling the starting
            // trap bar of 10 in one press. Level 2 (base 5) at wave 2 gives 5 × 8 × 512 × 10 =
            // 204800.
            build_level_exp += build_level_exp_select * player_level * player_level * player_level * wave_level * wave_level * wave_level * wave_level * wave_level * wave_level * wave_level * wave_level * wave_level * 10;
        }
    }
}
