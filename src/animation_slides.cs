/*
 * Runs the rotating slide show once animation_asset.slides_start is set. start_anim shows the logo
 * and particles, then after sec - 1 more seconds the slides and texts. From then on the slide
 * group spins, and each finished turn starts change_slide, which swaps to the next slide and text
 * and re-arms the audio flag. After the last slide, start_ending hides the group and sets
 * ending_start for Animation_ending; controller.reset restores slide_count and the flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class animation_slides : MonoBehaviour
{
    public static bool slides_anim_start = true;
    public static bool slides_size_in = false;
    public static bool logo_size_in = false;
    public static bool change_slide_flag = true;
    public static bool ending_start = false;
    public static bool audio_slide1_flag = true;
    public static int slide_count = 1;
    float rotationleft = 360f;
    /// <summary>
    /// Starts negative and rises by 150 every second, so the slides first turn backwards while
    /// rotationleft grows; then the spin reverses and keeps speeding up.
    /// </summary>
    float rotationspeed = -50f;
    public GameObject[] slide = new GameObject[6];
    public GameObject[] text = new GameObject[6];
    public Material[] slideimage = new Material[7];
    public Material[] material = new Material[7];
    public GameObject slides;
    public GameObject texts;
    public GameObject logo;
    public GameObject particle;
    public float sec = 2f;
    public GameObject audio_slide1;
    public GameObject audio_slides;

    void OnEnable()
    {
        change_slide_flag = true;
    }
    void OnDisable()
    {
        audio_slide1.GetComponent<AudioSource>().Pause();
        audio_slides.GetComponent<AudioSource>().Pause();
        if (audio_slide1.GetComponent<AudioSource>().time >= audio_slide1.GetComponent<AudioSource>().clip.length)
        {
            audio_slide1.SetActive(false);
        }
        // Re-arming the flag makes the current slide's track start again when the slides resume.
        audio_slide1_flag = true;
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (animation_asset.slides_start) {
            rotationspeed += 150f * Time.deltaTime;
            float slides_scale = 10f * Time.deltaTime;
            float scale = 1f * Time.deltaTime;
            float rspeed = rotationspeed * Time.deltaTime;
            // start_anim is started on every frame until its second wait ends and clears
            // slides_anim_start; the copies repeat the same activations.
            if (slides_anim_start)
            {
                StartCoroutine(start_anim());
            }
            if (logo_size_in)
            {
                if (logo.transform.localScale.x <= 0.5f)
                {
                    logo.transform.localScale = logo.transform.localScale + new Vector3(scale, scale, scale);
                }
            }
            if (slides_size_in)
            {
                if (audio_slide1_flag)
                {
                    // slide_count is the slide shown: slide 1 has its own track, slides 2 to 5
                    // share audio_slides, and from the last slide on nothing more is started.
                    if (slide_count == 1 && audio_slide1.activeSelf)
                    {
                        audio_slide1.GetComponent<AudioSource>().Play();
                    }
                    else if (slide_count < slide.Length && audio_slides.activeSelf)
                    {
                        audio_slides.GetComponent<AudioSource>().Play();
                    }
                    audio_slide1_flag = false;
                }
                if (audio_slide1.GetComponent<AudioSource>().time >= audio_slide1.GetComponent<AudioSource>().clip.length)
                {
                    audio_slide1.SetActive(false);
                }
                // change_slide_flag is re-armed on every frame of a turn and cleared once the turn
                // ends, so one coroutine starts per finished turn even though rotationleft stays 0
                // for several frames.
                if (rotationleft > rspeed)
                {
                    change_slide_flag = true;
                    rotationleft -= rspeed;
                }
                else
                {
                    rspeed = rotationleft;
                    rotationleft = 0;
                    if (change_slide_flag)
                    {
                        // slide_count starts at 1, so with six slides there are five changes
                        // before start_ending.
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
                slides.transform.Rotate(0f, rspeed, 0f);

                if (slides.transform.localScale.x <= 1.5f)
                {
                    slides.transform.localScale = slides.transform.localScale + new Vector3(slides_scale, slides_scale, slides_scale);
                }
            }
        }
    }
    IEnumerator start_anim()
    {
        yield return new WaitForSeconds(sec-2);
        logo.SetActive(true);
        particle.SetActive(true);
        logo_size_in = true;
        yield return new WaitForSeconds(sec-1);
        slides.SetActive(true);
        texts.SetActive(true);
        slides_size_in = true;
        slides_anim_start = false;
    }
    /// <summary>
    /// After sec seconds the turn is reset to 360 degrees at 50 per second, then slide[slide_count]
    /// replaces the previous slide: at count 1, slide[1] shows, slide[0] and text[0] hide, the
    /// count becomes 2 and text[1] follows.
    /// </summary>
    IEnumerator change_slide()
    {
        yield return new WaitForSeconds(sec);
        rotationleft = 360f;
        rotationspeed = 50f;
        yield return new WaitForSeconds(sec-2);
        slide[slide_count].SetActive(true);
        slide[slide_count - 1].SetActive(false);
        text[slide_count - 1].SetActive(false);
        Debug.Log("silde change" + slide_count);
        slide_count++;
        audio_slide1_flag = true;
        yield return new WaitForSeconds(sec - 2);
        text[slide_count - 1].SetActive(true);

    }

    IEnumerator start_ending()
    {
        yield return new WaitForSeconds(sec);
        // Sets up a half turn, but with the default sec of 2 the next wait is zero seconds, so the
        // group is hidden almost at once.
        rotationleft = 180f;
        rotationspeed = 50f;
        yield return new WaitForSeconds(sec-2);
        slides.SetActive(false);
        texts.SetActive(false);
        ending_start = true;
    }
}
