/*
 * Builds every scene from code: Register stores one builder per name in Engine's table, which must
 * happen before the first Engine.Load, and Load runs that builder after dropping the old scene's
 * objects. Each builder makes named objects, adds the game's components and sets their fields.
 * Host finds buttons, and prints texts, sliders and images, by those object names, so renaming an
 * object changes what the commands and the screen see. Objects from Engine.Prefab are templates
 * handed to components.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The scene data: each scene is built from the game's classes with its inspector values. The art
/// is blank placeholders: named sprites, silent clips with a length, meshes whose uv sets differ.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Result band n is the scene named Results[n]. Result builds its sprite names from this entry,
    /// Gallery's buttons scene1 to scene6 point at entries 0 to 5, and key_enter_script gets a copy
    /// of the whole array.
    /// </summary>
    public static readonly string[] Results = { "result0", "result1", "result2", "result3", "result4", "result5" };

    public static void Register()
    {
        Engine.AddScene("title", Title);
        Engine.AddScene("opening", Opening);
        Engine.AddScene("game", Game);
        for (int i = 0; i < Results.Length; i++)
        {
            // A fresh local for each pass is needed because the lambda runs later, inside
            // Engine.Load. Capturing i itself would give every result scene the final value 6,
            // which is past the end of Results.
            int band = i;
            Engine.AddScene(Results[band], () => Result(band));
        }
        Engine.AddScene("gallery", Gallery);
        Engine.AddScene("loading_trial", LoadingTrial);
    }

    /// <summary>
    /// A sprite here is just a name, and Host.Screen prints that name beside each Image, so a
    /// change of sprite shows as a change of name.
    /// </summary>
    static Sprite Art(string name) => new Sprite { name = name };

    /// <summary>
    /// The clip is made at 44100 samples a second with one channel, so its length comes back as the
    /// seconds given: 0.5 gives 22050 samples, and 22050 / 44100 = 0.5.
    /// </summary>
    static AudioClip Clip(string name, float seconds) => AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static GameObject At(GameObject o, float x, float y, float z)
    {
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    static Image Picture(string name, string sprite)
    {
        Image image = Add<Image>(name);
        image.sprite = Art(sprite);
        return image;
    }

    /// <summary>
    /// The script exists before handler runs, so the UnityAction it returns is bound to this
    /// script. Host's click command finds the object by its name and invokes that action. A button
    /// given no scene names gets an empty list.
    /// </summary>
    static button_script Button(string name, Func<button_script, UnityAction> handler, params string[] scenes)
    {
        var o = new GameObject(name);
        var script = o.AddComponent<button_script>();
        script.scene_name_list = new List<string>(scenes);
        o.AddComponent<Button>().onClick.AddListener(handler(script));
        return script;
    }

    static GameObject SoundPrefab()
    {
        GameObject sound = Engine.Prefab("sound");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<music_play>();
        return sound;
    }

    /// <summary>
    /// The values used are: false and -1 for the title, true and 0 for the opening, and true and n
    /// + 1 for result band n. So the opening and the six results use selects 0 to 6.
    /// </summary>
    static save_load SaveLoad(bool save, int select)
    {
        var saving = Add<save_load>("save_load");
        saving.save_flag = save;
        saving.save_select = select;
        return saving;
    }

    static void Title()
    {
        SaveLoad(false, -1);
        Add<best_wave_text>("best_wave").best_text = Add<Text>("best_wave_text");
        Button("start", b => b.Ongame_title_s, "opening", "game");
        Button("gallery", b => b.Ongame_scene_view, "gallery");
        Button("reset", b => b.Onscene_reset);
        Button("end", b => b.Ongame_end);
    }

    static readonly string[] OpeningLines =
    {
        "A tower stands at the end of the road.",
        "Enemies march on it, wave after wave.",
        "Type the letters you are shown to grow strong and to build traps.",
        "Hold the tower!",
    };

    static void Opening()
    {
        var story = Add<text0_only_script>("story");
        story.text_list = new List<string>(OpeningLines);
        // This keeps image_list and sound_box_list as long as text_list: entry i gets sprite
        // opening i and a half-second clip line i. The picture starts on opening0, the sprite of
        // entry 0.
        for (int i = 0; i < OpeningLines.Length; i++)
        {
            story.image_list.Add(Art("opening" + i));
            story.sound_box_list.Add(Clip("line" + i, 0.5f));
        }
        // The story and the next button carry the same scene names in the same order; the skip
        // button carries none.
        story.scene_name_list = new List<string> { "game", "gallery" };
        story.Text = Add<Text>("line");
        story.image = Picture("picture", "opening0");
        story.sound_ob = SoundPrefab();
        SaveLoad(true, 0);
        Button("skip", b => b.OnClick);
        Button("next", b => b.Onscene_view0_move, "game", "gallery");
    }

    static void Result(int band)
    {
        var story = Add<text_script>("story");
        story.load_flag = true;
        story.text_list = new List<string>
        {
            "The tower has fallen (result " + band + ").",
            "The enemies pass on down the road.",
            "Another tower waits for you.",
        };
        // This follows the same pattern as the opening: for band 2, entries 0 to 2 get sprites
        // result2_0 to result2_2. Unlike the opening, no next button is made.
        for (int i = 0; i < story.text_list.Count; i++)
        {
            story.image_list.Add(Art(Results[band] + "_" + i));
            story.sound_box_list.Add(Clip("line" + i, 0.5f));
        }
        story.scene_name_list = new List<string> { "title", "gallery" };
        story.Text = Add<Text>("line");
        story.image = Picture("picture", Results[band] + "_0");
        story.sound_ob = SoundPrefab();
        SaveLoad(true, band + 1);
        Button("skip", b => b.OnClick);
    }

    static void Gallery()
    {
        var gallery = Add<image_change>("gallery");
        // sprite_list runs one ahead of image_list: index 0 is the locked sprite and index i + 1
        // is scene i. So image3's own picture is sprite_list[4], scene3, while all seven images
        // start on locked.
        gallery.sprite_list.Add(Art("locked"));
        for (int i = 0; i < 7; i++)
        {
            gallery.sprite_list.Add(Art("scene" + i));
            gallery.image_list.Add(Picture("image" + i, "locked"));
        }
        // Button scene0 points at the opening and sceneN at Results[N - 1]; the all button carries
        // no scene names, and back carries title.
        Button("scene0", b => b.Onscene_view0, "opening");
        Button("scene1", b => b.Onscene_view1, Results[0]);
        Button("scene2", b => b.Onscene_view2, Results[1]);
        Button("scene3", b => b.Onscene_view3, Results[2]);
        Button("scene4", b => b.Onscene_view4, Results[3]);
        Button("scene5", b => b.Onscene_view5, Results[4]);
        Button("scene6", b => b.Onscene_view6, Results[5]);
        Button("all", b => b.Onscene_view_all);
        Button("back", b => b.Ongame_start, "title");
    }

    static void LoadingTrial()
    {
        Add<scene_move>("loading").scene_name_list = new List<string> { "title" };
    }

    /// <summary>A mesh whose uv sets differ: set n holds (n, 0) at each of four points.</summary>
    static Mesh UvMesh(string name)
    {
        Vector2[] Set(int n) => new[] { new Vector2(n, 0), new Vector2(n, 0), new Vector2(n, 0), new Vector2(n, 0) };
        // Only uv to uv7 are set, and uvN holds (N, 0) at every point. So uv3 reads (3, 0) four
        // times, and a reader can tell from x alone which set it got.
        return new Mesh { name = name, uv = Set(1), uv2 = Set(2), uv3 = Set(3), uv4 = Set(4), uv5 = Set(5), uv6 = Set(6), uv7 = Set(7) };
    }

    /// <summary>
    /// The templates are made first: the shared sound, the hit effect, the trap and one enemy per
    /// colour. Then come the scene objects that take them: the spawner gets the enemies, the player
    /// gets the trap and the camera, and key_enter_script gets the HUD texts, images and sliders.
    /// </summary>
    static void Game()
    {
        GameObject sound = SoundPrefab();

        GameObject effect = Engine.Prefab("hit_effect");
        effect.AddComponent<SkinnedMeshRenderer>().sharedMesh = UvMesh("effect");
        effect.AddComponent<effect_ui>();

        GameObject trap = Engine.Prefab("trap");
        trap.tag = "Trap";
        var weapon = trap.AddComponent<weapon_script>();
        weapon.hit_effect_ob = effect;
        weapon.sound_ob = sound;
        weapon.sound_box_list = new List<AudioClip> { Clip("trap_hit", 0.5f), Clip("trap_break", 0.8f) };

        // The road: from the spawner at z 24 down to z 12, across to x 8, then down to the base.
        var waypoints = new List<GameObject>
        {
            At(new GameObject("waypoint0"), 0, 0, 12),
            At(new GameObject("waypoint1"), 8, 0, 12),
            At(new GameObject("base"), 8, 0, 0),
        };
        var enemies = new List<GameObject>();
        // Prefabs are named from the enum value: enemy_green, enemy_yellow and enemy_red. All
        // three share the one waypoints list, not copies of it.
        foreach (enemy_move.uv_color_enu colour in new[] { enemy_move.uv_color_enu.green, enemy_move.uv_color_enu.yellow, enemy_move.uv_color_enu.red })
        {
            GameObject enemy = Engine.Prefab("enemy_" + colour);
            enemy.tag = "Enemy";
            enemy.AddComponent<Animator>();
            enemy.AddComponent<SkinnedMeshRenderer>().sharedMesh = UvMesh("enemy_" + colour);
            var move = enemy.AddComponent<enemy_move>();
            move.color_change = colour;
            move.enemy_ob_list = waypoints;
            move.speed_list = new List<float> { 0.05f, 0.05f, 0.05f };
            move.enemy_rotation_list = new List<enemy_move.rotation_enu> { enemy_move.rotation_enu.forward, enemy_move.rotation_enu.left, enemy_move.rotation_enu.forward };
            move.sound_box_list = new List<AudioClip> { Clip("base_hit", 0.6f), Clip("enemy_down", 0.6f) };
            move.sound_ob = sound;
            // This points at the enemy's own prefab. Engine.Copy redirects fields that point into
            // the original, so in each copy it points at that copy, while sound_ob stays on the
            // shared template.
            move.enemy_body = enemy;
            enemies.Add(enemy);
        }

        var spawner = At(new GameObject("spawner"), 0, 0, 24);
        spawner.AddComponent<course_st_script>();
        spawner.AddComponent<apear_script>().course_ob_list = enemies;

        var stage = new GameObject("stage");
        stage.AddComponent<MeshCollider>().sharedMesh = UvMesh("stage");
        stage.AddComponent<stage_uv_change>();

        var camera = At(new GameObject("camera"), 2, 6, 6);
        camera.AddComponent<camera_config>();

        var player = At(new GameObject("player"), 2, 0, 14);
        player.AddComponent<CharacterController>();
        var mover = player.AddComponent<move_action>();
        mover.weaponOBj = trap;
        mover.camera_ob = camera;

        var box = Add<music_box>("music_box");
        box.sound_ob = sound;
        box.hit_effect_sound = Clip("hit", 0.3f);
        box.miss_effect_sound = Clip("miss", 0.3f);
        box.good_effect_sound = Clip("good", 0.3f);

        var keys = Add<key_enter_script>("key_enter");
        keys.trial_flag = true;
        keys.sound_ob = sound;
        keys.sound_box_list = new List<AudioClip>
        {
            Clip("death", 2f), Clip("wave_start", 1.5f), Clip("wave_end", 1.5f), Clip("level_up", 1f), Clip("build_full", 1f), Clip("key", 0.2f),
        };
        keys.scene_name_list = new List<string>(Results);
        // Each HUD element is its own named object, and Host.Screen prints them under these names:
        // texts first, then sliders, then images.
        keys.keyboard_player_Text = Add<Text>("keyboard_player");
        keys.keyboard_build_Text = Add<Text>("keyboard_build");
        keys.player_level_Text = Add<Text>("player_level");
        keys.build_level_Text = Add<Text>("trap_level");
        keys.wave_level_Text = Add<Text>("wave");
        keys.wave_bonus_Text = Add<Text>("wave_bonus");
        keys.wave_time_Text = Add<Text>("wave_time");
        keys.cost_Text = Add<Text>("cost");
        keys.build_plus_Text = Add<Text>("build_plus");
        keys.exp_Text = Add<Text>("exp");
        keys.build_image = Picture("build_icon", "build");
        keys.build_plus_image = Picture("plus_icon", "plus");
        keys.build_level_image = Picture("level_icon", "level");
        keys.build_keyboard_image = Picture("build_keyboard_icon", "build_keyboard");
        keys.player_keyboard_image = Picture("player_keyboard_icon", "player_keyboard");
        keys.p_slider_hp = Add<Slider>("hp");
        keys.p_slider_player_level_bar = Add<Slider>("player_bar");
        keys.p_slider_build_level_bar = Add<Slider>("build_bar");

        AudioClip click = Clip("click", 0.3f);
        // Each pair joins a button name with the button_script method it calls. Every one of these
        // buttons carries no scene names, and gets the trap prefab, the player, the sound template
        // and one shared click clip.
        foreach (var (name, handler) in new (string, Func<button_script, UnityAction>)[]
        {
            ("build", b => b.Onbuild), ("plus", b => b.Onbuild_exp), ("level", b => b.Onbuild_level_up),
            ("build_keyboard", b => b.Onbuild_keyboard), ("player_keyboard", b => b.Onplayer_keyboard),
        })
        {
            button_script button = Button(name, handler);
            button.weapon_ob_list = new List<GameObject> { trap };
            button.player = player;
            button.sound_ob = sound;
            button.sound_box_list = new List<AudioClip> { click };
        }
    }
}
