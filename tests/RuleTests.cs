/*
 * Pins down exact game rules by setting the game's statics directly, running a set number of
 * frames through the engine stub, and asserting on statics, scene names, sounds and tagged
 * objects. The tests cover experience formulas, level thresholds, wave cues, defeat routing, spawn
 * timing, traps, shop refusals, gallery unlocks, saving and host error replies. Each test builds
 * on the fresh run that Play sets up. Within one test, statics carry over between Game() calls,
 * because only the constructor resets them. Key presses go through Down and Up so that every press
 * starts from a released key.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : Play
{
    /// <summary>
    /// Holds the key, then runs one frame so the game scripts see the key as held in that frame.
    /// </summary>
    static void Down(KeyCode key)
    {
        Input.Hold(key);
        Engine.Frame();
    }

    /// <summary>
    /// Releases the key and runs a frame. Pairing every Down with an Up keeps the next Down from
    /// being read as a key that is still held.
    /// </summary>
    static void Up(KeyCode key)
    {
        Input.Release(key);
        Engine.Frame();
    }

    [Fact]
    public void Exp_per_key_follows_the_formula_of_the_mode_and_another_mode_awards_nothing()
    {
        var keys = Game();
        key_enter_script.wave_level = 2;
        keys.key_select = 0;
        Down(KeyCode.N);
        Assert.Equal(1f * 4096 * 10, key_enter_script.player_level_exp);
        Up(KeyCode.N);
        Assert.Equal(2, key_enter_script.player_level);

        // Mode 1 pays into build_level_exp instead. The expected 5*2*2*2*512*10 is 204800.
        key_enter_script.key_change = 1;
        keys.key_select = 0;
        Down(KeyCode.N);
        Assert.Equal(5f * 2 * 2 * 2 * 512 * 10, key_enter_script.build_level_exp);
        Up(KeyCode.N);

        // In mode 2, build_level_exp is cleared first, so the two zero checks show that this press
        // alone awarded nothing.
        key_enter_script.key_change = 2;
        key_enter_script.build_level_exp = 0;
        keys.key_select = 0;
        Down(KeyCode.N);
        Assert.Equal(0, key_enter_script.player_level_exp);
        Assert.Equal(0, key_enter_script.build_level_exp);
        Up(KeyCode.N);
    }

    [Fact]
    public void Level_threshold_grows_by_an_eighth_and_the_build_multiplier_follows_its_table_then_counts_up_past_200()
    {
        Game();
        // The first threshold is 10, so reaching it gives level 2 and a threshold of 11.25 (10 ×
        // 1.125). Reaching 11.25 then gives level 3 and a threshold of 11.25 × 1.125 = 12.65625.
        key_enter_script.player_level_exp = 10;
        Frames(1);
        key_enter_script.player_level_exp = 11.25f;
        Frames(1);
        Assert.Equal(3, key_enter_script.player_level);
        Assert.Equal(12.65625f, key_enter_script.player_level_exp_max);
        Assert.Equal(6, key_enter_script.build_level_exp_select);

        // Levels 12, 61 and 200 pick table entries 20, 76 and 321. Past 200 the multiplier rises
        // by one per level: level 201 gives 322, and the next level-up gives 323.
        foreach (var (level, select) in new[] { (12, 20f), (61, 76f), (200, 321f) })
        {
            key_enter_script.player_level = level;
            Frames(1);
            Assert.Equal(select, key_enter_script.build_level_exp_select);
        }
        key_enter_script.player_level_exp = key_enter_script.player_level_exp_max;
        Frames(3);
        Assert.Equal(201, key_enter_script.player_level);
        Assert.Equal(322, key_enter_script.build_level_exp_select);
        key_enter_script.player_level_exp = key_enter_script.player_level_exp_max;
        Frames(3);
        Assert.Equal(323, key_enter_script.build_level_exp_select);
    }

    [Fact]
    public void Each_wave_cues_its_start_and_its_end_once()
    {
        var keys = Game();
        keys.trial_flag = false;
        // Assert.Single over three frames shows that the start cue sounds once, not once per
        // frame. The same holds for the end cue at 0.01. The second start after the wave ends
        // shows that "once" applies per wave, not per run.
        key_enter_script.wave_time = 500.01f;
        Frames(3);
        Assert.Single(Sounds, "wave_start");
        key_enter_script.wave_time = 0.01f;
        Frames(3);
        Assert.Single(Sounds, "wave_end");
        Assert.False(keys.wave_flag);
        key_enter_script.wave_time = 500.01f;
        Frames(1);
        Assert.Equal(2, Sounds.Count(s => s == "wave_start"));
    }

    [Fact]
    public void Defeat_opens_the_result_of_each_wave_band_and_runs_once()
    {
        // Each pass reopens the game scene, because the previous defeat left a result scene open.
        // wave_level is set every time, since nothing resets it between passes.
        foreach (var (wave, result) in new[] { (4, "result0"), (9, "result1"), (10, "result2"), (19, "result3"), (20, "result4"), (25, "result5") })
        {
            Game();
            key_enter_script.wave_level = wave;
            key_enter_script.defence_hp = 0;
            Frames(1);
            Assert.Equal(result, Scene);
        }

        var keys = Game();
        // With the first scene name replaced by one that does not exist, the game scene stays
        // open. The death cue must still sound only once over three frames, so defeat does not
        // rerun on each frame.
        keys.scene_name_list[0] = "nowhere";
        key_enter_script.defence_hp = 0;
        Frames(3);
        Assert.Equal("game", Scene);
        Assert.Single(Sounds, "death");
    }

    [Fact]
    public void Spawn_tables_wrap_after_ten_steps_and_later_waves_fold_the_step_back()
    {
        Game();
        var spawner = Find<apear_script>();
        // At wave_time 450, step 9 moves to 10 with a 9.5 delay. Step 10 wraps back to 1 with a
        // 10.5 delay, and both pick the green enemy.
        foreach (var (step, next, delay) in new[] { (9, 10, 9.5f), (10, 1, 10.5f) })
        {
            key_enter_script.wave_time = 450;
            spawner.instantiate_plus = step;
            spawner.instantiate_time = -1;
            Frames(1);
            Assert.Equal(next, spawner.instantiate_plus);
            Assert.Equal(delay, spawner.instantiate_time);
            Assert.Equal(apear_script.enemy_type_enu.green, spawner.enemy_type_enu_select);
        }

        // From wave 4 on, step 7 is folded back to 1 instead of advancing.
        key_enter_script.wave_level = 4;
        spawner.instantiate_plus = 7;
        spawner.instantiate_time = -1;
        Frames(1);
        Assert.Equal(1, spawner.instantiate_plus);
    }

    [Fact]
    public void Random_delays_keep_to_the_range_of_the_wave()
    {
        Game();
        var spawner = Find<apear_script>();
        // For each wave, the delays are grouped by the step the spawner moved to, which must be 1
        // or 2 or the index fails. At wave 4, step 1 must yield exactly {1,2,3} and step 2
        // {1,2,3,4}. 120 draws make seeing every whole value in the range all but certain.
        foreach (var (wave, first, second) in new[] { (4, 3, 4), (15, 2, 3), (25, 1, 2) })
        {
            key_enter_script.wave_level = wave;
            var delays = new[] { new SortedSet<float>(), new SortedSet<float>() };
            for (int i = 0; i < 120; i++)
            {
                key_enter_script.wave_time = 450;
                spawner.instantiate_time = -1;
                Frames(1);
                delays[spawner.instantiate_plus - 1].Add(spawner.instantiate_time);
            }
            Assert.Equal(Enumerable.Range(1, first).Select(d => (float)d), delays[0]);
            Assert.Equal(Enumerable.Range(1, second).Select(d => (float)d), delays[1]);
        }
    }

    [Fact]
    public void An_enemy_moves_on_at_a_waypoint_and_hits_the_base_once_at_the_last()
    {
        Game();
        key_enter_script.defence_hp = 1000;
        enemy_move enemy = Spawn();
        // Reaching waypoint 0 only advances number to 1; the base keeps all 1000 hp.
        enemy.transform.position = enemy.enemy_ob_list[0].transform.position;
        Frames(1);
        Assert.Equal(1, enemy.number);
        Assert.Equal(1000, key_enter_script.defence_hp);

        // At the last waypoint the base loses 250 (1000 to 750). The hit cue sounds once and the
        // enemy is gone, so over three frames the hit is not repeated.
        enemy.number = 2;
        enemy.transform.position = enemy.enemy_ob_list[2].transform.position;
        Frames(3);
        Assert.Equal(1000 - 50 * 5, key_enter_script.defence_hp);
        Assert.Single(Sounds, "base_hit");
        Assert.Equal(0, Tagged("Enemy"));
    }

    [Fact]
    public void Exp_for_a_kill_grows_with_the_wave_and_is_capped()
    {
        Game();
        enemy_move enemy = Spawn();
        key_enter_script.wave_level = 2;
        // exp is zeroed so the award is measured alone; at wave 2 it must be 10*256*50 = 128000.
        key_enter_script.exp = 0;
        enemy.enemy_hp = 0;
        Frames(2);
        Assert.Equal(10f * 256 * 50, key_enter_script.exp);

        enemy = Spawn();
        key_enter_script.wave_level = 100;
        // 9999999999999999999f is a float literal, so it rounds to the nearest float, about 1e19.
        // The exact comparison checks that a kill at wave 100 stops at that capped value.
        key_enter_script.exp = 9e18f;
        enemy.enemy_hp = 0;
        Frames(1);
        Assert.Equal(9999999999999999999f, key_enter_script.exp);
    }

    [Fact]
    public void A_trap_hits_only_the_nearest_enemy_and_only_in_range()
    {
        Game();
        Do("press J");
        var trap = Find<weapon_script>();
        Vector3 place = trap.transform.position;
        // At 6 units the enemy is out of range, so its hp stays 80 over ten frames. The trap's hp
        // is compared to four decimal places so that float rounding does not fail it.
        enemy_move far = Spawn();
        far.active_flag = false;
        far.transform.position = place + new Vector3(6, 0, 0);
        Frames(10);
        Assert.Equal(80, far.enemy_hp);
        Assert.Equal(2.02f, trap.weapon_hp, 4);

        // With one enemy at 4.5 units and one at 3, only the nearer one loses 3 hp in a frame.
        enemy_move near = Spawn(), nearer = Spawn();
        near.active_flag = nearer.active_flag = false;
        near.transform.position = place + new Vector3(0, 0, 4.5f);
        nearer.transform.position = place + new Vector3(0, 0, -3);
        Frames(1);
        Assert.Equal(80, near.enemy_hp);
        Assert.Equal(80 - 3, nearer.enemy_hp);
    }

    [Fact]
    public void Build_plus_and_level_refuse_when_their_rule_is_not_met()
    {
        Game();
        Do("press J");
        // With no build experience, neither build nor level changes anything: one trap, build
        // level 1.
        Do("hold D 1");
        Do("click build");
        Do("click level");
        Assert.Equal(1, Tagged("Trap"));
        Assert.Equal(1, key_enter_script.build_level);

        // Even with build experience, a dist_enter of 0.5 refuses the build and leaves the 10 exp
        // unspent.
        key_enter_script.build_level_exp = 10;
        move_action.dist_enter = 0.5f;
        Do("click build");
        Assert.Equal(1, Tagged("Trap"));
        Assert.Equal(10, key_enter_script.build_level_exp);

        // plus refuses twice: with exp 1, and with exp 10 but cost_flag off. Neither attempt
        // spends exp nor adds build exp.
        key_enter_script.build_level_exp = 0;
        key_enter_script.exp = 1;
        Do("click plus");
        Assert.Equal(0, key_enter_script.build_level_exp);
        key_enter_script.exp = 10;
        key_enter_script.cost_flag = false;
        Do("click plus");
        Assert.Equal(0, key_enter_script.build_level_exp);
        Assert.Equal(10, key_enter_script.exp);

        // A cost near the cap must stop at the rounded float cap after a purchase, not grow past
        // it.
        key_enter_script.cost_flag = true;
        key_enter_script.cost = 9.9e18f;
        key_enter_script.exp = 1e19f;
        Do("click plus");
        Assert.Equal(9999999999999999999f, key_enter_script.cost);
    }

    [Fact]
    public void A_gallery_scene_opens_only_when_its_own_scene_is_unlocked()
    {
        // Only scene1 is unlocked, so clicking scene2 leaves the gallery open while scene1 opens
        // result0.
        image_change.load_change1_int = 1;
        Open("gallery");
        Do("click scene2");
        Assert.Equal("gallery", Scene);
        Do("click scene1");
        Assert.Equal("result0", Scene);
    }

    [Fact]
    public void Opened_from_the_gallery_the_opening_returns_there_and_so_does_next()
    {
        // Both skip (after half a second) and next send an opening started from the gallery back
        // to the gallery.
        image_change.load_change0_int = 1;
        Open("gallery");
        Do("click scene0");
        Do("click skip");
        Do("wait 0.5");
        Assert.Equal("gallery", Scene);
        Do("click scene0");
        Do("click next");
        Assert.Equal("gallery", Scene);
    }

    [Fact]
    public void Save_writes_the_wave_only_when_it_reaches_the_best()
    {
        // A wave of 3, below the best of 5, leaves the saved 5. A wave of 6 replaces it.
        key_enter_script.wave_best = 5;
        J_SaveData.SetInt("wave", 5);
        key_enter_script.wave_level = 3;
        Open("result0");
        Assert.Equal(5, J_SaveData.GetInt("wave", 0));
        key_enter_script.wave_level = 6;
        Open("result0");
        Assert.Equal(6, J_SaveData.GetInt("wave", 0));
    }

    [Fact]
    public void First_load_keeps_the_exp_in_memory_and_a_later_one_reads_the_saved_exp()
    {
        // Without a saved game_start_once, loading the title keeps the exp held in memory. Once
        // that flag is saved, the saved exp of 7 replaces it.
        key_enter_script.exp = 42;
        Open("title");
        Assert.Equal(42, key_enter_script.exp);

        J_SaveData.SetFloat("game_start_once", 1);
        J_SaveData.SetFloat("exp", 7);
        Open("title");
        Assert.Equal(7, key_enter_script.exp);
    }

    [Fact]
    public void Save_data_keeps_ints_and_floats_apart_and_a_new_run_reads_what_was_saved()
    {
        // The same key holds an int and a float separately, and a key saved only as an int still
        // gives the default when read as a float.
        J_SaveData.SetInt("key", 3);
        J_SaveData.SetFloat("key", 2.5f);
        Assert.Equal(3, J_SaveData.GetInt("key", 0));
        Assert.Equal(2.5f, J_SaveData.GetFloat("key", 0));
        Assert.Equal(-1, J_SaveData.GetFloat("only_int", -1));
        J_SaveData.SetInt("only_int", 1);
        Assert.Equal(-1, J_SaveData.GetFloat("only_int", -1));
        J_SaveData.Save();
        J_SaveData.SetInt("unsaved", 1);

        // NewRun puts the statics back to their launch values, so these reads must come from what
        // Save wrote. "unsaved" was set after Save and is gone.
        NewRun();
        Assert.Equal(3, J_SaveData.GetInt("key", 0));
        Assert.Equal(2.5f, J_SaveData.GetFloat("key", 0));
        Assert.Equal(-1, J_SaveData.GetInt("unsaved", -1));
    }

    [Fact]
    public void Each_stage_band_is_applied_once()
    {
        Game();
        Mesh stage = Find<stage_uv_change>().mesh;
        // uv set by hand to uv7 survives a frame, so an unchanged band is not reapplied. Wave 5
        // applies uv3, and going back to wave 1 leaves uv3 in place.
        stage.uv = stage.uv7;
        Frames(1);
        Assert.Equal(stage.uv7, stage.uv);
        key_enter_script.wave_level = 5;
        Frames(1);
        Assert.Equal(stage.uv3, stage.uv);
        key_enter_script.wave_level = 1;
        Frames(1);
        Assert.Equal(stage.uv3, stage.uv);
    }

    [Fact]
    public void Effect_shape_key_rises_to_its_limit_or_falls_to_it()
    {
        Game();
        GameObject prefab = Find<move_action>().weaponOBj.GetComponent<weapon_script>().hit_effect_ob;
        var rising = Object.Instantiate(prefab, Vector3.zero, Quaternion.identity).GetComponent<effect_ui>();
        var falling = Object.Instantiate(prefab, Vector3.zero, Quaternion.identity).GetComponent<effect_ui>();
        // After 25 frames, each shape key must sit exactly at its key_max. The falling one starts
        // from key_min 50 and drops to 10, without overshooting either limit.
        rising.key_max = 40;
        falling.key_plus = 1;
        falling.key_min = 50;
        falling.key_max = 10;
        Frames(25);
        Assert.Equal(40, rising.GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(0));
        Assert.Equal(10, falling.GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(0));
    }

    [Fact]
    public void The_host_answers_an_unknown_command_or_a_missing_button_in_one_line()
    {
        // Each error comes back as a one-line reply, and none of them changes the scene away from
        // the title.
        Assert.StartsWith("unknown command: jump", Do("jump"));
        Assert.Equal("no button 'build' in this scene\n", Do("click build"));
        Assert.StartsWith("unknown command: press 7", Do("press 7"));
        Assert.Equal("title", Scene);
    }
}
