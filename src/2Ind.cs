/*
 * Runs a timed intro sequence for a card display in Unity: a video seek bar, then a chain of
 * animation stages (startup rings, globe and logo, asset descriptions, rotating slides, ending
 * title), and a controller that shows, hides, pauses and resets them. Stages hand control along
 * through public static bool flags. Each Update polls the flag set by the stage before it
 * (logo_start, asset_start, slides_start, ending_start), and coroutines using WaitForSeconds raise
 * the next flag after a delay. Because the flags are static they keep their values across scene
 * loads, so controller2.reset writes every one back before reloading the active scene. Growth,
 * movement and rotation are scaled by Time.deltaTime, so their rates are per second rather than
 * per frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Video;

/* 
 * This class handles the progress bar for the videoplayer
*/
public class progress_bar2 : MonoBehaviour, IDragHandler, IPointerDownHandler
{
    /// <summary>
    /// Source of frame and frameCount for the fill, and the player whose frame is set when the user
    /// seeks.
    /// </summary>
    public VideoPlayer videoplayer;
    public GameObject progressbar;
    /// <summary>
    /// The Image's fillAmount shows the played fraction, and its rectTransform is also the hit area
    /// used to map a pointer to a seek position. It is fetched in Awake so it is ready before the
    /// first Update or pointer event.
    /// </summary>
    private Image progress;
    void Awake ()
    {
        progress = progressbar.GetComponent<Image>();
    }
    void Start()
    {
   
    }

