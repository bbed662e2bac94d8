// The host's part of the player, in place of Unity's player, its scene files and the phone: it builds
// the two scenes in code, runs frames, and turns typed lines into the phone's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Vuforia;

public static class Host
{
    const float Step = 1f / 30;
    /// <summary>
    /// Stage script types in show order; each pairs by index with a label in labels, the object
    /// that holds it, so Animation_logo lives on cardN/logo.
    /// </summary>
    static readonly string[] stages = { "animation_start", "Animation_logo", "animation_asset", "animation_slides", "Animation_ending" };
    static readonly string[] labels = { "rings", "logo", "asset", "slides", "ending" };
    static readonly string[] buttons = { "pause", "play", "reset", "play_video", "pause_video", "resume_video" };
    // What the scripts show starts hidden (an array's elements too, but the first slide and text),
    // what they grow starts at scale 0, and what they move starts away from its target.
    static readonly string[] hidden = ("rings logo asset slides ending animator_control rings/circleExpand rings/innerparticle " +
        "rings/innerbluecircle rings/innerredcircle rings/tick rings/redouterglow rings/blueouterglow rings/outercircle " +
        "rings/cylinder logo/small_globe_target logo/small_globe_position logo/logo logo/lname logo/Zalvivia_green " +
        "asset/tmt asset/tmt_title asset/desc slides/logo slides/particle slides/slides slides/texts slides/slide " +
        "slides/text ending/buildings ending/particle ending/caption ending/year").Split(' ');
    static readonly string[] growing = ("logo/logo logo/lname asset/tmt asset/iron_break asset/laser slides/logo " +
        "slides/slides ending/caption ending/year ending/buildings").Split(' ');
    static readonly Dictionary<string, Vector3> places = new Dictionary<string, Vector3>
    {
        ["logo/small_globe_target"] = new Vector3(0, 2, 0),
        ["logo/lname_target"] = new Vector3(0, 1, 0),
        ["asset/asset_target"] = new Vector3(0, 100, 0),
        ["ending/logo_target"] = new Vector3(0, 50, 0),
    };
    /// <summary>
    /// Every object of the current ARScene by path name. BuildARScene starts it empty, and Make
    /// hands back an entry already there, so scripts naming one path share one object.
    /// </summary>
    static Dictionary<string, GameObject> objects;
    /// <summary>
    /// Cards found and not lost since. It outlives scene loads, so a rebuilt scene shows a card
    /// still in view.
    /// </summary>
    static HashSet<int> inView = new HashSet<int>();

    public static void Main()
    {
        // Each scene name maps to a builder. LoadScene only marks Start pending, and the first
        // Frame loads it.
        Player.Scenes["Start"] = () => new GameObject("startAR").AddComponent<startAR>();
        Player.Scenes["ARScene"] = BuildARScene;
        SceneManager.LoadScene("Start");
        // The first scene loads, startAR loads ARScene, and its scripts start.
        for (int i = 0; i < 3; i++) Frame();
        string line;
        while (!Player.quit && (line = Console.ReadLine()) != null) Do(line);
    }

    static void Frame()
    {
        // The scene is checked before the frame, so the camera starts one frame after ARScene
        // loads. By then its scripts have run Start, and any callback they registered there hears
        // Vuforia start.
        bool inAR = SceneManager.GetActiveScene().name == "ARScene";
        Player.Frame(Step);
        if (inAR) VuforiaARController.Instance.StartCamera();
    }

