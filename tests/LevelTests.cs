using System.Linq;
using Xunit;

public class TitleTests
{
    [Fact]
    public void CaptionsFadeTheSoundPlaysOnceAndTheTutorialFollows()
    {
        string[] output = Game.Play(0, "wait 4", "show Introtext", "wait 2.5", "show Introtext", "wait 3", "show Introtext",
            "show Titletext", "wait 2", "show Titletext", "wait 2", "show Titletext", "wait 6.3", "show Titletext", "wait 0.3");
        string[] intro = Game.Shown(output, "Introtext"), title = Game.Shown(output, "Titletext");

        Assert.NotEqual("", Game.Text(intro[0]));
        Assert.True(Game.Alpha(intro[1]) < Game.Alpha(intro[0]));
        Assert.NotEqual(Game.Text(intro[0]), Game.Text(intro[2]));
        Assert.Single(output, "sound title_sound");
        Assert.Single(Game.Shown(output.TakeWhile(line => line != "sound title_sound").ToArray(), "Titletext"));
        Assert.Equal("", Game.Text(title[1]));
        Assert.NotEqual("", Game.Text(title[2]));
        Assert.True(Game.Alpha(title[2]) > 0);
        Assert.Equal(title[3], output[^2]);
        Assert.Equal("level 1", output[^1]);
    }
}
