/*
 * Switches the AR presentation between running, paused, video-only and restarted states by
 * toggling the five animator objects and the control object together with the music and video
 * players. Enabling this object plays everything and disabling it pauses. reset puts every static
 * flag of the animation scripts back to its start value and reloads the active scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class controller : MonoBehaviour
{
    public static bool isplaying = true;
    public GameObject animator_object;
    public GameObject animator_object2;
    public GameObject animator_object3;
    public GameObject animator_object4;
    public GameObject animator_object5;
    public GameObject animator_control;
    public GameObject audio_obj;
    public GameObject video_obj;

    void OnEnable()
    {
        play();
    }

    void OnDisable()
    {
        pause();
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so Quit is called once per
        // press.
        if (Input.GetKeyDown("escape"))
        {
            Application.Quit();
        }
    }
    public void pause()
    {
        isplaying = false;
        // Deactivating these objects runs their components' OnDisable and stops their coroutines;
        // play runs OnEnable again on reactivation.
        animator_object.SetActive(false);
        animator_object2.SetActive(false);
        animator_object3.SetActive(false);
        animator_object5.SetActive(false);
        animator_object4.SetActive(false);
        animator_control.SetActive(false);
        audio_obj.GetComponent<AudioSource>().Pause();
        video_obj.GetComponent<VideoPlayer>().Pause();
    }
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
    public void reset()
    {
        isplaying = false;
        animator_object.SetActive(false);
        animator_object2.SetActive(false);
        animator_object3.SetActive(false);
        animator_object5.SetActive(false);
        animator_object4.SetActive(false);
        animator_control.SetActive(false);
        // Static fields keep their values across a scene load, so these have to be reset by hand;
        // instance fields such as the rotation counters start fresh with the reloaded objects.
        animation_start.jarvis_play_flag = true;
        animation_start.logo_start = false;
        Animation_logo.logo_size_in = false;
        Animation_logo.name_size_in = false;
        Animation_logo.name_rotate_flag = false;
        Animation_logo.logo_size_out = false;
        Animation_logo.name_move_up = false;
        Animation_logo.logofirst = true ;
        Animation_logo.asset_start = false;

        animation_asset.audio_wire_play_flag = true;
        animation_asset.audio_tmt_play_flag = true;
        animation_asset.tmt_resize_flag = false;
        animation_asset.asset_anim_start = true;
        animation_asset.wire_start = false;
        animation_asset.wire_start_flag = true;
        animation_asset.wire_size_in = false;
        animation_asset.tmt_start = false;
        animation_asset.tmt_size_in = false;
        animation_asset.slides_start = false;
        animation_asset.laser_start = false;
        animation_asset.desc_flag = true;
        animation_asset.index = 0;
        

        animation_slides.slides_anim_start = true;
        animation_slides.slides_size_in = false;
        animation_slides.logo_size_in = false;
        animation_slides.change_slide_flag = true;
        animation_slides.ending_start = false;
        animation_slides.audio_slide1_flag = true;
        animation_slides.slide_count = 1;

        Animation_ending.audio_end_flag = true;
        Animation_ending.start_ending = true;
        Animation_ending.logo_size_in = false;

        // The reload comes last so that the new scene's scripts see the restored flags on their
        // first frame.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void play_video()
    {
        // Same as pause, except the video is played while the animation and its music stop.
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
    public void pause_video()
    {
        // Touches only the video player; the animation objects keep their current state.
        video_obj.GetComponent<VideoPlayer>().Pause();
    }
    public void resume_video()
    {
        video_obj.GetComponent<VideoPlayer>().Play();
    }
}
