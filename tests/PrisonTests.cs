/*
 * Checks the prison level by playing it from a fresh start in each test and reading what the host
 * prints and the objects Engine.Named returns. Game.Play(2, ...) loads the level, and each later
 * Game.Then continues on the same clock and scene. Some tests reach past the typed commands:
 * Engine.Touch and Untouch put a non-hero object into a trigger, and setting a velocity or
 * transform directly changes state between frames. A destroyed object reads back as null, which
 * several tests use to check removal.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PrisonTests
{
    /// <summary>
    /// Looked up anew on each use, so it finds the hero even after a level restart.
    /// </summary>
    static GameObject Hero { get { return Engine.Named("orangeknight"); } }

    static string Hint() { return Game.Text(Game.Now("Hint")); }

    /// <summary>The hero walks into the trigger and out again.</summary>
    static string[] Visit(string trigger) { return Game.Then("enter " + trigger, "wait 0.1", "leave " + trigger, "wait 0.02"); }

    [Fact]
    public void HeroWakesRunsWhileHeldLimpsAfterThePinkRoomAndFootstepsFollowRisingAndFalling()
    {
        // The button is held toward the floor point from the start, but while the hero is still
        // waking he does not move.
        Game.Play(2, "mouse 600 300", "down 0", "wait 1");
        Assert.Equal(Vector3.zero, Hero.transform.position);
        Assert.Contains("playing wake", Game.Now("orangeknight"));
        // By 4.1 s the wake has ended; the comma after "idle" keeps this from matching
        // "idlebroken".
        Game.Then("up 0", "wait 3.1");
        Assert.Contains("playing idle,", Game.Now("orangeknight"));
        Game.Then("down 0", "wait 0.5");
        Assert.True(Hero.transform.position.x > 1);
        Assert.Contains("playing run,", Game.Now("orangeknight"));
        // Passing through the pink room changes the idle pose to its broken variant.
        Game.Then("up 0", "wait 0.1", "enter Room_Pink", "wait 0.1", "leave Room_Pink", "wait 0.1");
        Assert.Contains("playing idlebroken,", Game.Now("orangeknight"));

        // Footsteps are muted while the hero stands in the updraft, but running there unmutes
        // them.
        Game.Then("enter Updraft", "wait 0.2");
        Assert.Contains("muted", Game.Now("orangeknight"));
        Game.Then("down 0", "wait 0.2");
        Assert.Contains("playing runbroken,", Game.Now("orangeknight"));
        Assert.DoesNotContain("muted", Game.Now("orangeknight"));
        Game.Then("leave Updraft");
        // A downward speed is set by hand after he leaves, and one frame later the footsteps are
        // muted again.
        Hero.GetComponent<Rigidbody>().velocity = new Vector3(0, -1, 0);
        Game.Then("wait 0.1");
        Assert.Contains("muted", Game.Now("orangeknight"));
    }

    [Fact]
    public void TheMarkerShowsAtTheClickedFloorPointWhileTheButtonIsHeld()
    {
        // The marker stays hidden until the left button is pressed.
        Game.Play(2, "wait 0.1");
        Assert.Contains("renderer off", Game.Now("Pointer"));
        Game.Then("mouse 600 300", "down 0", "wait 0.1");
        Assert.Contains("renderer on", Game.Now("Pointer"));
        // Screen point (600, 300) maps to floor x between 5.3 and 5.6, and (400, 300) maps to
        // about 0, so here 200 pixels span roughly 5.45 units.
        Assert.InRange(Engine.Named("Pointer").transform.position.x, 5.3f, 5.6f);
        Game.Then("mouse 400 300", "wait 0.1");
        Assert.InRange(Engine.Named("Pointer").transform.position.x, -0.01f, 0.01f);
        Game.Then("up 0", "wait 0.1");
        Assert.Contains("renderer off", Game.Now("Pointer"));
    }

    [Fact]
    public void EachRoomTurnsOnOnlyItsCameraSetsTheLightsAndHidesItsNeighbours()
    {
        Game.Play(2, "wait 0.1");
        Assert.Equal(new[] { "Camera_Prison" }, Game.Cameras());
        // The crate in the cell trigger changes neither the camera nor the lights, so only the
        // hero's entry switches rooms.
        Engine.Touch(Engine.Named("Crate"), Engine.Named("Room_Cell"));
        Game.Then("wait 0.1");
        Assert.Equal(new[] { "Camera_Prison" }, Game.Cameras());
        Assert.Contains("light on", Game.Now("Light_Fill"));
        Assert.DoesNotContain("inactive", Game.Now("Room_Beginning"));
        Engine.Untouch(Engine.Named("Crate"), Engine.Named("Room_Cell"));

        // Each entry reads "room:light:hidden": the camera that must be the only one on, the state
        // all three lights must show ("" skips that check), and the rooms that must be inactive
        // while the hero is inside and active again once he leaves; for example,
        // "Beginning:on:Prison Cell Door" expects Camera_Beginning, lights on, and Room_Prison,
        // Room_Cell and Room_Door hidden.
        foreach (string[] room in new[] { "Prison::Beginning", "Beginning:on:Prison Cell Door", "Cell:off:Beginning", "Door::",
            "Hallway:on:", "Hallway3:off:", "Hallway2:on:", "Path::", "Path2::", "Corridor:off:", "Posh::", "Corridor2:on:", "Posh2::" }.Select(r => r.Split(':')))
        {
            string[] hidden = room[2].Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
            Game.Then("enter Room_" + room[0], "wait 0.1");
            Assert.Equal(new[] { "Camera_" + room[0] }, Game.Cameras());
            if (room[1] != "")
                foreach (string light in new[] { "Light_Fill", "Light_Key", "Light_Rim" }) Assert.Contains("light " + room[1], Game.Now(light));
            Assert.All(hidden, name => Assert.Contains("inactive", Game.Now("Room_" + name)));
            Game.Then("leave Room_" + room[0], "wait 0.1");
            Assert.All(hidden, name => Assert.DoesNotContain("inactive", Game.Now("Room_" + name)));
        }
    }

    [Fact]
    public void TheBackdropFollowsTheRoomCameraTheKeyAndTheCircle()
    {
        Game.Play(2, "wait 0.1");
        // The trailing space pins the whole texture name, so "hallway_bg " cannot match
        // "hallway2_bg".
        Assert.Contains("texture prison_bg ", Game.Now("Backdrop"));
        foreach (string room in new[] { "Beginning", "Cell", "Door", "Hallway", "Hallway2", "Hallway3", "Path", "Path2", "Corridor", "Corridor2", "Posh", "Posh2" })
        {
            Visit("Room_" + room);
            Assert.Contains("texture " + room.ToLower() + "_bg ", Game.Now("Backdrop"));
        }
        // A second visit to Room_Hallway after the tour gives hallway4_bg instead of hallway_bg.
        Visit("Room_Hallway");
        Assert.Contains("texture hallway4_bg ", Game.Now("Backdrop"));
        // Once the key is taken, Room_Path2 shows path3_bg.
        Visit("key");
        Visit("Room_Path2");
        Assert.Contains("texture path3_bg ", Game.Now("Backdrop"));
        // After Room_Posh3, entering Room_Cell leaves the posh3_bg backdrop in place.
        Visit("Room_Posh3");
        Visit("Room_Cell");
        Assert.Contains("texture posh3_bg ", Game.Now("Backdrop"));
    }

    [Fact]
    public void HintsShowAfterTheirTriggersSomeOnlyOnceAndBlankClearsThem()
    {
        // Within the first trigger the hint is still blank at 2.5 s and shows by 3.1 s.
        Game.Play(2, "enter Solomon - 01", "wait 2.5");
        Assert.Equal("", Hint());
        Game.Then("wait 0.6", "leave Solomon - 01");
        // Range(2, 14) gives triggers 02 to 15, and together with the hint from 01 that makes 15
        // readings, which must all differ.
        string[] hints = Enumerable.Range(2, 14).Select(i => i.ToString("00")).Select(trigger =>
        {
            Visit("Solomon - " + trigger);
            return Hint();
        }).Prepend(Hint()).ToArray();
        Assert.Equal(15, hints.Distinct().Count());
        Assert.DoesNotContain("", hints);
        // A tenth of a second later the hint is more opaque, so it is still fading in.
        float alpha = Game.Alpha(Game.Now("Hint"));
        Game.Then("wait 0.1");
        Assert.True(Game.Alpha(Game.Now("Hint")) > alpha);

        Visit("Solomon - 16");
        Visit("Solomon - Blank");
        Assert.Equal("", Hint());
        // Triggers 02, 05 and 08 are destroyed once used, while 03 can be used again and shows its
        // first hint.
        Assert.All(new[] { "02", "05", "08" }, trigger => Assert.Null(Engine.Named("Solomon - " + trigger)));
        Visit("Solomon - 03");
        Assert.Equal(hints[2], Hint());
        Visit("Solomon - Blank");
        // Before the pink room, trigger 16 leaves the hint blank; after it, 16 shows a new hint
        // and is destroyed.
        Visit("Solomon - 16");
        Assert.Equal("", Hint());
        Visit("Room_Pink");
        Visit("Solomon - 16");
        Assert.DoesNotContain(Hint(), hints.Append(""));
        Assert.Null(Engine.Named("Solomon - 16"));
    }

    [Fact]
    public void PlanksHighlightAndBreakOnRightClickThenGoAfterASecond()
    {
        // The left button is never used here; button 1 is the right button.
        Game.Play(2, "over Planks", "wait 0.1");
        Assert.Contains("renderer on highlight", Game.Now("Planks"));
        Assert.Contains("sound wood", Game.Then("down 1", "wait 0.1", "up 1", "wait 0.1"));
        Assert.True(Engine.Named("Planks").GetComponent<Rigidbody>().velocity.z < 0);
        Assert.Contains("renderer on original", Game.Now("Planks"));
        // The second click plays no wood sound, so the planks break only once.
        Assert.DoesNotContain("sound wood", Game.Then("down 1", "wait 0.1", "up 1", "wait 0.5"));
        Assert.NotNull(Engine.Named("Planks"));
        // Pressed first at 0.1 s, the planks still exist at 0.9 s and are gone by 1.3 s.
        Game.Then("wait 0.4");
        Assert.Null(Engine.Named("Planks"));
    }

    [Fact]
    public void TheCrateHighlightsAndRisesWhileTheRightButtonIsHeld()
    {
        Game.Play(2, "over Crate", "wait 0.1");
        Assert.Contains("renderer on highlight", Game.Now("Crate"));
        // Held for one second, the crate sits near y = 1 half a second after release, so it keeps
        // its height.
        Game.Then("down 1", "wait 1", "up 1", "wait 0.5");
        Assert.InRange(Engine.Named("Crate").transform.position.y, 0.95f, 1.05f);
    }

    [Fact]
    public void TheSignAndTheNoteHighlightUnderTheMouseAndLogARightClick()
    {
        Game.Play(2, "over Sign", "wait 0.1");
        Assert.Contains("renderer on highlight", Game.Now("Sign"));
        // A right click over either the sign or the note logs the same "Go left!" line.
        Assert.Contains("Go left!", Game.Then("down 1", "wait 0.1", "up 1"));
        Game.Then("over Note", "wait 0.1");
        Assert.Contains("renderer on original", Game.Now("Sign"));
        Assert.Contains("renderer on highlight", Game.Now("Note paper"));
        Assert.Contains("Go left!", Game.Then("down 1", "wait 0.1", "up 1"));
        // Plain "over" points at nothing, and the note goes back to its original look.
        Game.Then("over", "wait 0.1");
        Assert.Contains("renderer on original", Game.Now("Note paper"));
    }

    [Fact]
    public void RightClickReleasedOverTheNoteShowsTheMapAndTheLeftButtonHidesIt()
    {
        // Neither a right click over nothing nor a press over the note shows the map; the paper
        // sound and the map come only on release over the note.
        Assert.DoesNotContain("sound paper", Game.Play(2, "down 1", "wait 0.1", "up 1", "wait 0.1", "over Note", "wait 0.1", "down 1", "wait 0.1"));
        Assert.Contains("renderer off", Game.Now("Map"));
        // The map stays on after the mouse leaves the note.
        Assert.Contains("sound paper", Game.Then("up 1", "wait 0.1", "over", "wait 0.1"));
        Assert.Contains("renderer on", Game.Now("Map"));
        Assert.Contains("sound paper", Game.Then("down 0", "wait 0.1"));
        Assert.Contains("renderer off", Game.Now("Map"));
    }

    [Fact]
    public void TakingTheKeyLiftsItWithTheChimeAndTheLastDoorGoesTheNextFrame()
    {
        Game.Play(2, "wait 0.1");
        Assert.NotNull(Engine.Named("Last door"));
        // One frame after the hero enters the key's trigger, the key is moved to y = 1000 and the
        // last door is gone.
        Assert.Contains("sound chime", Game.Then("enter key", "wait 0.02"));
        Assert.Equal(1000, Engine.Named("key").transform.position.y);
        Assert.Null(Engine.Named("Last door"));
    }

    [Fact]
    public void TheDoorSlamsOnceAndSlidesForAThirdOfASecondOnTheHallway2Camera()
    {
        Game.Play(2, "wait 0.5");
        // At 0.5 s the door has not moved; it moves only once the Hallway2 camera is on.
        Assert.Equal(0, Engine.Named("Slam door").transform.position.x);
        string[] output = Game.Then("enter Room_Hallway2", "wait 1");
        Assert.InRange(Engine.Named("Slam door").transform.position.x, 1.1f, 1.35f);
        // A second entry into Hallway2 neither slams again nor moves the door further.
        output = output.Concat(Visit("Room_Hallway")).Concat(Game.Then("enter Room_Hallway2", "wait 1")).ToArray();
        Assert.Single(output, "sound door_slam");
        Assert.InRange(Engine.Named("Slam door").transform.position.x, 1.1f, 1.35f);
    }

    [Fact]
    public void ThePinkRoomScreamsUntilTheHeroHasEnteredIt()
    {
        Game.Play(2, "wait 0.1");
        Pink_checker pink = Engine.Named("Room_Pink").GetComponent<Pink_checker>();
        // The crate in the pink room screams but does not set pink_check, so only the hero's visit
        // clears it.
        Engine.Touch(Engine.Named("Crate"), Engine.Named("Room_Pink"));
        Assert.Contains("sound scream", Game.Then("wait 0.1"));
        Assert.False(pink.pink_check);
        Assert.Contains("sound scream", Visit("Room_Pink"));
        Assert.True(pink.pink_check);
        Assert.DoesNotContain("sound scream", Visit("Room_Pink"));
    }

    [Fact]
    public void TheCircleThundersFadesToWhiteAndRestartsTheLevelAsItWas()
    {
        Game.Play(2, "wait 0.1");
        Visit("Room_Cell");
        Visit("key");
        // The circle reacts only after the cell and the key have been visited.
        Assert.Contains("sound thunder", Game.Then("enter Room_Posh3", "wait 0.5"));
        Assert.True(Game.Alpha(Game.Now("Whitescreen")) > 0);
        // Counted from entering Posh3, the reload comes between 4.8 and 5.1 s and prints "level 2"
        // once.
        Assert.DoesNotContain("level 2", Game.Then("wait 4.3"));
        Assert.Single(Game.Then("wait 0.3"), "level 2");
        Assert.Equal(new[] { "Camera_Prison" }, Game.Cameras());
        Assert.Contains("texture prison_bg ", Game.Now("Backdrop"));
        Assert.Equal(0, Game.Alpha(Game.Now("Whitescreen")));
        // The key is back at y = 0 after the reload, so the reload restores the objects the level
        // had changed.
        Assert.Equal(0, Engine.Named("key").transform.position.y);
        Assert.Contains("playing wake", Game.Now("orangeknight"));
    }

    [Fact]
    public void TheHoleRestartsTheLevelAtOnceAndTheRoomsStillWork()
    {
        // Waiting 4.1 s lets the wake finish first, so the hero has moved off the origin before
        // the hole.
        Game.Play(2, "wait 4.1", "mouse 600 300", "down 0", "wait 0.5", "up 0");
        Assert.Contains("level 2", Game.Then("enter Hole", "wait 0.05"));
        Assert.Equal(Vector3.zero, Hero.transform.position);
        // After the reload the room triggers still switch cameras.
        Game.Then("enter Room_Cell", "wait 0.1");
        Assert.Equal(new[] { "Camera_Cell" }, Game.Cameras());
    }

    [Fact]
    public void TheUpdraftLiftsTheHeroWhileHeIsInIt()
    {
        Game.Play(2, "wait 0.1", "enter Updraft", "wait 0.5");
        float rising = Hero.GetComponent<Rigidbody>().velocity.y;
        // The upward speed grows while the hero stays in the updraft.
        Assert.True(rising > 0 && Hero.transform.position.y > 0);
        Game.Then("wait 0.5");
        Assert.True(Hero.GetComponent<Rigidbody>().velocity.y > rising);
        Game.Then("leave Updraft", "wait 0.1");
        rising = Hero.GetComponent<Rigidbody>().velocity.y;
        Game.Then("wait 0.5");
        // Half a second after leaving, the vertical speed must be exactly the same as before.
        Assert.Equal(rising, Hero.GetComponent<Rigidbody>().velocity.y);
    }

    [Fact]
    public void TheLaughPlaysOnTheFirstTouchOnly()
    {
        string[] output = Game.Play(2, "wait 0.1");
        // Across the start and two visits, "sound laughter" appears exactly once.
        Assert.Single(output.Concat(Visit("Laugh")).Concat(Visit("Laugh")), "sound laughter");
    }

    [Fact]
    public void TheFinishFadesToWhiteSlowlyAndLoadsTheFinale()
    {
        Game.Play(2, "wait 0.1");
        Visit("Room_Finish");
        Game.Then("wait 2");
        // Counted from entering the finish (Visit spends 0.12 s), at about 2.1 s the white alpha
        // lies between 0.1 and 0.5; level 3 loads between 7.8 and 8.1 s.
        Assert.InRange(Game.Alpha(Game.Now("Whitescreen")), 0.1f, 0.5f);
        Assert.DoesNotContain("level 3", Game.Then("wait 5.7"));
        Assert.Contains("level 3", Game.Then("wait 0.3"));
    }

    [Fact]
    public void TheBlackScreenClearsFromHalfASecond()
    {
        Game.Play(2, "wait 0.45");
        // At 0.45 s the black screen is fully opaque; by 0.95 s it is below 1, and it keeps
        // falling.
        Assert.Equal(1, Game.Alpha(Game.Now("Blackscreen")));
        Game.Then("wait 0.5");
        float clearing = Game.Alpha(Game.Now("Blackscreen"));
        Game.Then("wait 0.5");
        Assert.True(Game.Alpha(Game.Now("Blackscreen")) < clearing && clearing < 1);
    }

    [Fact]
    public void PressingSOpensTheAddressAndRestartsTheLevelOncePerPress()
    {
        string[] output = Game.Play(2, "wait 0.5", "key s", "wait 1");
        Assert.Single(output, line => line.StartsWith("open "));
        // The first "level 2" comes from the start itself, so the S press adds exactly one restart
        // and one "open" line even though it is held for a second.
        Assert.Equal(2, output.Count(line => line == "level 2"));
        // A fresh press after release does both again, once each.
        output = Game.Then("keyup s", "key s", "wait 0.5");
        Assert.Single(output, line => line.StartsWith("open "));
        Assert.Single(output, "level 2");
    }

    [Fact]
    public void EscapeQuits()
    {
        // Nothing may be printed after "quit", not even by the "show" that follows.
        Assert.Equal("quit", Game.Play(2, "wait 0.1", "key escape", "wait 1", "show").Last());
    }

    [Fact]
    public void TheLampEasesDownOnRUpOnTAndSpaceSwitchesIt()
    {
        Game.Play(2, "key r", "wait 1");
        // Holding R for a second eases the lamp down to 0.50.
        Assert.Contains("light on 0.50", Game.Now("Lamp"));
        // After 0.2 s of T the intensity lies between 2 and 4.5; after 1.5 s more it reads 5.00.
        Game.Then("keyup r", "key t", "wait 0.2");
        Assert.InRange(Engine.Named("Lamp").GetComponent<Light>().intensity, 2f, 4.5f);
        Game.Then("wait 1.5", "key space", "wait 0.1");
        Assert.Contains("light on 5.00", Game.Now("Lamp"));
        // Space switches the lamp when it is released: pressing it leaves the light on, the first
        // release turns it off, and a press with release in the same frame turns it back on.
        Game.Then("keyup space", "wait 0.1");
        Assert.Contains("light off", Game.Now("Lamp"));
        Game.Then("key space", "keyup space", "wait 0.1");
        Assert.Contains("light on", Game.Now("Lamp"));
    }

    [Fact]
    public void TheBarrierMovesAlongItsOwnXAxisAUnitASecond()
    {
        Game.Play(2, "wait 0.5");
        Transform barrier = Engine.Named("Barrier").transform;
        barrier.position = Vector3.zero;
        // LookRotation((1, 0, 0)) turns the barrier 90° about y, so its own x axis points along
        // world (0, 0, -1); at one unit per second, two seconds bring z to -2 with x unchanged.
        barrier.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0));
        Game.Then("wait 2");
        Assert.InRange(barrier.position.z, -2.05f, -1.95f);
        Assert.InRange(barrier.position.x, -0.01f, 0.01f);
    }
}
