/*
 * Plays the closing scene once animation_slides.ending_start turns true. A coroutine swaps the
 * small particle effect for the buildings, particles, caption and year, then sets logo_size_in.
 * From then on, each frame the end track is started once, the logo glides to logo_target, and the
 * caption, year and buildings grow to their caps. controller.reset restores the static flags, and
 * audio objects are switched off once their clip has played to the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Animation_ending : MonoBehaviour
{
    public GameObject logo;
    public GameObject caption;
    public GameObject year;
    public GameObject particle;
    public GameObject particle_small;
    public GameObject logo_target;
    public GameObject buildings;
    public GameObject audio_obj;
    public GameObject audio_end;
    public static bool audio_end_flag = true;
    public float speed = 25f;
    public Material mat1;
    public Material mat2;
    public static bool start_ending = true;
    public static bool logo_size_in = false;

    void OnEnable()
    {
        // Re-arms the end track so that it is started again after this object has been disabled
        // and enabled.
        audio_end_flag = true;
    }
    void OnDisable()
    {
        audio_end.GetComponent<AudioSource>().Pause();
        // An audio object is deactivated only once its playhead has reached the clip length; a
        // track paused part way stays active.
        if (audio_obj.GetComponent<AudioSource>().time >= audio_obj.GetComponent<AudioSource>().clip.length)
        {
            audio_obj.SetActive(false);
        }
        if (audio_end.GetComponent<AudioSource>().time >= audio_end.GetComponent<AudioSource>().clip.length)
        {
            audio_end.SetActive(false);
        }
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (animation_slides.ending_start) {
            // At speed 25 and 60 frames per second the logo moves about 0.42 units a frame.
            float step = speed * Time.deltaTime;
            float scale = 0.5f * Time.deltaTime;
            float scale_b = 0.01f * Time.deltaTime;
            // LateCall is started on every frame until it clears start_ending; the extra copies
            // repeat the same activations.
            if (start_ending)
            {
                StartCoroutine(LateCall());
            }
            if (logo_size_in)
            {
                if (audio_end_flag)
                {
                    audio_end.GetComponent<AudioSource>().Play();
                    audio_end_flag = false;
                }
                logo.transform.position = Vector3.MoveTowards(logo.transform.position, logo_target.transform.position, step);
                // Each cap is checked before growing, so the last step can overshoot: the caption
                // stops just above 0.4, the year above 1 and the buildings above 0.015.
                if(caption.transform.localScale.x<=0.4f)
                {
                    caption.transform.localScale = caption.transform.localScale + new Vector3(scale, scale, scale);
                }
                if (year.transform.localScale.x <= 1f)
                {
                    year.transform.localScale = year.transform.localScale + new Vector3(scale, scale, scale);
                }
                if (buildings.transform.localScale.x <= 0.015f)
                {
                    buildings.transform.localScale = buildings.transform.localScale + new Vector3(scale_b, scale_b, scale_b);
                }
            }
        }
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
        yield return new WaitForSeconds(0f);
        particle_small.SetActive(false);
        buildings.SetActive(true);
        particle.SetActive(true);
        caption.SetActive(true);
        year.SetActive(true);
        logo_size_in = true;
        start_ending = false;
    }
}
