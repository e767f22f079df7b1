/*
 * Plays the title screen (level 0) and the tutorial (level 1) with typed commands and checks
 * captions, sounds, the hero's run, zone hints, the scroll and the level changes. Each test starts
 * with Game.Play, and each Game.Then adds its waits to the same running clock.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleAndTutorialTests
{
    [Fact]
    public void TitleCaptionsFadeTheSoundPlaysOnceAndTheTutorialFollows()
    {
        // The first caption is showing at 4 s, is fainter at 6.5 s, and has been replaced by 9.5
        // s.
        Game.Play(0, "wait 4");
        string first = Game.Text(Game.Now("Introtext"));
        float shown = Game.Alpha(Game.Now("Introtext"));
        Assert.NotEqual("", first);
        Game.Then("wait 2.5");
        Assert.True(Game.Alpha(Game.Now("Introtext")) < shown);
        Game.Then("wait 3");
        Assert.NotEqual(first, Game.Text(Game.Now("Introtext")));
        Assert.NotEqual("", Game.Text(Game.Now("Introtext")));

        // The title sound is absent up to 10.9 s and plays once by 12.6 s; the title text is blank
        // at 12.6 s and showing by 13.1 s.
        Assert.DoesNotContain("sound title_sound", Game.Then("wait 1.4"));
        Assert.Single(Game.Then("wait 0.2", "wait 1.5"), "sound title_sound");
        Assert.Equal("", Game.Text(Game.Now("Titletext")));
        Game.Then("wait 0.5");
        Assert.NotEqual("", Game.Text(Game.Now("Titletext")));
        Assert.True(Game.Alpha(Game.Now("Titletext")) > 0);

        // Up to 19.6 s there is no repeat sound and no load; by 20.1 s the only output is "level
        // 1".
        string[] later = Game.Then("wait 6.5");
        Assert.DoesNotContain("sound title_sound", later);
        Assert.DoesNotContain("level 1", later);
        Assert.Equal(new[] { "level 1" }, Game.Then("wait 0.5"));
    }

    [Fact]
    public void HoldingTheLeftButtonRunsTheHeroToThatPointAndReleasingStopsHim()
    {
        // Held for one second toward (600, 300), the hero reaches x between 2.5 and 3.1 along z =
        // 0 and faces +x.
        Game.Play(1, "mouse 600 300", "down 0", "wait 1");
        GameObject hero = Engine.Named("orangeknight");
        Assert.InRange(hero.transform.position.x, 2.5f, 3.1f);
        Assert.InRange(hero.transform.position.z, -0.01f, 0.01f);
        Assert.True((hero.transform.rotation * new Vector3(0, 0, 1)).x > 0.99f);
        Assert.Contains("playing run", Game.Now("orangeknight"));
        Assert.DoesNotContain("muted", Game.Now("orangeknight"));

        // After release he stays in place, and the idle pose keeps the footsteps muted.
        Game.Then("up 0", "wait 0.1");
        Vector3 stopped = hero.transform.position;
        Game.Then("wait 1");
        Assert.Equal(stopped, hero.transform.position);
        Assert.Contains("playing idle, muted", Game.Now("orangeknight"));
    }

    [Fact]
    public void EachTutorialZoneShowsItsHintAfterTwoSecondsAndBlankClearsIt()
    {
        // At 1.5 s in zone 01 there is still no hint; 01 is read at 2.1 s, and each later zone
        // after 0.6 s inside it.
        Game.Play(1, "enter Tutorial - 01", "wait 1.5");
        Assert.Equal("", Game.Text(Game.Now("Hint")));
        string[] hints = new[] { "01", "02", "03" }.Select(zone =>
        {
            Game.Then("enter Tutorial - " + zone, "wait 0.6", "leave Tutorial - " + zone, "wait 0.1");
            return Game.Text(Game.Now("Hint"));
        }).ToArray();
        Assert.DoesNotContain("", hints);
        Assert.Equal(3, hints.Distinct().Count());

        Game.Then("enter Tutorial - Blank", "wait 0.1");
        Assert.Equal("", Game.Text(Game.Now("Hint")));
    }

    [Fact]
    public void ReadingTheScrollClearsTheHintFadesToBlackAndLoadsThePrison()
    {
        // A right click away from the scroll keeps the tutorial hint.
        Game.Play(1, "wait 2.1", "enter Tutorial - 03", "wait 0.1", "leave Tutorial - 03", "down 1", "wait 0.1", "up 1", "wait 0.1");
        Assert.NotEqual("", Game.Text(Game.Now("Hint")));

        // Counted from the press on the scroll, the black screen is still clear at 5.0 s, has
        // begun by 5.3 s, and level 2 loads between 7.9 and 8.2 s.
        Game.Then("over note_01", "down 1", "wait 0.1", "up 1", "wait 0.1");
        Assert.Equal("", Game.Text(Game.Now("Hint")));
        Game.Then("wait 4.8");
        Assert.Equal(0, Game.Alpha(Game.Now("Blackscreen")));
        Game.Then("wait 0.3");
        Assert.True(Game.Alpha(Game.Now("Blackscreen")) > 0);
        Assert.DoesNotContain("level 2", Game.Then("wait 2.6"));
        Assert.Contains("level 2", Game.Then("wait 0.3"));
    }
}