    // Update is called once per frame
    void Update()
    {
        // frameCount stays 0 until a clip is known, and the guard avoids dividing by zero then.
        // For example, frame 150 of 600 gives a fillAmount of 0.25.
        if (videoplayer.frameCount > 0)
        {
            progress.fillAmount = (float)videoplayer.frame / (float)videoplayer.frameCount;
        }
    }
    /*
     * This function is used for dragging videoplayer progress bar along with event system
     * @param eventdata
    */
    public void OnDrag(PointerEventData eventData)
    {
        // A drag raises this on every pointer move, so the video keeps seeking to follow the
        // pointer.
        Tryskip(eventData);
    }
    /*
     * This function is used for clicking on videoplayer progress bar along with event system
    */
    public void OnPointerDown(PointerEventData eventData)
    {
        Tryskip(eventData);
    }
    /*
     * This function is used for skiping videoplayer progress bar based on the pixel value which is clicked
     * @param eventdata
    */
    public void Tryskip (PointerEventData eventData)
    {
        Vector2 localpoint;
        // With null as the camera, the screen point is mapped as for an overlay canvas. When the
        // call returns false, no local point is produced and no seek happens.
        if(RectTransformUtility.ScreenPointToLocalPointInRectangle(progress.rectTransform, eventData.position, null, out localpoint))
        {
            // InverseLerp maps x from the range xMin..xMax onto 0..1 and clamps the result. For a
            // rect from -100 to 100, x = 50 gives 0.75, and any point left of the bar gives 0.
            float pct = Mathf.InverseLerp(progress.rectTransform.rect.xMin, progress.rectTransform.rect.xMax,localpoint.x);
            SkiptoPercent (pct);
        }
    }
    /*
     * This function is used for skiping videoplayer progress bar based on the pixel value which is clicked
     * @param pct
    */
    public void SkiptoPercent (float pct)
    {
        // Frame index is a fraction of the frame count, truncated; a pct of 1 gives the last frame.
        float newframe = videoplayer.frameCount * pct;
        // Worked example: with 600 frames, a pct of 0.75 gives frame 450.
        videoplayer.frame = (long)Mathf.Min(newframe, videoplayer.frameCount - 1);
    }
}
/*
* This class handles animation of jarvis terminal card startup which doesnt require a video playback
*/
public class animation_start2 : MonoBehaviour
{
    /// <summary>
    /// Each *_start flag marks one step of the startup chain. Update launches the coroutine of
    /// every flag that is true, and that coroutine raises the next step's flag and clears its own.
    /// </summary>
    public bool logo_anim_start;
    public bool circleExpand_start;
    public bool innerparticle_start;
    public bool innerbluecircle_start;
    public bool innerredcircle_start;
    public bool tick_start;
    public bool redouterglow_start;
    public bool blueouterglow_start;
    public bool outercircle_start;
    public bool cylinder_start;
    /// <summary>
    /// This object holds the AudioSource that plays once at startup. It is deactivated once the
    /// clip has played through.
    /// </summary>
    public GameObject jarvis_audio;
    /// <summary>
    /// refernce to all the objects inside the logo startup animation
    /// </summary>
    public GameObject animation_logo, circleExpand, innerparticle, innerbluecircle, innerredcircle, tick, redouterglow, blueouterglow, outercircle, cylinder;
    /// <summary>
    /// Delay between successive steps. With 0.5, seven half-second waits lie on the path to
    /// logo_start, so the handoff comes after about 3.5 seconds.
    /// </summary>
    public float sec = 0.5f;
    /// <summary>
    /// One-shot guard that makes Update call Play only once. Because it is static, OnEnable and
    /// controller2.reset re-arm it.
    /// </summary>
    public static bool jarvis_play_flag = true;
    /// <summary>
    /// Raised at the end of the chain. Animation_logo2.Update does nothing until it is true, and it
    /// stays true until controller2.reset clears it.
    /// </summary>
    public static bool logo_start = false;
    // Start is called before the first frame update
    void Start()
    {
        // Start launches the first step. Update also launches it on every frame while
        // circleExpand_start is still false.
        StartCoroutine(start_circleExpand());
    }
    private void OnEnable()
    {
        // Re-arms the startup audio each time this object is enabled, for example by
        // controller2.play.
        jarvis_play_flag = true;
    }
    private void OnDisable()
    {
        // Pausing here stops the startup audio while controller2.pause keeps this object hidden.
        jarvis_audio.GetComponent<AudioSource>().Pause();
    }
    // Update is called once per frame
    void Update()
    {
        /*
         * using the coroutine function startddd the logo animation with the prefefine timers
        */
        if(circleExpand_start==false)
        {
            // circleExpand_start turns true only after the first wait. Until then every frame
            // starts another start_circleExpand, and each of them sets the same two flags when it
            // finishes.
            StartCoroutine(start_circleExpand ());
        }

        // The activeSelf check means that once the audio object has been hidden after finishing,
        // it is not played again.
        if (jarvis_play_flag == true && jarvis_audio.activeSelf)
        {
            jarvis_audio.GetComponent<AudioSource>().Play();
            jarvis_play_flag = false;
        }
        // The audio object is hidden once playback time reaches the clip length.
        if (jarvis_audio.GetComponent<AudioSource>().time >= jarvis_audio.GetComponent<AudioSource>().clip.length)
        {
            jarvis_audio.SetActive(false);
        }
        // Most step coroutines clear their own flag only after their wait. During that wait,
        // Update starts a new coroutine each frame, and all of them activate the same object and
        // raise the same next flag.
        if (innerparticle_start == true)
        {
            StartCoroutine(start_innerparticle());
        }
        if (innerbluecircle_start == true)
        {
            StartCoroutine(start_innerbluecircle());
        }
        if (innerredcircle_start == true)
        {
            StartCoroutine(start_innerredcircle());
        }
        if (tick_start == true)
        {
            StartCoroutine(start_tick());
        }
        if (redouterglow_start == true)
        {
            StartCoroutine(start_redouterglow());
        }
        if (blueouterglow_start == true)
        {
            StartCoroutine(start_blueouterglow());
        }
        if (outercircle_start == true)
        {
            StartCoroutine(start_outercircle());
        }
        if (cylinder_start == true)
        {
            StartCoroutine(start_cylinder());
        }
        if (logo_anim_start == true)
        {
            StartCoroutine(start_logo_animation());
        }
    }
    /*
     * this function load the other animation section which is inner particle animation
     */
    IEnumerator start_circleExpand()
    {
        circleExpand.SetActive(true);
        yield return new WaitForSeconds(sec);
        // Raising innerparticle_start hands control to start_innerparticle through Update. Setting
        // circleExpand_start stops the per-frame relaunch of this coroutine.
        innerparticle_start = true;
        circleExpand_start = true;
    }
    /*
     * this function load the other animation section which is inner blue circle animation
     */
    IEnumerator start_innerparticle()
    {
        // Unlike the later steps, this one raises the next flag and clears its own before waiting.
        // So only one coroutine is started for it, and the inner particle and inner blue circle
        // objects appear after the same delay.
        innerbluecircle_start = true;
        innerparticle_start = false;
        yield return new WaitForSeconds(sec);
        innerparticle.SetActive(true);
    }
    /*
     * this function load the other animation section which is inner red circle animation
     */
    IEnumerator start_innerbluecircle()
    {
        // Showing the object and raising the next flag both wait for sec, so each ring appears
        // half a second after the one before it.
        yield return new WaitForSeconds(sec);
        innerbluecircle.SetActive(true);
        innerredcircle_start = true;
        innerbluecircle_start = false;
    }
    /*
     * this function load the other animation section which is tick animation
     */
    IEnumerator start_innerredcircle()
    {
        yield return new WaitForSeconds(sec);
        innerredcircle.SetActive(true);
        tick_start = true;
        innerredcircle_start = false;
    }
    /*
     * this function load the other animation section which is redglow animation
     */
    IEnumerator start_tick()
    {
        yield return new WaitForSeconds(sec);
        tick.SetActive(true);
        redouterglow_start = true;
        tick_start = false;
    }
    /*
     * this function load the other animation section which is blueouter animation
     */
    IEnumerator start_redouterglow()
    {
        yield return new WaitForSeconds(sec);
        redouterglow.SetActive(true);
        blueouterglow_start = true;
        redouterglow_start = false;
    }
    /*
     * this function load the other animation section which is outer circle animation
     */
    IEnumerator start_blueouterglow()
    {
        yield return new WaitForSeconds(sec);
        blueouterglow.SetActive(true);
        outercircle_start = true;
        blueouterglow_start = false;
    }
    /*
     * this function load the other animation section which is cylinder animation
     */
    IEnumerator start_outercircle()
    {
        yield return new WaitForSeconds(sec);
        outercircle.SetActive(true);
        cylinder_start = true;
        outercircle_start = false;
    }
    /*
     * this function load the other animation section which is logo animation
     */
    IEnumerator start_cylinder()
    {
        // A zero-second wait still yields, so the cylinder appears on a later frame than the one
        // that started this coroutine.
        yield return new WaitForSeconds(0);
        cylinder.SetActive(true);
        logo_anim_start = true;
        cylinder_start = false;
    }
    IEnumerator start_logo_animation()
    {
        yield return new WaitForSeconds(0);
        // Handoff to Animation_logo2.
        logo_start = true;
    }
}
/*
 * This class handles the animation logo scene which is globe animation
 */
