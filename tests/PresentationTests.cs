/*
 * Runs the built host as a separate dotnet process for each test, types lines into it and checks
 * what it prints. Closing its input ends the host's read loop, so a run is the start-up frames
 * plus whatever the lines ask for. Time stamps are cut off, so checks see what happened and in
 * what order, not when. InOrder checks an order with anything allowed between, and Stages keeps
 * one card's stage lines so two runs can be compared.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Each test is one run of the start, with typed lines, and reads what it prints.</summary>
public class PresentationTests
{
    static string[] Run(params string[] lines)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var run = Process.Start(start);
        run.StandardInput.Write(string.Join("\n", lines));
        run.StandardInput.Close();
        var output = run.StandardOutput.ReadToEnd();
        run.WaitForExit();
        // Player.Log starts each line with a time stamp ending in "] ", so "[   1.00] app quits"
        // becomes "app quits".
        return output.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l[(l.IndexOf("] ") + 2)..]).ToArray();
    }

    static void InOrder(string[] output, params string[] events)
    {
        int at = 0;
        foreach (var e in events)
        {
            // Each search starts past the last match, so events must come in this order and no
            // line counts twice. A miss gives -1 and turns at to 0.
            at = Array.IndexOf(output, e, at) + 1;
            Assert.True(at > 0, "not found in order: " + e);
        }
    }

    static string[] Stages(string[] output, int card) =>
        output.Where(l => Regex.IsMatch(l, $"card{card}/(rings|logo|asset|slides|ending)/")).ToArray();

    [Fact]
    public void StartInitialisesVuforiaThenLoadsARScene() =>
        InOrder(Run(), "scene Start loaded", "Vuforia initialised", "scene ARScene loaded");

    [Fact]
    public void FocusIsContinuousOnceStartedAndSetAgainOnResume()
    {
        var output = Run("app pause", "wait 1", "app resume");
        InOrder(output, "Vuforia started", "focus mode FOCUS_MODE_CONTINUOUSAUTO", "app paused");
        // Focus is set again after the resume. The line after the pause is the resume, so the
        // paused second printed nothing.
        Assert.Equal(new[] { "app resumed", "focus mode FOCUS_MODE_CONTINUOUSAUTO" }, output[^2..]);
        Assert.Equal("app resumed", output[Array.IndexOf(output, "app paused") + 1]);
    }

    [Theory, InlineData(1), InlineData(2)]
    public void ShowPlaysEachStageInOrder(int card)
    {
        var events = new[]
        {
            "rings/circleExpand shown", "rings/jarvis_audio plays", "rings/innerparticle shown", "rings/innerbluecircle shown",
            "rings/innerredcircle shown", "rings/tick shown", "rings/redouterglow shown", "rings/jarvis_audio hidden",
            "rings/blueouterglow shown", "rings/outercircle shown", "rings/cylinder shown",
            "logo/small_globe_position shown", "logo/small_globe_target shown", "logo/small_globe_position hidden",
            "logo/logo shown", "logo/lname shown", "logo/Zalvivia_green shown", "logo/logo hidden", "logo/Zalvivia_red hidden",
            "asset/tmt shown", "asset/tmt_title shown", "asset/audio_tmt plays",
        }.Concat(Enumerable.Range(0, 9).Select(i => $"asset/desc[{i}] shown")).Concat(new[]
        {
            "asset/desc_group hidden", "asset/tmt hidden", "asset/tmt_title hidden",
            "slides/logo shown", "slides/particle shown", "slides/slides shown", "slides/texts shown", "slides/audio_slide1 plays",
        }).Concat(Enumerable.Range(1, 5).SelectMany(i => new[]
        {
            $"slides/slide[{i}] shown", $"slides/slide[{i - 1}] hidden", $"slides/text[{i - 1}] hidden", $"log: silde change{i}",
            // Slides 2 to 5 start the shared track, even while slide 1's own is still playing; the last starts none.
            i < 5 ? "slides/audio_slides plays" : null, $"slides/text[{i}] shown",
        })).Concat(new[]
        {
            "slides/slides hidden", "slides/texts hidden", "ending/particle_small hidden", "ending/buildings shown",
            "ending/particle shown", "ending/caption shown", "ending/year shown", "ending/audio_end plays", "music hidden",
        });
        var output = Run($"find {card}", "wait 95");
        // Lines ending in plays become the sound line from 0.00 s, as in sound
        // card1/asset/audio_tmt plays from 0.00 s. Other lines take the card prefix, and null
        // entries drop out.
        InOrder(output, events.Where(e => e != null).Select(e => e.StartsWith("log:") ? e
            : e.EndsWith("plays") ? $"sound card{card}/{e} from 0.00 s" : $"card{card}/{e}").ToArray());
    }

    [Theory, InlineData(1), InlineData(2)]
    public void PauseAndPlayGoOnFromWhereTheyStopped(int card)
    {
        var output = Run($"find {card}", "wait 10", $"press {card} pause", "wait 3", $"press {card} play",
            "wait 50", $"lose {card}", "wait 2", $"find {card}", "wait 40");
        string c = "card" + card, music = $"sound {c}/music", video = $"video {c}/video_obj";
        var hidden = new[] { "rings", "logo", "asset", "ending", "slides", "animator_control" }.Select(o => $"{c}/{o} hidden");
        var shown = new[] { "rings", "logo", "asset", "slides", "ending", "animator_control" }.Select(o => $"{c}/{o} shown");
        // Ending hides before slides but shows after them. The video's frame 300 matches the
        // music's 10 s at 30 frames a second.
        InOrder(output, hidden.Concat(new[] { $"{music} paused at 10.00 s", $"{video} paused at frame 300" }).Concat(shown)
            .Concat(new[] { $"{music} plays from 10.00 s", $"{video} plays from frame 300" }).ToArray());
        // 60.00 s is the 10 s before pause plus the 50 s after play, leaving out the 3 s paused;
        // finding the card again resumes from there.
        InOrder(output, $"{c} hidden", $"{music} paused at 60.00 s", $"{c} shown", $"{music} plays from 60.00 s", $"{c}/ending/year shown");
        // The rings play once only: neither the pause nor losing the card restarts the show.
        Assert.Single(output, $"{c}/rings/circleExpand shown");
        Assert.Single(output, l => l.StartsWith($"sound {c}/rings/jarvis_audio plays"));
    }

    [Theory, InlineData(1), InlineData(2)]
    public void ResetPlaysTheShowAgainFromTheRings(int card)
    {
        var fresh = Stages(Run($"find {card}", "wait 90"), card);
        var output = Run($"find {card}", "wait 30", $"press {card} reset", "wait 90");
        // Only lines after the last scene load count, since they come from the rebuilt scene; they
        // must match the fresh run's line for line.
        var again = Stages(output[Array.LastIndexOf(output, "scene ARScene loaded")..], card);
        Assert.Equal(fresh, again);
    }

    [Theory, InlineData(1), InlineData(2)]
    public void PlayVideoLeavesTheVideoAlone(int card)
    {
        var output = Run($"find {card}", "wait 5", $"press {card} play_video", "wait 2", $"press {card} pause_video",
            "wait 1", $"press {card} resume_video");
        string c = "card" + card;
        // Frame 210 is the 5 s before play_video plus the 2 s after, at 30 frames a second, so the
        // video ran on; it resumes where pause_video stopped it.
        InOrder(output, $"{c}/rings hidden", $"{c}/animator_control hidden", $"sound {c}/music paused at 5.00 s",
            $"video {c}/video_obj paused at frame 210", $"video {c}/video_obj plays from frame 210");
    }

    [Theory, InlineData(1), InlineData(2)]
    public void EscapeQuitsWhileTheCardIsFound(int card)
    {
        // The first escape comes before any card is found and must not quit. Once the app quits,
        // the host reads no more lines, so wait 5 never runs.
        var output = Run("key escape", $"find {card}", "key escape", "wait 5");
        InOrder(output, $"card{card} shown", "app quits");
        Assert.Single(output, "app quits");
        Assert.DoesNotContain($"card{card}/rings/circleExpand shown", output.SkipWhile(l => l != "app quits"));
    }

    [Theory, InlineData(1), InlineData(2)]
    public void ProgressBarFollowsTheVideoAndSeeks(int card)
    {
        var output = Run($"find {card}", $"press {card} pause_video", $"tap {card} 790", $"drag {card} -50",
            $"drag {card} 5000", $"press {card} resume_video", $"tap {card} 240");
        string c = "card" + card;
        // The bar spans x 140 to 1140. Tap 790 is 65% along, frame 390; drag -50 and drag 5000
        // clamp to the ends, and the last frame, 599, fills 599/600. Tap 240 is 10% along, frame
        // 60, and one played frame makes it 61.
        InOrder(output, $"{c} video at frame 390 of 600, bar filled 0.650", $"{c} video at frame 0 of 600, bar filled 0.000",
            $"{c} video at frame 599 of 600, bar filled 0.998", $"{c} video at frame 61 of 600, bar filled 0.102");
    }
}
