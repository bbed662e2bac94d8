/*
 * Runs the intro logo once animation_start.logo_start turns true, as a chain of stages driven by
 * static flags and delayed coroutines. The small globe flies to its target, then after two waits
 * of sec the logo appears, grows and spins one full turn. When the turn ends the name appears, and
 * sec + 2 seconds later the logo shrinks away while the name rises to lname_target. There the
 * green model is shown, the name turns half a turn, the red model is hidden and asset_start hands
 * over to animation_asset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Animation_logo : MonoBehaviour
{
    public static bool logo_size_in = false, name_size_in = false, name_rotate_flag = false, logo_size_out = false, name_move_up = false;
    public static bool logofirst = true, asset_start = false;
    public GameObject small_globe_target;
    public GameObject lname_target;
    public GameObject small_globe_position;
    public GameObject small_globe_target2;
    public GameObject logo;
    public GameObject lname;
    public GameObject Zalvivia_red;
    public GameObject Zalvivia_green;
    public float sec;
    public float speed;
    /// <summary>
    /// Degrees still to turn for the logo spin and for the name half-turn, used up at the matching
    /// speed in degrees per second: 360 at 50 takes 7.2 s and 180 at 50 takes 3.6 s.
    /// </summary>
    float rotationleft = 360f;
    float rotationspeed = 50f;
    float rotationleft2 = 180f;
    float rotationspeed2 = 50f;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (animation_start.logo_start) {
            // The globe is reactivated only while it is short of its target; once it arrives,
            // LateCall deactivates it for good.
            if (small_globe_position.transform.position != small_globe_target.transform.position)
            {
                small_globe_position.SetActive(true);
            }
            float step = speed * Time.deltaTime;
            float scale = 0.5f * Time.deltaTime;
            float rspeed = rotationspeed * Time.deltaTime;
            float rspeed2 = rotationspeed2 * Time.deltaTime;
            if (logo_size_in)
            {
                if (rotationleft > rspeed)
                {
                    rotationleft -= rspeed;
                }
                else
                {
                    // The final step is clamped to what remains, so the logo ends at exactly one
                    // full turn; on the next frame rotationleft is 0, rspeed becomes 0 and the
                    // check below fires.
                    rspeed = rotationleft;
                    rotationleft = 0;
                }
                small_globe_target2.transform.Rotate(0f, rspeed, 0f);
                logo.transform.Rotate(0f, rspeed, 0f);
                // This fires on every frame after the turn until LateCalllogofadeout clears
                // logo_size_in, so the name is activated and the fade-out coroutine started many
                // times, each with the same effect.
                if (rspeed == 0f )
                {
                    lname.SetActive(true);
                    name_size_in = true;
                    StartCoroutine(LateCalllogofadeout());
                }
            }

            small_globe_position.transform.position = Vector3.MoveTowards(small_globe_position.transform.position, small_globe_target.transform.position, step);
            if (small_globe_position.transform.position == small_globe_target.transform.position)
            {
                if (logo_size_in)
                {
                    if(logo.transform.localScale.x <= 1)
                    {
                        logo.transform.localScale = logo.transform.localScale + new Vector3(scale, scale, scale);
                    }
                }
                if (logo_size_out)
                {
                    if (logo.transform.localScale.x >= 0)
                    {
                        logo.transform.localScale = logo.transform.localScale - new Vector3(scale, scale, scale);
                        // The name starts rising as soon as the logo has shrunk below 0.99; the
                        // logo is deactivated once its scale reaches 0 or below.
                        if (logo.transform.localScale.x <= 0.99f)
                        {
                          name_move_up = true;
                         }
                    }
                    if (logo.transform.localScale.x <= 0)
                    {
                        logo.SetActive(false);
                    }

                    }
                if (name_move_up)
                {
                    lname.transform.position = Vector3.MoveTowards(lname.transform.position, lname_target.transform.position, step);
                }
                // Started on every frame the name sits at its target; each copy sets the same
                // flags after its waits.
                if(lname.transform.position == lname_target.transform.position)
                {
                    StartCoroutine(LateCall_assetstart());
                }
                if (name_size_in)
                {
                    if (lname.transform.localScale.x <= 0.7f)
                    {
                        lname.transform.localScale = lname.transform.localScale + new Vector3(scale, scale, scale);
                    }
                }
                if (name_rotate_flag)
                {
                    if (rotationleft2 > rspeed2)
                    {
                        rotationleft2 -= rspeed2;
                    }
                    else
                    {
                        rspeed2 = rotationleft2;
                        rotationleft2 = 0;
                    }
                    lname.transform.Rotate(0f, rspeed2, 0f);
                }
                // rspeed2 is zero only once the name's half turn is used up, and that is when the
                // red model is hidden.
                if(rspeed2 == 0f)
                {
                    Zalvivia_red.SetActive(false);
                }
                
                StartCoroutine(LateCall());
            }
        }
        
    }
    IEnumerator LateCall()
    {
        yield return new WaitForSeconds(sec);
        
        small_globe_target.SetActive(true);
        small_globe_position.SetActive(false);
        if (logofirst)
        {
            StartCoroutine(LateCalllogo()); 
        }
        
    }
    IEnumerator LateCalllogo()
    {
        yield return new WaitForSeconds(sec);
        // LateCall is started every frame while the globe is at its target, so this second check
        // lets only the first copy show the logo.
        if (logofirst)
        {
            logo.SetActive(true);
            logo_size_in = true;
            logofirst = false;
        }
    }
    IEnumerator LateCalllogofadeout()
    {
        yield return new WaitForSeconds(sec + 2);

        logo_size_out = true;
        logo_size_in = false;
    }
    IEnumerator LateCall_assetstart()
    {
        yield return new WaitForSeconds(sec);
        
        name_rotate_flag = true;
        Zalvivia_green.SetActive(true);
        yield return new WaitForSeconds(sec);
        asset_start = true;
    }
}