    static void Do(string line)
    {
        // Empty entries are dropped, so extra spaces are harmless. A line no branch matches is
        // logged and skipped, and an empty line is dropped without a log.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int card = w.Length > 1 && w[1] is "1" or "2" ? int.Parse(w[1]) : 0;
        float x = 0;
        bool number = w.Length > 1 && float.TryParse(w[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out x);
        // Seconds round to whole frames, so wait 1 runs 30 frames and wait 0.1 runs 3. A negative
        // time falls through to the skipped-line log.
        if (w.Length == 2 && w[0] == "wait" && number && x >= 0)
            for (int i = 0; i < Math.Round(x / Step) && !Player.quit; i++) Frame();
        else if (w.Length == 2 && w[0] is "find" or "lose" && card > 0)
        {
            if (w[0] == "find") inView.Add(card);
            else inView.Remove(card);
            objects["card" + card].SetActive(w[0] == "find");
        }
        else if (w.Length == 3 && w[0] == "press" && card > 0 && buttons.Contains(w[2]))
        {
            // The card object holds only its controller, so the first MonoBehaviour is that
            // controller; the buttons list limits which public method is called.
            var controller = objects["card" + card].GetComponent<MonoBehaviour>();
            controller.GetType().GetMethod(w[2]).Invoke(controller, null);
        }
        else if (w.Length == 3 && w[0] is "tap" or "drag" && card > 0 && number)
        {
            var bar = objects[$"card{card}/progress_bar"];
            // The bar sits at x 640 with 500 on either side, so tap 790 lands 150 right of centre,
            // 65% of the way along.
            var pointer = new PointerEventData { position = new Vector2(x, 60) };
            if (w[0] == "tap") bar.GetComponent<IPointerDownHandler>().OnPointerDown(pointer);
            else bar.GetComponent<IDragHandler>().OnDrag(pointer);
            // A frame runs before the read, so a playing video has moved on one frame.
            Frame();
            var video = objects[$"card{card}/video_obj"].GetComponent<VideoPlayer>();
            var fill = objects[$"card{card}/progress_bar/progressbar"].GetComponent<Image>().fillAmount;
            Player.Log($"card{card} video at frame {video.frame} of {video.frameCount}, bar filled {fill:0.000}");
        }
        else if (w.Length == 2 && w[0] == "key" && w[1] == "escape")
        {
            Player.Press(KeyCode.Escape);
            Frame();
        }
        else if (w.Length == 2 && w[0] == "app" && w[1] is "pause" or "resume")
            VuforiaARController.Instance.OnApplicationPause(w[1] == "pause");
        else if (w.Length > 0)
            Player.Log($"can't read \"{line}\", skipped");
    }

    /// <summary>The AR camera and both cards; a card still in view is found again.</summary>
    static void BuildARScene()
    {
        objects = new Dictionary<string, GameObject>();
        new GameObject("ARCamera").AddComponent<CameraFocusController>();
        for (int card = 1; card <= 2; card++)
        {
            // The second card's script types carry a 2 on the end, such as controller2, and are
            // looked up in controller's assembly.
            string name = "card" + card, suffix = card == 1 ? "" : "2";
            Component Script(GameObject holder, string type) => holder.AddComponent(typeof(controller).Assembly.GetType(type + suffix));
            var music = Make(name + "/music");
            music.AddComponent<AudioSource>().clip = new AudioClip { length = 90 };
            // This is registered before any Fill, so fields named audio_obj in the controller and
            // in the ending stage get this 90 s track, not the 3 s clip Make gives other names
            // with audio.
            objects[name + "/audio_obj"] = objects[name + "/ending/audio_obj"] = music;
            var video = Make(name + "/video_obj").AddComponent<VideoPlayer>();
            video.frameCount = 600;
            video.frameRate = 30;
            for (int i = 0; i < stages.Length; i++)
            {
                // Each holder is also filed as animator_object, then animator_object2 to
                // animator_object5, before the controller is filled, so the controller's fields of
                // those names get these stage objects.
                var holder = objects[name + "/animator_object" + (i > 0 ? i + 1 : "")] = Make($"{name}/{labels[i]}");
                Fill(Script(holder, stages[i]), $"{name}/{labels[i]}");
            }
            var logo = objects[name + "/logo"].GetComponent<MonoBehaviour>();
            Set(logo, "sec", 1f);
            Set(logo, "speed", 2f);
            var bar = Script(Make(name + "/progress_bar"), "progress_bar");
            Set(bar, "videoplayer", video);
            Fill(bar, name + "/progress_bar");
            // Fill must have made progressbar from the bar script's field of that name, or this
            // lookup throws.
            var image = objects[name + "/progress_bar/progressbar"].AddComponent<Image>();
            image.rectTransform.position = new Vector3(640, 60, 0);
            image.rectTransform.rect = new Rect(-500, -10, 1000, 20);
            var tracked = Make(name);
            Fill(Script(tracked, "controller"), name);
            // During a load, SetActive only records the state. Load then enables what is active,
            // so a card found before a reset comes back shown.
            tracked.SetActive(inView.Contains(card));
        }
    }

    /// <summary>Fills a script's GameObject fields by name, as a scene file does.</summary>
    static void Fill(Component script, string scope)
    {
        // Only public fields are filled. A GameObject field is always replaced, while an array
        // keeps the script's length and each element gets its own object, such as slides/slide[0];
        // a null array is skipped.
        foreach (var field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, Make($"{scope}/{field.Name}"));
            if (field.GetValue(script) is GameObject[] array)
                for (int i = 0; i < array.Length; i++) array[i] = Make($"{scope}/{field.Name}[{i}]");
        }
    }

    static GameObject Make(string name)
    {
        if (objects.TryGetValue(name, out var made)) return made;
        var o = objects[name] = new GameObject(name);
        // Dropping the card part makes both cards share the lists: card2/slides/slide[3] gives
        // slides/slide[3]. A bare card name has no slash and is its own key.
        string key = name.Substring(name.IndexOf('/') + 1);
        o.SetActive(!hidden.Contains(key.Split('[')[0]) || key is "slides/slide[0]" or "slides/text[0]");
        if (growing.Contains(key)) o.transform.localScale = new Vector3(0, 0, 0);
        if (places.TryGetValue(key, out var place)) o.transform.position = place;
        // The first slide's track outlasts the first slide.
        if (key.Contains("audio")) o.AddComponent<AudioSource>().clip = new AudioClip { length = key == "slides/audio_slide1" ? 5 : 3 };
        return o;
    }

    static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);
}
