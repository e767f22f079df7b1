/*
 * Plays the finale level with typed commands and checks, at set points on its clock, which camera
 * is on and what the backdrop, music, captions, cut and end text show. Game.Play loads level 3 and
 * runs the first commands, and each Game.Then carries on from that state, so every wait adds to
 * one running clock.
 */
using System.Linq;
using Xunit;

public class FinaleTests
{
    [Fact]
    public void TheTimerPicksEachCameraAndBackdropThenTheRoomsDo()
    {
        // Room_Far is entered and left near 1 s, yet at about 7.8 s the near camera is still on,
        // so a room visit does not override the timer this early.
        Game.Play(3, "wait 1", "enter Room_Far", "wait 0.2", "leave Room_Far", "wait 6.6");
        Assert.Equal(new[] { "Camera_Near" }, Game.Cameras());
        Assert.Contains("texture near", Game.Now("Backdrop"));
        // The clock reaches 8.2, 15.8, 16.2, 20.8 and 21.2 s, so the switches to medium, far and
        // epic far fall inside 7.8–8.2, 15.8–16.2 and 20.8–21.2 s.
        foreach (string[] step in new[] { new[] { "0.4", "Medium", "medium" }, new[] { "7.6", "Medium", "medium" },
            new[] { "0.4", "Far", "far" }, new[] { "4.6", "Far", "far" }, new[] { "0.4", "EpicFar", "epicfar" } })
        {
            Game.Then("wait " + step[0]);
            Assert.Equal(new[] { "Camera_" + step[1] }, Game.Cameras());
            Assert.Contains("texture " + step[2] + " ", Game.Now("Backdrop"));
        }

        Assert.DoesNotContain("paused", Game.Now("Music"));
        // The music pauses somewhere between 21.2 and 24.2 s.
        Game.Then("wait 3");
        Assert.Contains("paused", Game.Now("Music"));
        // At 25.9 s, 0.1 s after Room_Far is entered, the epic camera still holds; by 26.2 s the
        // room has set the far camera and backdrop.
        Game.Then("wait 1.6", "enter Room_Far", "wait 0.1");
        Assert.Equal(new[] { "Camera_EpicFar" }, Game.Cameras());
        Game.Then("wait 0.3");
        Assert.Equal(new[] { "Camera_Far" }, Game.Cameras());
        Assert.Contains("texture far ", Game.Now("Backdrop"));
    }

    [Fact]
    public void CaptionsShowInTheirWindowsThenTheSoundTheCutAndTheEndText()
    {
        Game.Play(3, "wait 1");
        Assert.Equal("", Caption());
        Game.Then("wait 9");
        string first = Caption();
        // The build_up sound plays once between 13.9 and 15.5 s, while no caption is showing; the
        // captions themselves are read at 10, 16.5 and 22.5 s.
        Assert.DoesNotContain("sound build_up", Game.Then("wait 3.9"));
        Assert.Single(Game.Then("wait 1.6"), "sound build_up");
        Assert.Equal("", Caption());
        Game.Then("wait 1");
        string second = Caption();
        Game.Then("wait 4");
        Assert.Equal("", Caption());
        Game.Then("wait 2");
        string[] captions = { first, second, Caption() };
        Assert.DoesNotContain("", captions);
        Assert.Equal(3, captions.Distinct().Count());
        Assert.Equal(0, Game.Alpha(Game.Now("Cutblack")));

        // At 24.1 s the caption is gone and the cut is fading in, with no second build_up; the end
        // text is still clear at 26.9 s and showing by 27.4 s.
        Assert.DoesNotContain("sound build_up", Game.Then("wait 1.6"));
        Assert.Equal("", Caption());
        Assert.True(Game.Alpha(Game.Now("Cutblack")) > 0);
        Game.Then("wait 2.8");
        Assert.Equal(0, Game.Alpha(Game.Now("Endtext")));
        Game.Then("wait 0.5");
        Assert.True(Game.Alpha(Game.Now("Endtext")) > 0);
    }

    /// <summary>
    /// Game.Text gives "" when the line has no quoted text, so "" here means no caption is shown.
    /// </summary>
    static string Caption() { return Game.Text(Game.Now("Caption")); }
}
