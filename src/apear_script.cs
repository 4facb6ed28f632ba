/*
 * Spawns enemy copies from three prefabs on a timed schedule, choosing the table from two static
 * values it reads from key_enter_script every frame: wave_level picks a block of tables, and
 * wave_time picks one of five 100-unit bands inside that block. Each frame Update lowers one
 * shared countdown. While the countdown is positive and instantiate_flag is set, the type held in
 * enemy_type_enu_select is spawned once and the flag is cleared. When the countdown drops below
 * zero, the flag is set again and the next slot of a ten-entry table sets both the next type and
 * the next delay, so each type is chosen one frame before it spawns. Levels other than 1, 2 and 3
 * instead alternate two slots that roll a random type and a whole-second delay, and that delay
 * range narrows as wave_level rises.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity calls Start once before the first Update and then Update once per frame. All spawning
/// happens inside Update, so every delay in the tables is honoured only to the nearest frame. The
/// flag, the starting type and the prefab list come from the field values, not from Start.
/// </summary>
public class apear_script : MonoBehaviour
{
    /// <summary>
    /// The member order gives green 0, yellow 1 and red 2. Every spawn switch uses these same
    /// numbers as indices into course_ob_list, and the default branch uses them as the values of
    /// random_color. A new member would spawn only if it had its own prefab slot and its own case
    /// in each switch.
    /// </summary>
    public enum enemy_type_enu
    {
        green,
        yellow,
        red
    }
    /// <summary>
    /// instantiate_plus is the slot in the current table. It runs from 0 upward and wraps to 0 on
    /// reaching 10 in levels 1 to 3, or on reaching 2 in the default branch. It is shared by every
    /// band and level, so moving into a new band continues from the current slot instead of
    /// restarting at 0. random_color holds the latest 0 to 2 roll made in the default branch.
    /// </summary>
    public int wave_count, instantiate_plus,random_color;
    /// <summary>
    /// instantiate_time is the countdown in seconds, and Update lowers it by Time.deltaTime every
    /// frame whether or not any band is active. random_time is a float but only ever receives an
    /// integer roll, so every default-branch delay is a whole number of seconds from 1 upward.
    /// </summary>
    public float instantiate_time,random_time;
    /// <summary>
    /// True while a spawn is owed. A reset sets it when a new slot is chosen, and the spawn branch
    /// clears it right after spawning. This makes each slot yield at most one enemy, however many
    /// frames the countdown stays positive.
    /// </summary>
    public bool instantiate_flag = true;
    /// <summary>
    /// Holds the type the next spawn will use; it is green by default. The flag starts true and
    /// Start sets a positive countdown, so this starting value is the first type spawned. That
    /// holds only if a band becomes active before the first 10-second countdown runs out.
    /// </summary>
    public enemy_type_enu enemy_type_enu_select;
    /// <summary>
    /// Prefabs indexed by type: 0 is green, 1 is yellow and 2 is red. The list needs an entry at
    /// every index a selected type can reach, because indexing past its end throws. Each entry
    /// needs an enemy_move component. The y position of each prefab sets its spawn height.
    /// </summary>
    public List<GameObject> course_ob_list = new List<GameObject>();
    /// <summary>
    /// Runs once before the first Update. It clears the slot counter so that the first table lookup
    /// takes slot 0, and it sets a 10-second countdown. It does not reset the flag or the selected
    /// type.
    /// </summary>
    void Start()
    {
        instantiate_plus = 0;
        // The flag is still true and this value is positive, so the first frame inside a band
        // spawns at once, and the next table lookup waits about 10 seconds. If no band is active
        // for longer than 10 seconds, the countdown goes negative first. Slot 0 is then looked up
        // before anything spawns, and the starting type is never used.
        instantiate_time = 10f;
    }
    /// <summary>
    /// Each frame lowers the countdown, then picks the level block and the band. Inside a band the
    /// spawn branch needs a positive countdown and the reset branch a negative one, so they never
    /// run in the same frame, and each slot takes at least two frames. A countdown of exactly 0
    /// satisfies neither branch, so the next frame's decrement settles it. The bands (0,100],
    /// (100,200], (200,300], (300,400] and (400,500] do not overlap, so at most one band body runs
    /// per frame even though each is a separate if statement.
    /// </summary>
    void Update()
    {
        // Holds the spawned copy only long enough to set its enemy_move flag. No reference is kept
        // after this frame, and the script never destroys the copies it makes.
        GameObject enemy_ob;
        // The decrement comes before any test, so a countdown set in the previous frame is already
        // reduced when it is checked. A wave_time of 0 or less, or above 500, skips every band,
        // yet the countdown keeps falling below zero. The first frame back in range then takes the
        // reset branch, not the spawn branch.
        instantiate_time -= Time.deltaTime;
        // Levels 1, 2 and 3 have fixed tables. Every other value, including 0 and negatives, uses
        // the random branch under default.
        switch (key_enter_script.wave_level)
        {
            // The level 1 tables select only green and yellow. Red can still spawn in this block
            // only if it was selected before this block took over, for example by level 2's last
            // reset or by the starting value.
            case 1:
                // Band (400,500] of level 1 selects green in all ten slots, with delays from 4.5
                // to 10.5 seconds. These are the longest gaps in level 1 apart from slot 7 of the
                // (0,100] band.
                if (key_enter_script.wave_time > 400 && key_enter_script.wave_time <= 500)
                {
                    // The spawn branch runs once per slot. A positive countdown with the flag set
                    // means the type chosen by the last reset, or the starting type, has not been
                    // spawned yet.
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                // Places the copy at this object's x and z with this object's
                                // rotation, but takes its height from the same prefab being
                                // instantiated. Spawners placed at different x and z can therefore
                                // reuse one prefab, and each prefab keeps its own height.
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                // Sets the flag on the new copy, not on the prefab asset; what
                                // enemy_move does with it lies in that class. If the copy has no
                                // enemy_move, GetComponent returns null and this line throws.
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        // Clearing the flag is what stops a spawn on every frame while the
                        // countdown stays positive. The flag stays false until the countdown
                        // passes zero. A selected value outside the three named members matches no
                        // case, yet the flag is still cleared here.
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        // The flag is re-armed here and the ladder below sets a positive
                        // countdown, so the next frame takes the spawn branch. Each new type
                        // therefore appears one frame after it is chosen, and the delay chosen
                        // with it is the wait after that spawn.
                        instantiate_flag = true;
                        // The counter is wrapped before the ladder so that slot 9 leads back to
                        // slot 0. Without this wrap, a value of 10 or more would match no rung and
                        // the countdown would stay negative. The flag would then be re-armed every
                        // frame, but no spawn would happen.
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        // The rungs are listed from 9 down but are visited from 0 up, and slot 0
                        // is the <=0 rung at the bottom, which also catches a negative counter.
                        // Each rung sets the type for the next spawn and the seconds until the
                        // following lookup, then advances the counter by one.
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 9.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 8.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 10.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 6.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 8.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 10.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 7.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            // Trace from Start: the countdown first passes zero with the counter
                            // at 0, so this rung picks green with 10.5 s and the counter becomes
                            // 1. The next frame spawns green, and about 10.5 s later slot 1 picks
                            // green with 7.5 s. The ten delays in this band add up to 82 seconds
                            // per pass.
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 10.5f;
                            instantiate_plus++;
                        }
                    }
                }
                // Band (300,400] of level 1 selects yellow in six slots and green in four, with
                // short delays of 1.5 to 2.5 seconds. One pass of ten slots totals 19 seconds,
                // against 82 in the (400,500] band.
                if (key_enter_script.wave_time > 300 && key_enter_script.wave_time <= 400)
                {
                    // The counter and countdown are shared, so the first spawn here can use a type
                    // and delay chosen by the (400,500] band. If wave_time crosses 400 between a
                    // reset frame and the following frame, this branch spawns the green picked
                    // there.
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        // This is the same wrap at 10 as in every fixed band. A counter left at 10
                        // by the slot 9 rung of another band is turned back to 0 by this band's
                        // first reset.
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            // Slot 0 picks yellow with 1.5 s and slot 1 picks green with 2.5 s. A
                            // pass that starts at slot 0 therefore spawns yellow, then green about
                            // 1.5 s later, then yellow about 2.5 s after that.
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                    }
                }
                // Band (200,300] of level 1 spawns only yellow, spaced 3.5 to 9.5 seconds apart.
                // Its ten delays total 60 seconds.
                if (key_enter_script.wave_time > 200 && key_enter_script.wave_time <= 300)
                {
                    // The first spawn in this band waits for whatever countdown the previous band
                    // left running. This band's own delays apply only from its first reset onward.
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 7.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 9.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 6.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 8.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            // Slots 0 and 1 both wait 4.5 s and slot 2 waits 8.5 s. From slot 0,
                            // the first three yellows therefore arrive about 4.5 s apart, and the
                            // fourth arrives about 8.5 s after the third.
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                    }
                }

                // Band (100,200] of level 1 is yellow only, with gaps of 2.5 to 7.5 seconds. A
                // pass totals 46 seconds, shorter than the 60 of the (200,300] band.
                if (key_enter_script.wave_time > 100 && key_enter_script.wave_time <= 200)
                {
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 6.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 7.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            // Slots 0 and 1 both give 2.5 s. When this table starts at slot 0, the
                            // first three yellows come about 2.5 s apart, and then slot 2 sets a
                            // 7.5 s wait.
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                    }
                }

                // Band (0,100] of level 1 selects green only in slot 0 and yellow everywhere else.
                // Slot 7 sets 13.5 s, the longest delay in any table here. A pass totals 63
                // seconds.
                if (key_enter_script.wave_time > 0 && key_enter_script.wave_time <= 100)
                {
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 7.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 13.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 9.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 6.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            // This is the only rung that picks green in this band, so green
                            // appears at most once per pass of ten. It appears only when the
                            // counter starts at 0 or wraps to it.
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                    }
                }
                break;
            // Level 2 uses red in place of yellow: its tables select only green and red, so
            // course_ob_list needs an entry at index 2 in this block.
            case 2:
                // Band (400,500] of level 2 opens with three reds in slots 0 to 2, then alternates
                // green and red from slot 3. Each pass has six reds and four greens, gaps of 2.5
                // to 4.5 s, and 34 seconds in total.
                if (key_enter_script.wave_time > 400 && key_enter_script.wave_time <= 500)
                {
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        // A counter carried over from level 1 keeps its slot here. If level 1 left
                        // it at 4, the next reset in this band uses slot 4, which is red with 3.5
                        // s, not slot 0.
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            // From slot 0 this table spawns red, waits 4.5 s, spawns red, waits
                            // 2.5 s, spawns red again, and only after another 2.5 s reaches the
                            // first green, from slot 3.
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                    }
                }

                // Band (300,400] of level 2 has six red and four green per pass, gaps of 3.5 to
                // 5.5 s, and 44 seconds per pass.
                if (key_enter_script.wave_time > 300 && key_enter_script.wave_time <= 400)
                {
                    // The three spawn cases differ only in the list index. The height comes from
                    // the same course_ob_list entry that is instantiated, so a red copy never
                    // takes a green prefab's height.
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            // From slot 0 the order is red, green, red, green, green, red, green,
                            // red, red, red. Each pass therefore ends with three reds in a row
                            // before it wraps back to this red.
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                    }
                }
                // Band (200,300] of level 2 is the densest level 2 table. It has five red and five
                // green, gaps as short as 1 s in slots 6 and 7, and only 21.5 seconds per pass.
                if (key_enter_script.wave_time > 200 && key_enter_script.wave_time <= 300)
                {
                    // Each Instantiate makes a separate copy that this script neither keeps nor
                    // destroys. The number of copies made depends only on how often this branch
                    // runs, so in this band it can reach one about every second.
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 1f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            // Slots 6 and 7 both pick red with 1 s. The spawns for slots 6, 7 and
                            // 8 (red, red, then green) therefore come about one second apart.
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 1f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 2f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                    }
                }
                // Band (100,200] of level 2 keeps the colour order of the (200,300] band: from
                // slot 0, red, red, green, green, red, green, red, red, green, green. Its gaps are
                // longer, and a pass totals 47 seconds.
                if (key_enter_script.wave_time > 100 && key_enter_script.wave_time <= 200)
                {
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            // Slot 9 sets 9.5 s, the longest gap in this table. It follows this
                            // green spawn and comes just before the counter wraps back to slot 0.
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 9.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                    }
                }
                // Band (0,100] of level 2 selects red in every slot, with gaps of 2.5 to 8.5 s and
                // 47 seconds per pass.
                if (key_enter_script.wave_time > 0 && key_enter_script.wave_time <= 100)
                {
                    // Every slot of this table selects index 2, so once its first slot is used a
                    // list with fewer than three entries throws here.
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            // Slot 3 sets 8.5 s, the longest wait here. From slot 0 the gaps run
                            // 5.5, 4.5 and 5.5 seconds before this one.
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 8.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                    }
                }
                break;
            // Level 3 is the only fixed level whose tables select all three types. Every band here
            // can read indices 0, 1 and 2.
            case 3:
                // Band (400,500] of level 3 has five green, three red and two yellow per pass,
                // gaps of 1.5 to 4.5 s, and 25 seconds per pass.
                if (key_enter_script.wave_time > 400 && key_enter_script.wave_time <= 500)
                {
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        // The slot 9 rung raises the counter to 10 after its lookup. This test,
                        // run at the start of the next reset in any fixed band, returns it to 0
                        // before the ladder compares it.
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            // From slot 0 this table spawns green, then red about 1.5 s later,
                            // yellow about 2.5 s after that, and green about 1.5 s after the
                            // yellow.
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                    }
                }

                // Band (300,400] of level 3 has four yellow, three green and three red per pass.
                // Six of its ten gaps are 4.5 s, and a pass totals 41 seconds.
                if (key_enter_script.wave_time > 300 && key_enter_script.wave_time <= 400)
                {
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 5.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            // Slots 0 to 3 all wait 4.5 s and alternate yellow and green. From
                            // slot 0, the first five spawns (yellow, green, yellow, green, red)
                            // therefore come about 4.5 s apart, and the gap shrinks to 2.5 s only
                            // after that red.
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                    }
                }
                // Band (200,300] of level 3 has five yellow, three red and two green per pass,
                // gaps of 1.5 to 4.5 s, and 23 seconds per pass.
                if (key_enter_script.wave_time > 200 && key_enter_script.wave_time <= 300)
                {
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            // Slot 0's yellow waits 1.5 s and slot 1's green waits 4.5 s. That 4.5
                            // s is the longest gap in this table, and it comes right at the start
                            // of a pass.
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                    }
                }

                // Band (100,200] of level 3 reuses the red and green order of level 2's (200,300]
                // and (100,200] bands and has no yellow. Most of its gaps are 1.5 to 2.5 s, but
                // slot 9 waits 9.5 s, giving 31 seconds per pass.
                if (key_enter_script.wave_time > 100 && key_enter_script.wave_time <= 200)
                {
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            // Slot 9 sets 9.5 s, so a pass here ends with a long pause after a
                            // green before the counter wraps to slot 0.
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 9.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 4.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 3.5f;
                            instantiate_plus++;
                        }
                    }
                }
                // Band (0,100] of level 3 is the fastest fixed table: five yellow, three red and
                // two green per pass, gaps of 1 to 2.5 s, and 16.5 seconds per pass.
                if (key_enter_script.wave_time > 0 && key_enter_script.wave_time <= 100)
                {
                    // Even at 1 s gaps a spawn and the following reset never share a frame, so
                    // each slot costs at least two frames beyond its delay.
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        if (instantiate_plus >= 10)
                        {
                            instantiate_plus = 0;
                        }
                        if (instantiate_plus == 9)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 8)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 7)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 2.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 6)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 2f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 5)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 4)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 2f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 3)
                        {
                            enemy_type_enu_select = enemy_type_enu.red;
                            instantiate_time = 1f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 2)
                        {
                            // Slots 2 and 3 both wait 1 s. From slot 2, a yellow, a red and slot
                            // 4's yellow therefore arrive about a second apart.
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 1f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus == 1)
                        {
                            enemy_type_enu_select = enemy_type_enu.yellow;
                            instantiate_time = 2f;
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            enemy_type_enu_select = enemy_type_enu.green;
                            instantiate_time = 1.5f;
                            instantiate_plus++;
                        }
                    }
                }
                break;
            // Any level other than 1 to 3 uses one band covering wave_time (0,500]. Instead of a
            // ten-slot table, it runs a two-slot cycle that rolls a random type and delay at each
            // reset.
            default:
                // With a single band, this branch keeps spawning over the whole (0,500] range
                // instead of switching tables every 100 units. A wave_time of 0 or less, or above
                // 500, still stops all spawning.
                if (key_enter_script.wave_time > 0 && key_enter_script.wave_time <= 500)
                {
                    if (instantiate_time > 0 && instantiate_flag)
                    {
                        switch (enemy_type_enu_select)
                        {
                            case enemy_type_enu.green:
                                enemy_ob = Instantiate(course_ob_list[0], new Vector3(transform.position.x, course_ob_list[0].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.yellow:
                                enemy_ob = Instantiate(course_ob_list[1], new Vector3(transform.position.x, course_ob_list[1].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                            case enemy_type_enu.red:
                                enemy_ob = Instantiate(course_ob_list[2], new Vector3(transform.position.x, course_ob_list[2].transform.position.y, transform.position.z), transform.rotation);
                                enemy_ob.GetComponent<enemy_move>().active_flag = true;
                                break;
                        }
                        instantiate_flag = false;
                    }
                    else if (instantiate_time < 0)
                    {
                        instantiate_flag = true;
                        // The wrap limit here is 2, not 10, so the counter only alternates between
                        // 0 and 1. A counter left at 2 to 10 by a fixed level is turned back to 0
                        // on the first reset here, while one left at 0 or 1 carries on from that
                        // slot.
                        if (instantiate_plus >= 2)
                        {
                            instantiate_plus = 0;
                        }
                        // At the same level, slot 1's delay range reaches one second higher than
                        // slot 0's. Resets therefore alternate between a wider and a narrower
                        // random wait.
                        if (instantiate_plus == 1)
                        {
                            // Random.Range with int arguments excludes the upper bound, so this
                            // yields 0, 1 or 2. Exactly one of the three tests below matches each
                            // value.
                            random_color = Random.Range(0, 3);  
                            if (random_color == 0)
                            {
                                enemy_type_enu_select = enemy_type_enu.green;
                            }
                            if (random_color == 1)
                            {
                                enemy_type_enu_select = enemy_type_enu.yellow;
                            }
                            if (random_color == 2)
                            {
                                enemy_type_enu_select = enemy_type_enu.red;
                            }
                            // The six level brackets cover every integer without overlap: below 5,
                            // 5 to 9, 10 to 14, 15 to 19, 20 to 24, and 25 and up. random_time is
                            // therefore reassigned on every pass. The below-5 bracket here can
                            // only hold 4 or values of 0 and below, since 1 to 3 take the fixed
                            // cases.
                            if (key_enter_script.wave_level < 5)
                            {
                                // Range(0, 4) gives 0 to 3, so slot 1 waits 1 to 4 seconds at any
                                // level below 15. The first three brackets all use this same
                                // range.
                                random_time = Random.Range(0, 4);
                            }
                            if (key_enter_script.wave_level >= 5 && key_enter_script.wave_level < 10)
                            {
                                random_time = Random.Range(0, 4);
                            }
                            if (key_enter_script.wave_level >= 10 && key_enter_script.wave_level < 15)
                            {
                                random_time = Random.Range(0, 4);
                            }
                            if (key_enter_script.wave_level >= 15 && key_enter_script.wave_level < 20)
                            {
                                // From level 15 to 24, Range(0, 3) narrows slot 1's wait to 1 to 3
                                // seconds.
                                random_time = Random.Range(0, 3);
                            }
                            if (key_enter_script.wave_level >= 20 && key_enter_script.wave_level < 25)
                            {
                                random_time = Random.Range(0, 3);
                            }
                            if (key_enter_script.wave_level >= 25)
                            {
                                // At level 25 and above, slot 1 waits 1 or 2 seconds.
                                random_time = Random.Range(0, 2);
                            }
                            // The int roll is widened to float and offset by 1, so the shortest
                            // wait is 1 s. For example, at level 12 a roll of 3 gives a 4 s wait.
                            instantiate_time = 1 + random_time;
                            // The counter becomes 2 here, and the wrap test turns it back to 0 at
                            // the next reset, so slot 0 comes next.
                            instantiate_plus++;
                        }
                        else if (instantiate_plus <= 0)
                        {
                            // Slot 0 rolls the type in the same way as slot 1; only its delay
                            // ranges differ.
                            random_color = Random.Range(0, 3);
                            if (random_color == 0)
                            {
                                enemy_type_enu_select = enemy_type_enu.green;
                            }
                            if (random_color == 1)
                            {
                                enemy_type_enu_select = enemy_type_enu.yellow;
                            }
                            if (random_color == 2)
                            {
                                enemy_type_enu_select = enemy_type_enu.red;
                            }
                            // Slot 0 uses Range(0, 3), giving waits of 1 to 3 s below level 15,
                            // one second less at the top than slot 1.
                            if (key_enter_script.wave_level < 5)
                            {
                                random_time = Random.Range(0, 3);
                            }
                            if (key_enter_script.wave_level >= 5 && key_enter_script.wave_level < 10)
                            {
                                random_time = Random.Range(0, 3);
                            }
                            if (key_enter_script.wave_level >= 10 && key_enter_script.wave_level < 15)
                            {
                                random_time = Random.Range(0, 3);
                            }
                            if (key_enter_script.wave_level >= 15 && key_enter_script.wave_level < 20)
                            {
                                // From level 15 to 24, slot 0 waits 1 or 2 seconds.
                                random_time = Random.Range(0, 2);
                            }
                            if (key_enter_script.wave_level >= 20 && key_enter_script.wave_level < 25)
                            {
                                random_time = Random.Range(0, 2);
                            }
                            if (key_enter_script.wave_level >= 25)
                            {
                                // Range(0, 1) can only return 0, so from level 25 slot 0 always
                                // waits exactly 1 s. A full two-slot cycle at those levels takes 2
                                // to 3 seconds.
                                random_time = Random.Range(0, 1);
                            }
                            // This uses the same offset as slot 1, so a roll of 0 still gives a 1
                            // s wait. This branch never sets a zero or negative countdown.
                            instantiate_time = 1 + random_time;
                            // The counter becomes 1, so the next reset in this branch uses slot 1.
                            instantiate_plus++;
                        }
                    }
                }
                break;
        }
    }
}