public class Animation_logo2 : MonoBehaviour
{
    /// <summary>
    /// small_globe_position is the globe that travels toward small_globe_target. Once it arrives,
    /// LateCall shows the target object in its place and hides the traveller.
    /// </summary>
    public GameObject small_globe_target, lname_target, small_globe_position, small_globe_target2, logo, lname, Zalvivia_red, Zalvivia_green;
    /// <summary>
    /// sec is the delay used by the coroutines. speed is the distance per second that MoveTowards
    /// uses for both the globe and the name.
    /// </summary>
    public float sec, speed;
    /// <summary>
    /// Phase flags written by this class's coroutines and reset by controller2.reset. asset_start
    /// is the handoff to animation_asset2.
    /// </summary>
    public static bool logo_size_in = false;
    public static bool name_size_in = false;
    public static bool name_rotate_flag = false;
    public static bool logo_size_out = false;
    public static bool name_move_up = false;
    public static bool logofirst = true;
    public static bool asset_start = false; 
    /// <summary>
    /// rotationleft holds the degrees still to turn the globe target and the logo (one full turn).
    /// rotationleft2 holds the degrees still to turn the name (half a turn). Both speeds are in
    /// degrees per second.
    /// </summary>
    private float rotationleft = 360;
    private float rotationspeed = 50;
    private float rotationleft2 = 180;
    private float rotationspeed2 = 50;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (animation_start2.logo_start == true)
        {
            // The travelling globe is shown only while it is away from the target. LateCall hides
            // it after arrival.
            if (small_globe_position.transform.position != small_globe_target.transform.position)
            {
                small_globe_position.SetActive(true);
            }
            float step = speed * Time.deltaTime;
            float scale = 0.5f * Time.deltaTime;
            float rotation = rotationspeed * Time.deltaTime;
            float rotation2 = rotationspeed2 * Time.deltaTime;
            /*
             * Using speed and movetowards function the globe is transformed to the target position
            */
            if (logo_size_in == true)
            {
                // Remaining-angle clamp. At 50 degrees per second and a 0.02 s frame, each step is
                // 1 degree. When 0.6 remains, the last step turns exactly 0.6 and leaves 0, and
                // every later frame turns by 0.
                if (rotationleft > rotation)
                {
                    rotationleft -= rotation;
                }
                else
                {
                    rotation = rotationleft;
                    rotationleft = 0f;
                }
                small_globe_target2.transform.Rotate(0f, rotation, 0f);
                logo.transform.Rotate(0f, rotation, 0f);
                // rotation is 0 only on frames after the 360-degree turn has finished. From then
                // on this block runs every frame, starting another fade-out coroutine each time,
                // until that coroutine clears logo_size_in.
                if(rotation == 0) 
                {
                    lname.SetActive(true);
                    name_size_in = true;
                    StartCoroutine(LateCalllogofadeout());
                }
            }
            // MoveTowards never overshoots, so the exact equality tested below is reached once the
            // remaining distance fits within one step.
            small_globe_position.transform.position = Vector3.MoveTowards(small_globe_position.transform.position, small_globe_target.transform.position, step);
            if (small_globe_position.transform.position == small_globe_target.transform.position)
            {
                if (logo_size_in == true)
                {
                    // The logo grows by 0.5 per second until its x scale passes 1, which takes
                    // about 2 seconds from 0. The last step can go past 1 by up to one frame's
                    // increment.
                    if (logo.transform.localScale.x <= 1)
                    {
                        logo.transform.localScale += new Vector3(scale, scale, scale);
                    }
                }
                if (logo_size_out == true)
                {
                    // name_move_up is raised once the shrinking scale reaches 0.99, so the name
                    // starts moving up soon after the fade-out begins.
                    if(logo.transform.localScale.x >= 0)
                    {
                        logo.transform.localScale -= new Vector3(scale, scale, scale);
                        if(logo.transform.localScale.x <= 0.99f)
                        {
                            name_move_up = true;
                        }
                    }
                    if (logo.transform.localScale.x <= 0)
                    {
                        logo.SetActive(false);
                    }
                }
                if (name_move_up == true)
                {
                    lname.transform.position = Vector3.MoveTowards(lname.transform.position, lname_target.transform.position, step);
                }
                // The name stays at its target, so LateCall_assetstart is started on every frame
                // from its arrival onward.
                if(lname.transform.position == lname_target.transform.position)
                {
                    StartCoroutine(LateCall_assetstart());
                }
                if (name_size_in == true)
                {
                    // The name grows to about 0.7, at the same 0.5 per second as the logo.
                    if (lname.transform.localScale.x <= 0.7f)
                    {
                        lname.transform.localScale += new Vector3(scale, scale, scale);
                    }
                }
                if (name_rotate_flag == true)
                {
                    if (rotationleft2 > rotation2)
                    {
                        rotationleft2 -= rotation2;
                    }
                    else
                    {
                        rotation2 = rotationleft2;
                        rotationleft2 = 0f;
                    }
                    lname.transform.Rotate(0f, rotation2, 0f);
                }
                // rotation2 drops to 0 once the name's 180-degree turn has been used up, and that
                // hides the red object.
                if (rotation2 == 0)
                {
                    Zalvivia_red.SetActive(false);
                }
                // This runs on every frame while the globe sits at its target. logofirst lets
                // LateCall start LateCalllogo only until the logo has been shown.
                StartCoroutine(LateCall());
            }
        }
    }
    /*
     * this coourtine will enable the globe object
     */
    IEnumerator LateCall()
    {
        yield return new WaitForSeconds(sec);
        small_globe_target.SetActive(true);
        small_globe_position.SetActive(false);
        if (logofirst == true)
        {
            StartCoroutine(LateCalllogo());
        }
    }
    /*the function startes the regional office sign word.
    */ 
    IEnumerator LateCalllogo()
    {
        yield return new WaitForSeconds(sec);
        // Checked again after the wait because many LateCalllogo coroutines may be pending. Only
        // the first one to finish shows the logo and starts its size-in.
        if(logofirst == true)
        {
            logo.SetActive(true);
            logo_size_in = true;
            logofirst = false;
        }
    }
    /*the function fadeout the regional office sign word.
    */ 
    IEnumerator LateCalllogofadeout()
    {
        // The logo holds for sec + 2 seconds after its turn ends, then shrinks. Clearing
        // logo_size_in stops the rotation block, so no more of these coroutines are started.
        yield return new WaitForSeconds(sec+2);
        logo_size_out = true;
        logo_size_in = false;
    }
    /*
    the functions calls the next animation section which is the asset animation.
    */ 
     IEnumerator LateCall_assetstart()
    {
        yield return new WaitForSeconds(sec);
        // Starts the name's half turn and shows the green object. asset_start is handed over one
        // more sec later.
        name_rotate_flag = true;
        Zalvivia_green.SetActive(true);
        yield return new WaitForSeconds(sec);
        asset_start = true;
    }
}
/*
 * This class handles the asset animation which is the wire and transformaer animation
 */
