/*
 * Runs the asset showcase after Animation_logo.asset_start. The tmt model appears, flies to
 * asset_target and grows, and its arrival arms the wire stage. That stage spins iron_break 110
 * degrees and then enlarges it, and once it reaches scale 3 the desc entries are revealed one by
 * one. When every entry is shown, the group is hidden, asset_start is cleared so this Update
 * stops, and slides_start passes control to animation_slides.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class animation_asset : MonoBehaviour
{
    public GameObject[] desc = new GameObject[9];
    public static bool audio_wire_play_flag = true;
    public static bool audio_tmt_play_flag = true;
    public static bool tmt_resize_flag = false;
    public static bool asset_anim_start = true;
    public static bool wire_start = false;
    public static bool wire_start_flag = true;
    public static bool wire_size_in = false;
    public static bool tmt_start = false;
    public static bool tmt_size_in = false;
    public static bool slides_start = false;
    public static bool laser_start = false;
    public static bool desc_flag = true;
    public static int index = 0;
    public GameObject wire;
    public GameObject tmt;
    public GameObject wire_title;
    public GameObject tmt_title;
    public GameObject asset_target;
    public GameObject iron_break;
    public GameObject laser;
    public GameObject desc_group;
    public float sec = 5f;
    public float speed = 50f;
    public GameObject audio_wire;
    public GameObject audio_tmt;
    float rotationleft = 110f;
    float rotationspeed = 50f;
    /// <summary>
    /// Coroutines stop when the object is deactivated, so re-arming these flags lets a wire or
    /// description step that was cut off mid-wait start again.
    /// </summary>
    void OnEnable()
    {
        wire_start_flag = true;
        desc_flag = true;
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Animation_logo.asset_start) {
            float rspeed = rotationspeed * Time.deltaTime;
            float step = speed * Time.deltaTime;
            float size = 50f * Time.deltaTime;
            float resize_step = 5f * Time.deltaTime;
            float resize_laser = 5f * Time.deltaTime;
            // start_anim is started on every frame until its wait of sec - 2 seconds ends and
            // clears asset_anim_start.
            if (asset_anim_start)
            {
                StartCoroutine(start_anim());
            }
            if (tmt_size_in)
            {
                if (audio_tmt_play_flag)
                {
                    audio_tmt.GetComponent<AudioSource>().Play();
                    audio_tmt_play_flag = false;
                }
                tmt.transform.position = Vector3.MoveTowards(tmt.transform.position, asset_target.transform.position, step);
                if (tmt.transform.localScale.x <= 50f)
                {
                    tmt.transform.localScale = tmt.transform.localScale + new Vector3(size, size, size);
                }
            }
            if (tmt.transform.position == asset_target.transform.position)
            {
                wire_start = true;
            }
            // wire_start stays true while tmt sits at the target, so wire_start_flag is what
            // limits start_wire to one run.
            if (wire_start && wire_start_flag)
            {
                StartCoroutine(start_wire());
                wire_start_flag = false;
            }
            if (laser_start && laser.transform.localScale.x<=1)
            {
                laser.transform.localScale = laser.transform.localScale + new Vector3(resize_laser, resize_laser, resize_laser);
            }

            if (wire_size_in)
            {
                // 110 degrees at 50 per second takes 2.2 s, and the last step is clamped to the
                // remainder; after that, rspeed is 0 on every frame and resize_tmt is started
                // again each time.
                if (rotationleft > rspeed)
                {
                    rotationleft -= rspeed;
                }
                else
                {
                    rspeed = rotationleft;
                    rotationleft = 0;
                }
                iron_break.transform.Rotate(0f, 0f, rspeed);
                if (rspeed == 0f)
                {
                    
                    StartCoroutine(resize_tmt());
                    
                }
                if (tmt_resize_flag)
                {
                    if (iron_break.transform.localScale.x <= 3)
                    {
                        iron_break.transform.localScale = iron_break.transform.localScale + new Vector3(resize_step, resize_step, resize_step);
                    }
                    // desc_flag allows one start_desc in flight at a time, so with sec 5 each
                    // entry appears about 2 s after the previous one; index < desc.Length keeps
                    // desc[index] in range.
                    if(iron_break.transform.localScale.x >= 3f && desc_flag && index < desc.Length)
                    {
                        StartCoroutine(start_desc());
                        desc_flag = false;
                    }
                }
            }
            // With an empty desc array this is true on the first frame, skipping straight to the
            // slides; start_slide is started each frame until asset_start is cleared.
            if (index == desc.Length)
            {
                StartCoroutine(start_slide());
            }
        }
    }
    IEnumerator start_anim()
    {
        yield return new WaitForSeconds(sec-2);
        tmt_size_in = true ;
        tmt.SetActive(true);
        tmt_title.SetActive(true);
        asset_anim_start = false;
    }
    IEnumerator start_wire()
    {
        yield return new WaitForSeconds(sec-3);
        wire_size_in = true;
        wire_start = false;
    }
    IEnumerator resize_tmt()
    {
        yield return new WaitForSeconds(sec - 4);
        tmt_resize_flag = true;
    }
    IEnumerator start_desc()
    {
        yield return new WaitForSeconds(sec - 3);
        desc[index].SetActive(true);
        index++;
        desc_flag = true;
    }
    IEnumerator start_slide()
    {
        yield return new WaitForSeconds(sec);
        desc_group.SetActive(false);
        tmt.SetActive(false);
        tmt_title.SetActive(false);
        Animation_logo.asset_start = false;
        slides_start = true;
    }
}
