using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each of the game's jobs, from the scene that the program opens.</summary>
public class JobTests : Play
{
    [Fact]
    public void Title_menu_starts_the_opening_then_the_game_and_opens_the_gallery_resets_and_quits()
    {
        // With no save the first start plays the opening. Once game_start_once is 1, start goes
        // straight to the game.
        Do("click start");
        Assert.Equal("opening", Scene);

        J_SaveData.SetFloat("game_start_once", 1);
        Open("title");
        Do("click start");
        Assert.Equal("game", Scene);

        Open("title");
        Do("click gallery");
        Assert.Equal("gallery", Scene);

        Open("title");
        key_enter_script.exp = 500;
        Do("click reset");
        // Reset puts exp back to its starting 10 and clears game_start_once to 0.
        Assert.Equal(10, key_enter_script.exp);
        Assert.Equal(0, J_SaveData.GetFloat("game_start_once", -1));
        Do("click end");
        Assert.True(Host.quit);
    }

    static string Run(string saves, string commands)
    {
        // The host runs as a process of its own, so its statics start fresh and only the save
        // folder carries over between runs.
        var start = new ProcessStartInfo("dotnet", Path.ChangeExtension(typeof(Host).Assembly.Location, ".dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        start.Environment["PERSISTENT_DATA_PATH"] = saves;
        using Process run = Process.Start(start);
        run.StandardInput.Write(commands);
        // Closing input lets the host see the end of the commands and exit. Reading all output
        // before WaitForExit keeps a full output pipe from stalling both processes.
        run.StandardInput.Close();
        string shown = run.StandardOutput.ReadToEnd();
        run.WaitForExit();
        return shown;
    }

    [Fact]
    public void Save_and_load_a_second_run_of_the_program_sees_what_the_first_saved()
    {
        string first = Run(saves, "click start\nclick skip\nwait 1\nwait 120\nclick skip\nwait 1\n");
        Assert.Contains("== result0", first);
        // The first run ends on the title with best wave 1 and no enemies or traps left.
        Assert.EndsWith("== title\n  best_wave_text: best : wave 1\n  Enemy 0, Trap 0\n", first);

        string second = Run(saves, "click gallery\nclick back\nclick start\n");
        // The second run reads the first run's saves: scenes 0 and 1 are unlocked and scene 2 is
        // not.
        Assert.Contains("  image0: scene0, white\n  image1: scene1, white\n  image2: locked, white\n", second);
        Assert.EndsWith("== game", second.Split("\n").Last(l => l.StartsWith("==")));
    }

    [Fact]
    public void Best_wave_label_shows_the_saved_best_wave()
    {
        J_SaveData.SetInt("wave", 7);
        Open("title");
        Assert.Equal("best : wave 7", Shown("best_wave_text"));
    }

    [Fact]
    public void Opening_shows_a_line_and_image_a_click_with_a_sound_and_skip_runs_on_to_the_game()
    {
        Do("click start");
        Assert.Equal("A tower stands at the end of the road.", Shown("line"));
        Assert.Equal("opening0", Icon("picture").sprite.name);

        Do("mouse");
        Assert.Equal("Enemies march on it, wave after wave.", Shown("line"));
        Assert.Equal("opening1", Icon("picture").sprite.name);
        Assert.Equal(new[] { "line0" }, Sounds);
        Do("mouse");
        Do("mouse");
        Assert.Equal("Hold the tower!", Shown("line"));

        Do("click skip");
        Do("wait 0.5");
        Assert.Equal("game", Scene);
        Assert.Equal(1, J_SaveData.GetInt("scene0", 0));
    }

    [Fact]
    public void Result_story_unlocks_its_scene_and_returns_to_the_title()
    {
        button_script.scene0_flag = false;
        Open("result2");
        Assert.Equal(1, image_change.load_change3_int);
        Assert.Equal(1, J_SaveData.GetInt("scene3", 0));

        Do("mouse");
        Assert.Equal("The enemies pass on down the road.", Shown("line"));
        Assert.Equal(new[] { "line0" }, Sounds);
        Do("mouse");
        Assert.Equal("Another tower waits for you.", Shown("line"));
        Do("click skip");
        Do("wait 0.5");
        Assert.Equal("title", Scene);
    }

    [Fact]
    public void Typing_the_prompted_key_feeds_the_bar_of_the_mode_and_a_wrong_key_does_nothing()
    {
        var keys = Game();
        keys.key_select = 0;
        Frames(1);
        Assert.Equal("N キーを入力してください", Shown("keyboard_player"));

        // A wrong key changes neither the level, the prompt nor the sounds.
        Do("press A");
        Assert.Equal(1, key_enter_script.player_level);
        Assert.Equal(0, keys.key_select);
        Assert.Empty(Sounds);

        Do("press N");
        Assert.Equal(2, key_enter_script.player_level);
        Assert.Contains("key", Sounds);
        Assert.InRange(keys.key_select, 1, 25);
        // Level 2 brings base hp to 30.
        Assert.Contains("  hp: 30/30\n", Host.Screen());

        // The screen after a press already shows the next prompt, so typing it scores each time.
        Do("press " + Prompt());
        Assert.Equal(10, key_enter_script.player_level_exp);
        Do("press " + Prompt());
        Assert.Equal(3, key_enter_script.player_level);

        Do("click build_keyboard");
        string prompt = Prompt("keyboard_build");
        Assert.Equal("", Shown("keyboard_player"));
        Assert.Equal(Color.white, Icon("player_keyboard_icon").color);
        Assert.Equal(Color.black, Icon("build_keyboard_icon").color);
        Do("press " + prompt);
        // 6 * 3 * 3 * 3 * 10 = 1620, where 6 is the build multiplier at player level 3.
        Assert.Equal(6 * 3 * 3 * 3 * 10, key_enter_script.build_level_exp);
        // Typing in build mode leaves the player level alone.
        Assert.Equal(3, key_enter_script.player_level);

        Do("click player_keyboard");
        Assert.Equal(Color.black, Icon("player_keyboard_icon").color);
        Assert.Equal(Color.white, Icon("build_keyboard_icon").color);
    }

    [Fact]
    public void Levels_a_full_player_bar_raises_base_hp_and_a_full_build_bar_cues_once()
    {
        Game();
        key_enter_script.player_level_exp = 10;
        Frames(1);
        Assert.Equal(2, key_enter_script.player_level);
        Assert.Equal(30, key_enter_script.defence_hp);
        Assert.Equal(30, key_enter_script.defence_hp_max);
        // 11.25 = 10 * 1.125, so the next threshold is an eighth higher.
        Assert.Equal(11.25f, key_enter_script.player_level_exp_max);
        Assert.Equal(5, key_enter_script.build_level_exp_select);
        Assert.Contains("level_up", Sounds);

        key_enter_script.build_level_exp = 10;
        Frames(3);
        // A sound stays listed for about 18 frames, so a cue repeated on each of these three
        // frames would show more than once.
        Assert.Single(Sounds, "build_full");
    }

    [Fact]
    public void Wave_timer_cues_the_start_clears_the_wave_and_the_trial_leaves_at_250()
    {
        var keys = Game();
        keys.trial_flag = false;
        key_enter_script.wave_time = 500.01f;
        Frames(1);
        Assert.Contains("wave_start", Sounds);

        key_enter_script.wave_level = 2;
        key_enter_script.wave_time = 0.01f;
        Frames(1);
        // At the wave's end exp gains 10 per wave level: 10 + 10 * 2 = 30.
        Assert.Equal(10 + 10 * 2, key_enter_script.exp);
        Assert.Equal(3, key_enter_script.wave_level);
        // The timer starts again from 600.
        Assert.Equal(600, key_enter_script.wave_time);
        Assert.Contains("wave_end", Sounds);

        keys.trial_flag = true;
        key_enter_script.wave_time = 250.01f;
        Frames(1);
        // With trial_flag set, crossing 250 leaves for loading_trial.
        Assert.Equal("loading_trial", Scene);
    }

    [Fact]
    public void HUD_shows_the_values_and_lights_the_icons_that_can_be_used()
    {
        Game();
        Assert.Equal("exp 10", Shown("exp"));
        // The trailing space is part of the label.
        Assert.Equal("cost 2 ", Shown("cost"));
        Assert.Equal("wave  1", Shown("wave"));
        Assert.Equal("time 600", Shown("wave_time"));
        Assert.Equal("player level 1", Shown("player_level"));
        Assert.Equal(Color.white, Icon("plus_icon").color);
        Assert.Equal(Color.black, Icon("build_icon").color);
        Assert.Equal(Color.black, Icon("level_icon").color);

        key_enter_script.exp = 1;
        key_enter_script.build_level_exp = 10;
        move_action.dist_enter = 1;
        Frames(1);
        // Exp 1 is below the cost of 2, so plus goes dark.
        Assert.Equal(Color.black, Icon("plus_icon").color);
        Assert.Equal(Color.white, Icon("build_icon").color);
        Assert.Equal(Color.white, Icon("level_icon").color);
        // A full build bar lights build and level.
        Assert.Contains("  build_bar: 10/10\n", Host.Screen());
        Assert.Contains("  hp: 10/10\n", Host.Screen());

        key_enter_script.exp = 2;
        Frames(1);
        // Exp equal to the cost is enough to light plus again.
        Assert.Equal(Color.white, Icon("plus_icon").color);
    }

    [Fact]
    public void Spawning_follows_the_fixed_table_in_wave_1_and_picks_at_random_later()
    {
        Game();
        var spawner = Find<apear_script>();
        key_enter_script.wave_time = 350;
        // A negative timer makes the spawner act on the next frame.
        spawner.instantiate_time = -1;
        Frames(1);
        Assert.Equal(apear_script.enemy_type_enu.yellow, spawner.enemy_type_enu_select);
        Assert.Equal(1.5f, spawner.instantiate_time);
        Frames(1);
        Assert.Equal(enemy_move.uv_color_enu.yellow, Find<enemy_move>().color_change);

        key_enter_script.wave_level = 4;
        spawner.instantiate_time = -1;
        Frames(1);
        // From wave 4 on, the delay is 1 plus random_time and the colour is taken from
        // random_color.
        Assert.Equal(1 + spawner.random_time, spawner.instantiate_time);
        Assert.Equal((apear_script.enemy_type_enu)spawner.random_color, spawner.enemy_type_enu_select);
    }

    [Fact]
    public void Enemies_walk_the_road_hit_the_base_and_die_at_hp_0()
    {
        Game();
        key_enter_script.defence_hp = 1000;
        var prefabs = Find<apear_script>().course_ob_list;
        // Both prefabs are given one mesh, so the checks below can tell whether recolouring one
        // enemy leaks into the other.
        Mesh shared = prefabs[0].GetComponent<SkinnedMeshRenderer>().sharedMesh = prefabs[1].GetComponent<SkinnedMeshRenderer>().sharedMesh;
        enemy_move walker = Spawn(350);
        Assert.Equal(2, walker.enemy_body.GetComponent<SkinnedMeshRenderer>().sharedMesh.uv[0].x);
        // The enemy faces -z, down the road.
        Assert.Equal(-1, walker.transform.TransformDirection(Vector3.forward).z, 3);
        Assert.Equal(24 - 0.05f, walker.transform.position.z, 3);
        Assert.Equal(3, walker.GetComponent<Animator>().speed, 3);
        // A green enemy on the same mesh shows green, and the yellow one stays yellow.
        GameObject green = Object.Instantiate(prefabs[0], Vector3.zero, Quaternion.identity);
        Frames(1);
        Assert.Equal(1, green.GetComponent<SkinnedMeshRenderer>().sharedMesh.uv[0].x);
        // The walker keeps 2 after the green enemy sets 1, so the walker is not drawing from the
        // shared mesh.
        Assert.Equal(2, walker.enemy_body.GetComponent<SkinnedMeshRenderer>().sharedMesh.uv[0].x);
        Assert.Equal(1, shared.uv[0].x);
        Object.Destroy(green);
        Do("wait 12");
        Assert.Equal(0, Tagged("Enemy"));
        // Reaching the base costs it 250, which is 50 * 5: 1000 - 250 = 750.
        Assert.Equal(750, key_enter_script.defence_hp);

        enemy_move victim = Spawn(350);
        victim.enemy_hp = 0;
        Frames(1);
        // This is the starting 10 plus 500 for a kill in wave 1.
        Assert.Equal(510, key_enter_script.exp);
        Assert.True(victim.GetComponent<Animator>().GetBool("Down_anime"));
        // The new tag keeps the dying enemy out of the count of "Enemy" objects.
        Assert.Equal("Null", victim.tag);
        Assert.Contains("enemy_down", Sounds);
        Do("wait 0.95");
        Assert.NotNull(GameObject.Find(victim.gameObject.name));
        Do("wait 0.1");
        // The body is removed between 0.95 and 1.05 seconds after the enemy dies.
        Assert.Null(GameObject.Find(victim.gameObject.name));
    }

    [Fact]
    public void Player_moves_relative_to_the_camera_turns_it_and_places_one_trap()
    {
        Game();
        var player = Find<move_action>();
        Do("hold W 1");
        // Holding W for one second moves the player 4 along z from 14.
        Assert.Equal(14 + 4, player.transform.position.z, 1);
        Do("hold E 0.9");
        Do("hold W 1");
        // After E turns the camera, W moves the player along x instead: 2 + 4.
        Assert.Equal(2 + 4, player.transform.position.x, 0);

        Do("press J");
        Do("press J");
        // A second J does not place a second trap.
        Assert.Equal(1, Tagged("Trap"));
        Do("hold S 0.5");
        // 4 a second for 0.5 seconds gives 2.
        Assert.Equal(2, move_action.dist_enter, 1);
    }

    [Fact]
    public void Traps_hit_the_nearest_enemy_in_range_with_a_cooldown_and_break_when_spent()
    {
        Game();
        key_enter_script.build_level = 10;
        Find<move_action>().y = 90;
        Do("press J");
        var trap = Find<weapon_script>();
        Assert.Equal(12, trap.weapon_attack);
        // Build level 10 gives attack 12 and trap hp 2.2.
        Assert.Equal(2.2f, trap.weapon_hp, 4);

        enemy_move enemy = Spawn(350);
        enemy.active_flag = false;
        enemy.transform.position = trap.transform.position + new Vector3(1, 0, 0);
        Frames(1);
        Assert.Equal(80 - 12, enemy.enemy_hp);
        // A hit costs the trap 1 hp: 2.2 - 1 = 1.2.
        Assert.Equal(1.2f, trap.weapon_hp, 4);
        Assert.Contains("trap_hit", Sounds);
        var effect = Find<effect_ui>();
        Frames(2);
        // The hit effect turns to face the camera.
        Assert.Equal(camera_config.camera_st.transform.rotation, effect.transform.rotation);
        Assert.True(effect.GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(0) > 0);

        Do("wait 8.8");
        Assert.Equal(68, enemy.enemy_hp);
        Do("wait 0.2");
        // The second hit lands between 8.8 and 9.0 seconds after the first.
        Assert.Equal(56, enemy.enemy_hp);
        Do("wait 10.2");
        Assert.Equal(44, enemy.enemy_hp);
        // The trap breaks after its third hit.
        Assert.Equal(0, Tagged("Trap"));
        Assert.Contains("trap_break", Sounds);
    }

    [Fact]
    public void Build_panel_places_buys_and_levels_with_a_full_bar()
    {
        Game();
        Do("press J");
        Do("hold D 1");
        key_enter_script.build_level_exp = 10;
        Do("click build");
        Assert.Equal(2, Tagged("Trap"));
        Assert.Equal(0, key_enter_script.build_level_exp);
        Assert.Equal(11.25f, key_enter_script.build_level_exp_max);
        // Building with a full bar places a trap, empties the bar and raises its maximum by an
        // eighth.
        Assert.Equal(1, key_enter_script.build_plus);

        Do("click plus");
        Assert.Equal(11.25f, key_enter_script.build_level_exp);
        Assert.Equal(8, key_enter_script.exp);
        // Plus spends the cost (10 - 2 = 8), fills the bar to its maximum of 11.25, and raises the
        // cost by 5 percent to 2.1.
        Assert.Equal(2.1f, key_enter_script.cost, 4);
        Do("click plus");
        // With the bar already full, plus is refused and no exp is spent.
        Assert.Equal(8, key_enter_script.exp);

        Do("click level");
        Assert.Equal(2, key_enter_script.build_level);
        Assert.Equal(0, key_enter_script.build_level_exp);
        // Levelling empties the bar, and its maximum stays 11.25.
        Assert.Equal(11.25f, key_enter_script.build_level_exp_max);
    }

    [Fact]
    public void Defeat_plays_the_death_cue_and_opens_the_result_of_the_wave_band()
    {
        Game();
        key_enter_script.wave_level = 5;
        key_enter_script.defence_hp = 0;
        Engine.Frame();
        Assert.Equal("death", music_box.sources.clip.name);
        // Wave 5 falls in the band of result1.
        Assert.Equal("result1", Scene);
    }

    [Fact]
    public void Gallery_shows_locked_scenes_opens_unlocked_ones_and_unlocks_all()
    {
        Do("click gallery");
        Assert.Equal("locked", Icon("image0").sprite.name);
        Do("click scene0");
        // A locked scene does not open.
        Assert.Equal("gallery", Scene);

        Do("click all");
        Assert.Equal("scene0", Icon("image0").sprite.name);
        Assert.Equal("scene6", Icon("image6").sprite.name);
        Assert.Equal(1, J_SaveData.GetInt("scene6", 0));
        Do("click scene4");
        // Scene N, for N of 1 or more, opens result N-1.
        Assert.Equal("result3", Scene);
    }

    [Fact]
    public void Loading_trial_returns_to_the_title_after_2_seconds()
    {
        Open("loading_trial");
        Do("wait 1.9");
        Assert.Equal("loading_trial", Scene);
        Do("wait 0.2");
        Assert.Equal("title", Scene);
    }

    [Fact]
    public void Stage_look_follows_the_wave_band()
    {
        Game();
        Mesh stage = Find<stage_uv_change>().mesh;
        Assert.Equal(stage.uv2, stage.uv);
        key_enter_script.wave_level = 12;
        Frames(1);
        // Wave 12 falls in the band that uses uv4.
        Assert.Equal(stage.uv4, stage.uv);
    }

    [Fact]
    public void Sounds_play_fade_after_their_delay_and_are_removed_when_done()
    {
        Game();
        Do("click player_keyboard");
        var sound = Find<AudioSource>();
        Assert.Equal("click", sound.clip.name);
        Frames(9);
        // The sound holds at 0.6 for its delay, then fades and is removed within 18 frames.
        Assert.Equal(0.6f, sound.volume);
        Frames(4);
        Assert.InRange(sound.volume, 0.01f, 0.59f);
        Frames(5);
        Assert.Empty(Sounds);
    }
}