public class animation_asset2 : MonoBehaviour
{
    /*
     * This is the refernce to the game objects inside the asset animation group
     */
    public GameObject wire, tmt, wire_title, tmt_title, asset_target, iron_break, laser, desc_group, audio_wire, audio_tmt;
    /// <summary>
    /// Description objects are shown one at a time by start_desc. index counts how many are already
    /// shown, and reaching desc.Length triggers the slide handoff.
    /// </summary>
    public GameObject[] desc = new GameObject[9];
    /// <summary>
    /// With the default of 5, the offsets in the coroutines give waits of 3 s (start_anim), 2 s
    /// (start_wire and start_desc), 1 s (resize_tmt) and 5 s (start_slide).
    /// </summary>
    public float sec = 5;
    public float speed = 50;
    public static bool audio_wire_play_flag = true;
    public static bool audio_tmt_play_flag = true;
    /// <summary>
    /// Static stage flags, reset by controller2.reset. slides_start is the handoff to
    /// animation_slides2.
    /// </summary>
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
    /// <summary>
    /// A 110-degree turn of iron_break about the z axis at 50 degrees per second, which takes about
    /// 2.2 seconds.
    /// </summary>
    private float rotationleft = 110;
    private float rotationspeed = 50;
    void OnEnable()
    {
        // Re-arming these guards on enable lets start_wire and start_desc be launched again after
        // the card is shown again.
        wire_start_flag = true;
        desc_flag = true;
    }
        // Start is called before the first frame update
        void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Animation_logo2.asset_start == true)
        {
            float rotation = rotationspeed * Time.deltaTime;
            float step = speed * Time.deltaTime;
            // tmt grows by 50 per second up to a scale of about 50. iron_break grows by 5 per
            // second up to 3, and the laser grows by 5 per second up to 1.
            float size = 50 * Time.deltaTime;
            float resize_step = 5 * Time.deltaTime;
            float resize_laser = 5 * Time.deltaTime;
            if (asset_anim_start == true)
            {
                // asset_anim_start is cleared only after the wait, so the coroutines launched
                // during that wait all have the same effect.
                StartCoroutine(start_anim());
            }
            /*
             * checking the animation is started or not eg:wire_start
             */
            if (tmt_size_in == true)
            {
                // One-shot guard: the tmt audio plays once per reset.
                if (audio_tmt_play_flag == true)
                {
                    audio_tmt.GetComponent<AudioSource>().Play ();
                    audio_tmt_play_flag = false;
                }
                tmt.transform.position = Vector3.MoveTowards(tmt.transform.position, asset_target.transform.position, step);
                if (tmt.transform.localScale.x <= 50f)
                {
                    tmt.transform.localScale += new Vector3(size, size, size);
                }
            }
            // tmt reaching asset_target raises wire_start on every later frame. wire_start_flag
            // lets start_wire be launched only once per enable.
            if (tmt.transform.position == asset_target.transform.position)
            {
                wire_start = true;
            }
            if (wire_start == true && wire_start_flag == true)
            {
                StartCoroutine(start_wire());
                wire_start_flag = false;
            }
            if (laser_start == true)
            {
                if (laser.transform.localScale.x <= 1.0f)
                {
                    laser.transform.localScale += new Vector3(resize_laser, resize_laser, resize_laser);
                }
            }
            /*
            * checking the animation is resized or not eg:wire_size_in
            */
            if (wire_size_in == true)
            {
                /*
                 * this code is used to rotate the wire
                */
                if (rotationleft > rotation)
                {
                    rotationleft -= rotation;
                }
                else
                {
                    rotation = rotationleft;
                    rotationleft = 0f;
                }
                iron_break.transform.Rotate(0f, 0f, rotation);
                // After the 110 degrees are used up, rotation is 0 on every frame, so resize_tmt
                // is started each frame. All of them only set tmt_resize_flag.
                if(rotation == 0f)
                {
                    StartCoroutine(resize_tmt());
                }
                if (tmt_resize_flag == true)
                {
                    if (iron_break.transform.localScale.x <= 3f)
                    {
                        iron_break.transform.localScale += new Vector3(resize_step, resize_step, resize_step);
                    }
                    // desc_flag chains start_desc one item at a time: it is cleared here and set
                    // again by start_desc after it shows the next item. With sec = 5, items appear
                    // about 2 seconds apart. The index check keeps desc[index] within bounds.
                    if(iron_break.transform.localScale.x >= 3f && desc_flag == true && index < desc.Length)
                    {
                        StartCoroutine(start_desc());
                        desc_flag = false;
                    }
                }
            }
            // Once every description is shown, start_slide is started on each frame until the
            // first one clears Animation_logo2.asset_start, which stops this whole block.
            if (index == desc.Length)
            {
                StartCoroutine(start_slide());
            }
        }
    }
    IEnumerator start_anim()
    {
        yield return new WaitForSeconds(sec - 2f);
        tmt_size_in = true;
        tmt.SetActive(true);
        tmt_title.SetActive(true);
        asset_anim_start = false;
    }
    IEnumerator start_wire()
    {
        yield return new WaitForSeconds(sec -3f);
        wire_size_in = true;
        wire_start = false;   
    }
    IEnumerator resize_tmt()
    {
        yield return new WaitForSeconds(sec -4f);
        tmt_resize_flag = true;
    }
    IEnumerator start_desc()
    {
        yield return new WaitForSeconds(sec - 3f);
        desc[index].SetActive(true);
        index = index + 1;
        desc_flag = true;
    }
    IEnumerator start_slide()
    {
        yield return new WaitForSeconds(sec);
        desc_group.SetActive(false);
        tmt.SetActive(false);
        tmt_title.SetActive(false);
        // Clearing asset_start stops this class's Update work. slides_start starts
        // animation_slides2.
        Animation_logo2.asset_start = false;
        slides_start = true;
    }
}
/*
 * This class handles the slide animation which is the base, pole, rectifier, battery asset slides animation
 */
