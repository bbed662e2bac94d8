/*
 * Builds the opening effect by switching on its parts in a fixed order. Each step is a coroutine
 * that waits sec seconds, activates one object and raises the flag that makes Update start the
 * next step. The order is circle expand, inner particle with inner blue circle, inner red circle,
 * tick, red and blue outer glow, outer circle, cylinder, and last the static logo_start that
 * Animation_logo waits for. The jarvis track is played once while its object is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class animation_start : MonoBehaviour
{
    public static bool jarvis_play_flag = true;
    /// <summary>
    /// These flags are public and so can be set in the Inspector, where a true value starts that
    /// step as soon as Update runs.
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
    public static bool logo_start = false;
    public GameObject jarvis_audio;
    public GameObject animation_logo;
    public GameObject circleExpand;
    public GameObject innerparticle;
    public GameObject innerbluecircle;
    public GameObject innerredcircle;
    public GameObject tick;
    public GameObject redouterglow;
    public GameObject blueouterglow;
    public GameObject outercircle;
    public GameObject cylinder;

    /// <summary>
    /// With the default 0.5 s the parts appear at roughly: circle at 0, particle and blue circle at
    /// 1.0, red at 1.5, tick at 2.0, red glow at 2.5, blue glow at 3.0, outer circle and cylinder
    /// at about 3.5 s.
    /// </summary>
    public float sec = 0.5f;
    void Start()
    {
        StartCoroutine(start_circleExpand());
    }
    void OnEnable()
    {
        jarvis_play_flag = true;
    }
    void OnDisable()
    {
        jarvis_audio.GetComponent<AudioSource>().Pause();
    }

        // Update is called once per frame
        void Update()
    {
        // Start already launched this step, so for its first sec seconds a new copy starts every
        // frame; each copy activates the same circle and later sets the same flags.
        if (!circleExpand_start)
        {
            StartCoroutine(start_circleExpand());
        }
        if (jarvis_play_flag)
        {
            if (jarvis_audio.activeSelf)
            {
                jarvis_audio.GetComponent<AudioSource>().Play();
                jarvis_play_flag = false;
            }
        }
        // Once deactivated, jarvis_audio fails the activeSelf check above, so the track is not
        // replayed.
        if (jarvis_audio.GetComponent<AudioSource>().time >= jarvis_audio.GetComponent<AudioSource>().clip.length)
        {
            jarvis_audio.SetActive(false);
        }
        if (innerparticle_start)
        {
            StartCoroutine(start_innerparticle());
        }
        if (innerbluecircle_start)
        {
            StartCoroutine(start_innerbluecircle());
        }
        if (innerredcircle_start)
        {
            StartCoroutine(start_innerredcircle());
        }
        if (tick_start)
        {
            StartCoroutine(start_tick());
        }
        if (redouterglow_start)
        {
            StartCoroutine(start_redouterglow());
        }
        if (blueouterglow_start)
        {
            StartCoroutine(start_blueouterglow());
        }
        if (outercircle_start)
        {
            StartCoroutine(start_outercircle());
        }
        if (cylinder_start)
        {
            StartCoroutine(start_cylinder());
        }
        if (logo_anim_start)
        {
            StartCoroutine(start_logo_animation());
        }
    }
    IEnumerator start_circleExpand()
    {
        circleExpand.SetActive(true);
        yield return new WaitForSeconds(sec);
        innerparticle_start = true;
        circleExpand_start = true;
    }
    IEnumerator start_innerparticle()
    {
        // Both flags change before the wait, so this step runs once per raise and the blue circle
        // step begins alongside it.
        innerbluecircle_start = true;
        innerparticle_start = false;
        yield return new WaitForSeconds(sec);
        innerparticle.SetActive(true);
    }
    IEnumerator start_innerbluecircle()
    {
        // These steps clear their own flag only after the wait, so Update starts a fresh copy on
        // every frame of it; the copies repeat the same activation and flag writes.
        yield return new WaitForSeconds(sec);
        innerbluecircle.SetActive(true);
        innerredcircle_start = true;
        innerbluecircle_start = false;
    }
    IEnumerator start_innerredcircle()
    {
        yield return new WaitForSeconds(sec);
        innerredcircle.SetActive(true);
        tick_start = true;
        innerredcircle_start = false;
    }
    IEnumerator start_tick()
    {
        yield return new WaitForSeconds(sec);
        tick.SetActive(true);
        redouterglow_start = true;
        tick_start = false;
    }
    IEnumerator start_redouterglow()
    {
        yield return new WaitForSeconds(sec);
        redouterglow.SetActive(true);
        blueouterglow_start = true;
        redouterglow_start = false;
    }
    IEnumerator start_blueouterglow()
    {
        yield return new WaitForSeconds(sec);
        blueouterglow.SetActive(true);
        outercircle_start = true;
        blueouterglow_start = false;
    }
    IEnumerator start_outercircle()
    {
        yield return new WaitForSeconds(sec);
        outercircle.SetActive(true);
        cylinder_start = true;
        outercircle_start = false;
    }
    IEnumerator start_cylinder()
    {
        yield return new WaitForSeconds(0);
        cylinder.SetActive(true);
        logo_anim_start = true;
        cylinder_start = false;
    }
    IEnumerator start_logo_animation()
    {
        yield return new WaitForSeconds(0f);
        logo_start = true;
    }
}