public class animation_slides2 : MonoBehaviour
{
    /// <summary>
    /// slide_count is the 1-based number of the slide on screen, so slide[slide_count - 1] and
    /// text[slide_count - 1] are the current slide and its text.
    /// </summary>
    public static bool slides_anim_start = true;
    public static bool slides_size_in = false;
    public static bool logo_size_in = false;
    public static bool change_slide_flag = true;
    public static bool ending_start = false;
    public static bool audio_slide1_flag = true;
    public static int slide_count = 1;
    /// <summary>
    /// Each slide turns a full 360 degrees. rotationspeed starts at -50 and gains 150 degrees per
    /// second every second.
    /// </summary>
    private float rotationleft = 360;
    private float rotationspeed = -50;
    public GameObject[] slide = new GameObject[6];
    public GameObject[] text = new GameObject[6] ;
    public GameObject slides, texts, logo, particle, audio_slide1, audio_slides;
    /// <summary>
    /// With the default of 2, the sec - 4 and sec - 3 waits are negative and end on the next frame.
    /// sec itself is the 2-second pause before each slide change.
    /// </summary>
    public float sec = 2;
    private void OnEnable()
    {
        // Re-arms the slide-change launch when the object is enabled again.
        change_slide_flag = true;
    }
    private void OnDisable()
    {
        audio_slide1.GetComponent<AudioSource>().Pause();
        audio_slides.GetComponent<AudioSource>().Pause();
        // An audio clip that finished before the disable is hidden. Update plays only active audio
        // objects, so that clip is not replayed after re-enable.
        if (audio_slide1.GetComponent<AudioSource>().time >= audio_slide1.GetComponent<AudioSource>().clip.length)
        {
            audio_slide1.SetActive(false);
        }
        // Re-arming lets the current slide's audio play again once the object is re-enabled.
        audio_slide1_flag = true;
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (animation_asset2.slides_start == true)
        {
            // The speed accelerates. Starting at -50, it passes 0 after about a third of a second,
            // so the slides first turn backwards and then forwards ever faster. change_slide and
            // start_ending set it back to 50.
            rotationspeed = rotationspeed + (150 * Time.deltaTime);
            float slides_scale = 10 * Time.deltaTime;
            float scale = 1 * Time.deltaTime;
            float rotation = rotationspeed * Time.deltaTime;
             /*
            * checking the animation is started or not
            */
            if (slides_anim_start == true)
            {
                StartCoroutine(start_anim());
            }
            if (logo_size_in == true)
            {
                if (logo.transform.localScale.x <= 0.5f)
                {
                    logo.transform.localScale += new Vector3(scale, scale, scale);
                }
            }
            /*
             * checking the animation is started or not
            */
            if (slides_size_in == true)
            {
                if (audio_slide1_flag == true)
                {
                    // Slide 1 uses its own clip. Later slides replay audio_slides each time
                    // change_slide re-arms the flag, and the last slide, where slide_count equals
                    // slide.Length, gets no audio.
                    if(slide_count == 1 && audio_slide1.activeSelf == true)
                    {
                        audio_slide1.GetComponent<AudioSource>().Play();
                    }
                    else if(slide_count < slide.Length && audio_slides.activeSelf == true)
                    {
                        audio_slides.GetComponent<AudioSource>().Play();
                    }
                   
                    audio_slide1_flag = false;
                }
                if (audio_slide1.GetComponent<AudioSource>().time >= audio_slide1.GetComponent<AudioSource>().clip.length)
                {
                    audio_slide1.SetActive(false);
                }
                /*
                 * this code is used to rotate the asset slides
                */
                if (rotationleft > rotation)
                {
                    // The flag stays true while the turn is in progress, so the first frame that
                    // finishes it launches exactly one change_slide or start_ending. While
                    // rotation is negative, subtracting it makes rotationleft grow, so the
                    // backward phase lengthens the turn.
                    change_slide_flag = true;
                    rotationleft -= rotation;
                }
                else
                {
                    rotation = rotationleft;
                    rotationleft = 0f;
                    if(change_slide_flag == true)
                    {
                        // With 6 slides, change_slide runs for counts 1 through 5 and shows slides
                        // 2 through 6. At a count of 6, start_ending runs instead.
                        if (slide_count < slide.Length)
                        {
                            StartCoroutine(change_slide());
                            change_slide_flag = false;
                        }
                        else
                        {
                            StartCoroutine(start_ending());
                            change_slide_flag = false;
                        }
                    }
                }
                // After the turn is used up, rotation is 0, so the slides hold still during
                // change_slide's wait.
                slides.transform.Rotate(0f, rotation, 0f);
                if (slides.transform.localScale.x <= 1.5f)
                {
                    slides.transform.localScale += new Vector3(slides_scale, slides_scale, slides_scale);
                }
            }
        }
    }
    IEnumerator start_anim()
    {
        yield return new WaitForSeconds(sec-4f);
        logo.SetActive(true);
        particle.SetActive(true);
        logo_size_in = true;
        yield return new WaitForSeconds(sec-3f);
        slides.SetActive(true);
        texts.SetActive(true);
        slides_size_in = true;
        slides_anim_start = false;
    }
    IEnumerator change_slide()
    {
        yield return new WaitForSeconds(sec);
        // Refilling rotationleft restarts the turn, and the next frame re-arms change_slide_flag.
        rotationleft = 360;
        rotationspeed = 50;
        yield return new WaitForSeconds(sec-4f);
        // The next slide is shown before the current one is hidden. For example, at slide_count 1
        // it shows slide[1] and hides slide[0] and text[0], then the count becomes 2 and text[1]
        // is shown a frame later.
        slide[slide_count].SetActive(true);
        slide[slide_count - 1].SetActive(false);
        text[slide_count - 1].SetActive(false);
        Debug.Log("silde change" + slide_count);
        slide_count = slide_count +1;
        audio_slide1_flag = true;
        yield return new WaitForSeconds(sec-4f);
        text[slide_count-1].SetActive(true);
    }
    /*
     * this function call the next animation section i.e iron card animation
     */
    IEnumerator start_ending()
    {
        yield return new WaitForSeconds(sec);
        // A final half turn, after which the slides are hidden and ending_start hands off to
        // Animation_ending2.
        rotationleft = 180;
        rotationspeed = 50;
        yield return new WaitForSeconds(sec-4f);
        slides.SetActive(false);
        texts.SetActive(false);
        ending_start = true;
    }
}
/*
 * This class handles the ending animation scene which the iron title card animation and aiirport animation
 */
public class Animation_ending2 : MonoBehaviour
{
    /// <summary>
    /// The logo moves to logo_target while caption, year and buildings grow in place.
    /// </summary>
    public GameObject logo, caption, year, particle, particle_small, logo_target, buildings, audio_obj, audio_end;
    public float speed = 25;
    public static bool audio_end_flag = true;
    /// <summary>
    /// start_ending is a guard cleared by LateCall. logo_size_in drives the move, the growth and
    /// the one-shot end audio.
    /// </summary>
    public static bool start_ending = true;
    public static bool logo_size_in = false;

    public Material mat1, mat2;
    private void OnEnable()
    {
        // Re-arms the end audio each time this object is enabled.
        audio_end_flag = true;
    }
    private void OnDisable()
    {
        audio_end.GetComponent<AudioSource>().Pause();
        // A clip that has played through is hidden so it is not restarted.
        if (audio_obj.GetComponent<AudioSource>().time >= audio_obj.GetComponent<AudioSource>().clip.length)
        {
            audio_obj.SetActive(false);
        }
        if (audio_end.GetComponent<AudioSource>().time >= audio_end.GetComponent<AudioSource>().clip.length)
        {
            audio_end.SetActive(false);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (animation_slides2.ending_start == true)
        {
            float step = speed * Time.deltaTime;
            float scale = 0.5f * Time.deltaTime;
            // caption and year grow by 0.5 per second, up to 0.4 and 1. buildings grow by 0.01 per
            // second up to 0.015, about 1.5 seconds from zero.
            float scale_b = 0.01f * Time.deltaTime;
            if (start_ending == true)
            {
                // start_ending is cleared only after LateCall's zero wait, so more than one
                // coroutine can be started. All of them do the same activation.
                StartCoroutine(LateCall());
            }
           
            if (logo_size_in == true)
            {
                if (audio_end_flag == true)
                {
                    audio_end.GetComponent<AudioSource>().Play();
                    audio_end_flag = false;
                }
                logo.transform.position = Vector3.MoveTowards(logo.transform.position, logo_target.transform.position, step);
                if (caption.transform.localScale.x <= 0.4f)
                {
                    caption.transform.localScale += new Vector3(scale, scale, scale);
                }
                if (year.transform.localScale.x <= 1f)
                {
                    year.transform.localScale += new Vector3(scale, scale, scale);
                }
                if (buildings.transform.localScale.x <= 0.015f)
                {
                    buildings.transform.localScale += new Vector3(scale_b, scale_b, scale_b);
                }
            }
        }
        // These checks run whether or not the ending has begun. They hide either audio object once
        // its clip time reaches the clip length.
        if (audio_obj.GetComponent<AudioSource>().time >= audio_obj.GetComponent<AudioSource>().clip.length)
        {
            audio_obj.SetActive(false);
        }
        if (audio_end.GetComponent<AudioSource>().time >= audio_end.GetComponent<AudioSource>().clip.length)
        {
            audio_end.SetActive(false);
        }
    }
    IEnumerator LateCall()
    {
        yield return new WaitForSeconds(0);
        particle_small.SetActive(false);
        buildings.SetActive(true);
        particle.SetActive(true);
        caption.SetActive(true);
        year.SetActive(true);
        logo_size_in = true;
        start_ending = false;
    }
}
/*
 * This class handles the controller for jarvis terminal card in pause,play,restart,play_video,pause_video,resume_video
 */
public class controller2 : MonoBehaviour
{
    /// <summary>
    /// The five animator objects and animator_control are shown or hidden together. audio_obj
    /// provides the AudioSource and video_obj the VideoPlayer that are paused or played alongside
    /// them.
    /// </summary>
    public GameObject animator_object, animator_object2, animator_object3, animator_object4, animator_object5, animator_control, audio_obj, video_obj;
    /// <summary>
    /// Records whether the animation objects are shown. pause, play, reset and play_video set it.
    /// </summary>
    public static bool isplaying = true;
    private void OnEnable()
    {
        // Enabling the controller shows and starts everything, and disabling it hides and pauses
        // everything, so its own active state matches playback.
        play();
    }
    private void OnDisable()
    {
        pause();
    }
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
        // Application.Quit has no effect when running inside the Unity Editor.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    /*
    * This function handles the pause animation for asset and media content
    */  
    public void pause()
    {
        isplaying = false;
        animator_object.SetActive(false);
        animator_object2.SetActive(false);
        animator_object3.SetActive(false);
        animator_object5.SetActive(false);
        animator_object4.SetActive(false);
        animator_control.SetActive(false);
        // Deactivating the animator objects calls their OnDisable methods, which pause their own
        // audio sources. Only the shared audio and video are paused here.
        audio_obj.GetComponent<AudioSource>().Pause();
        video_obj.GetComponent<VideoPlayer>().Pause();
    }
    /*
     * This function handles the play animation for asset and media content
     */ 
    public void play()
    {
        isplaying = true;
        animator_object.SetActive(true);
        animator_object2.SetActive(true);
        animator_object3.SetActive(true);
        animator_object4.SetActive(true);
        animator_object5.SetActive(true);
        animator_control.SetActive(true);
        audio_obj.GetComponent<AudioSource>().Play();
        video_obj.GetComponent<VideoPlayer>().Play();
    }
    /*
     * This function handles the reset animation for asset and media content
     */ 
    public void reset()
    {
        isplaying = false;
        animator_object.SetActive(false);
        animator_object2.SetActive(false);
        animator_object3.SetActive(false);
        animator_object5.SetActive(false);
        animator_object4.SetActive(false);
        animator_control.SetActive(false);

        // Each value written back matches the field's initializer, so the reloaded scene restarts
        // the whole chain as on first launch.
        animation_start2.jarvis_play_flag = true;
        animation_start2.logo_start = false;

        Animation_logo2.logo_size_in = false;
        Animation_logo2.name_size_in = false;
        Animation_logo2.name_rotate_flag = false;
        Animation_logo2.logo_size_out = false;
        Animation_logo2.name_move_up = false;
        Animation_logo2.logofirst = true;
        Animation_logo2.asset_start = false;

        animation_asset2.audio_wire_play_flag = true;
        animation_asset2.audio_tmt_play_flag = true;
        animation_asset2.tmt_resize_flag = false;
        animation_asset2.asset_anim_start = true;
        animation_asset2.wire_start = false;
        animation_asset2.wire_start_flag = true;
        animation_asset2.wire_size_in = false;
        animation_asset2.tmt_start = false;
        animation_asset2.tmt_size_in = false;
        animation_asset2.slides_start = false;
        animation_asset2.laser_start = false;
        animation_asset2.desc_flag = true;
        animation_asset2.index = 0;

        animation_slides2.slides_anim_start = true;
        animation_slides2.slides_size_in = false;
        animation_slides2.logo_size_in = false;
        animation_slides2.change_slide_flag = true;
        animation_slides2.ending_start = false;
        animation_slides2.audio_slide1_flag = true;
        animation_slides2.slide_count = 1;

        Animation_ending2.audio_end_flag = true;
        Animation_ending2.start_ending = true;
        Animation_ending2.logo_size_in = false;


        // Reloading rebuilds the scene objects with their inspector values, but static fields keep
        // whatever they held before the load. That is why every static flag is reset above first.
        UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }
    /*
     * This function handles the play animation for only video content
     */ 
    public void play_video()
    {
        // Hides the animation and pauses its shared audio while the video keeps playing.
        isplaying = false;
        animator_object.SetActive(false);
        animator_object2.SetActive(false);
        animator_object3.SetActive(false);
        animator_object5.SetActive(false);
        animator_object4.SetActive(false);
        animator_control.SetActive(false);
        audio_obj.GetComponent<AudioSource>().Pause();
        video_obj.GetComponent<VideoPlayer>().Play();
    }
    /*
     * This function handles the pause animation for only video content
     */
    public void pause_video()
    {
        // pause_video and resume_video act only on the video player and leave the animation
        // objects as they are.
        video_obj.GetComponent<VideoPlayer>().Pause();
    }
    /*
     * This function handles the resume animation for only video content
     */
    public void resume_video()
    {
        video_obj.GetComponent<VideoPlayer>().Play();
    }
}
