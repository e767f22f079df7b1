// The four levels, as Unity's scenes would hold them: only the objects that the scripts look up by name or need
// through their fields, each with the components that those scripts call. Textures and sounds are blank
// placeholders with a name; there is no layout or art.
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder runs inside Engine.LoadLevel after the previous level's objects are gone. Every
/// GameObject made here adds itself to Engine.objects, so the level is what the builder creates.
/// Awake runs inside AddComponent, before the fields assigned on the next lines. Start runs on the
/// first Step, after them.
/// </summary>
public static class Levels
{
    /// <summary>
    /// CameraManager.cameras and RoomManager.rooms are both built from this list in the same order,
    /// so index i holds "Camera_" and "Room_" plus the same name; index 0, for example, is
    /// Camera_Prison and Room_Prison.
    /// </summary>
    static readonly string[] rooms = { "Prison", "Beginning", "Cell", "Door", "Hallway", "Hallway2", "Hallway3", "Path", "Path2", "Corridor", "Corridor2", "Posh", "Posh2" };
    /// <summary>
    /// TextureManager.textures follows this order with "_bg" appended, so index 5 is "hallway4_bg".
    /// It has 16 entries against 13 rooms, so its indexes do not line up with the rooms list.
    /// </summary>
    static readonly string[] backdrops = { "prison", "beginning", "cell", "door", "hallway", "hallway4", "hallway2", "hallway3", "path", "path2", "path3", "corridor", "corridor2", "posh", "posh2", "posh3" };
    /// <summary>
    /// One shared pair of textures for every highlight script; Painted gives each renderer the
    /// plain one to start with.
    /// </summary>
    static readonly Texture lit = new Texture { name = "highlight" }, plain = new Texture { name = "original" };

    /// <summary>
    /// Must run before Engine.Start or LoadLevel, whose levels[index] lookup throws
    /// KeyNotFoundException for an index not added here. Calling it again just replaces the same
    /// four entries.
    /// </summary>
    public static void Register()
    {
        Engine.AddLevel(0, Title);
        Engine.AddLevel(1, Tutorial);
        Engine.AddLevel(2, Prison);
        Engine.AddLevel(3, Finale);
    }

    static void Title()
    {
        Text("Introtext", 1).gameObject.AddComponent<title_introtext>();
        Make("Titletext", false, true).AddComponent<GUIText>().gameObject.AddComponent<title_titletext>().title_sound = Clip("title_sound");
    }

    static void Tutorial()
    {
        // ViewCamera leaves the camera disabled, and Camera.main only returns an enabled camera,
        // so Camera.main is null in this level until some script enables one.
        ViewCamera("Camera").gameObject.AddComponent<tutorial_camera>();
        // Hero names the object orangeknight, which is the name Program's enter and leave commands
        // look up.
        Hero().AddComponent<tutorial_Mouse_movement>().walk = Clip("walk");
        GUIText hint = Text("Hint", 1);
        // One hint text and one black screen, starting fully transparent, are shared by all four
        // zones.
        GUITexture black = Screen("Blackscreen", 0);
        foreach (string zone in new[] { "Tutorial - 01", "Tutorial - 02", "Tutorial - 03", "Tutorial - Blank" })
        {
            // The zone's collider is what PhysicsStep hands to the hero's trigger handlers as
            // their argument; without it they would receive null.
            tutorial_content content = Make(zone, true).AddComponent<tutorial_content>();
            content.referencetotext = hint;
            content.blackscreen = black;
        }
        Make("note_01", true).AddComponent<tutorial_scroll>();
        black.gameObject.AddComponent<tutorial_startmain>();
    }

    static void Prison()
    {
        GameObject managers = Make("Managers");
        // ToArray runs the Select at once, so every camera is made now, during the build, one per
        // room name in list order.
        managers.AddComponent<CameraManager>().cameras = rooms.Select(room => ViewCamera("Camera_" + room)).ToArray();
        managers.AddComponent<LightManager>().lights = new[] { "Light_Fill", "Light_Key", "Light_Rim" }.Select(name => Make(name).AddComponent<Light>()).ToArray();
        // Each room trigger gets a collider and a CameraSwapper; the array holds the GameObjects,
        // not the swappers.
        managers.AddComponent<RoomManager>().rooms = rooms.Select(room => Make("Room_" + room, true).AddComponent<CameraSwapper>().gameObject).ToArray();
        // These textures are not GameObjects, so they are not in the scene list and the show
        // command never lists them.
        managers.AddComponent<TextureManager>().textures = backdrops.Select(name => new Texture2D { name = name + "_bg" }).ToArray();
        managers.AddComponent<Quicksave>();
        managers.AddComponent<Quit>();
        // Backdrop and Blackscreen start opaque (alpha 1), while Whitescreen starts transparent
        // (alpha 0).
        Screen("Backdrop", 1).gameObject.AddComponent<BackgroundSwapper>();
        Screen("Blackscreen", 1).gameObject.AddComponent<Black_fadeout>();
        Screen("Whitescreen", 0).gameObject.AddComponent<White_fadein>();
        // LoadLevel destroyed the earlier level's orangeknight, so Named("orangeknight") finds
        // only this one.
        Hero().AddComponent<mouse_movement>().walk = Clip("walk");
        GameObject marker = Make("Pointer");
        marker.AddComponent<Renderer>();
        marker.AddComponent<pointer>();

        GUIText hint = Text("Hint", 1);
        // Builds 17 names: i.ToString("00") pads 1 to "Solomon - 01", up to "Solomon - 16", then
        // "Solomon - Blank". All 17 triggers share one hint text.
        foreach (string trigger in Enumerable.Range(1, 16).Select(i => "Solomon - " + i.ToString("00")).Append("Solomon - Blank"))
            Make(trigger, true).AddComponent<Solomon_content>().referencetotext = hint;
        Make("key", true, true).AddComponent<key>().chime = Clip("chime");
        Make("Last door").AddComponent<last_door_opener>();
        Make("Slam door", false, true).AddComponent<moving_door>().door_slam = Clip("door_slam");
        // Room_Pink and Room_Posh3 are not in rooms, so they get no camera or CameraSwapper.
        Make("Room_Pink", true, true).AddComponent<Pink_checker>().scream = Clip("scream");
        Make("Room_Posh3", true, true).AddComponent<circle_complete>().thunder = Clip("thunder");
        Make("Room_Finish", true).AddComponent<Finish_game>();
        Make("Hole", true).AddComponent<Kill_Hole>();
        Make("Updraft", true).AddComponent<hover_script>();
        Make("Laugh", true, true).AddComponent<laugh>().laughter = Clip("laughter");

        // Painted adds a Renderer showing the plain texture and returns it, hence the step back to
        // gameObject to attach the script.
        destroy_planks planks = Painted(Make("Planks", true, true)).gameObject.AddComponent<destroy_planks>();
        planks.highlight_texture = lit;
        planks.original_texture = plain;
        planks.wood = Clip("wood");
        push_crate crate = Painted(Make("Crate", true)).gameObject.AddComponent<push_crate>();
        crate.highlight_texture = lit;
        crate.original_texture = plain;
        highlight sign = Painted(Make("Sign", true)).gameObject.AddComponent<highlight>();
        sign.highlight_texture = lit;
        sign.original_texture = plain;

        GameObject note = Make("Note", true, true), map = Make("Map"), paper = Make("Note paper");
        map.AddComponent<Renderer>().enabled = false;
        // Parenting makes paper inactive whenever note is and destroys it with note. It also lets
        // note.GetComponentInChildren<Renderer>() reach paper's SkinnedMeshRenderer, since note
        // has no renderer of its own.
        paper.transform.parent = note.transform;
        // This overload paints a renderer that already exists, here a SkinnedMeshRenderer, which
        // the GameObject overload would not add.
        Painted(paper.AddComponent<SkinnedMeshRenderer>());
        Note_content content = note.AddComponent<Note_content>();
        content.map = map;
        content.paper = Clip("paper");
        note_highlight noteHighlight = note.AddComponent<note_highlight>();
        noteHighlight.highlight_texture = lit;
        noteHighlight.original_texture = plain;

        GameObject lamp = Make("Lamp");
        lamp.AddComponent<Light>();
        lamp.AddComponent<lightcontrol>();
        Make("Barrier").AddComponent<move>();
    }

    static void Finale()
    {
        // Four disabled views; only three room triggers follow, none of them for Near.
        Make("Managers").AddComponent<CameraManager>().cameras = new[] { "Near", "Medium", "Far", "EpicFar" }.Select(view => ViewCamera("Camera_" + view)).ToArray();
        Make("Music", false, true).AddComponent<Finale_CameraTimer>();
        foreach (string room in new[] { "Room_Medium", "Room_Far", "Room_EpicFar" }) Make(room, true).AddComponent<Finale_CameraSwapper>();
        GUITexture backdrop = Screen("Backdrop", 1);
        // The backdrop starts on near; the swapper holds the other three textures.
        backdrop.texture = new Texture { name = "near" };
        Finale_Backgroundswapper swapper = backdrop.gameObject.AddComponent<Finale_Backgroundswapper>();
        swapper.medium = new Texture { name = "medium" };
        swapper.far = new Texture { name = "far" };
        swapper.epicfar = new Texture { name = "epicfar" };
        GUIText caption = Text("Caption", 1);
        caption.gameObject.AddComponent<Finale_content>().referencetotext = caption;
        Make("Buildup", false, true).AddComponent<Finale_buildup>().build_up = Clip("build_up");
        Screen("Cutblack", 0).gameObject.AddComponent<Finale_cutblack>();
        Text("Endtext", 0).gameObject.AddComponent<Finale_endtext>();
        // A collider only, with no Animation or Rigidbody, but the name lets enter and leave find
        // a hero in this level.
        Make("orangeknight", true);
    }

    /// <summary>An object at the origin; triggers and what the mouse points at have a collider.</summary>
    static GameObject Make(string name, bool collider = false, bool sound = false)
    {
        // The constructor adds a Transform and registers the object in Engine.objects, so it
        // belongs to the loaded level and is destroyed by the next LoadLevel.
        GameObject o = new GameObject(name);
        // The Collider makes the collider property non-null for the trigger messages, and the
        // AudioSource makes the audio property non-null.
        if (collider) o.AddComponent<Collider>();
        if (sound) o.AddComponent<AudioSource>();
        return o;
    }

    /// <summary>The hero at the origin, with what the movement scripts call.</summary>
    static GameObject Hero()
    {
        GameObject hero = Make("orangeknight", true, true);
        hero.AddComponent<Animation>();
        hero.AddComponent<Rigidbody>();
        return hero;
    }

    /// <summary>A camera, off, above and behind the origin and looking down at 45 degrees.</summary>
    static Camera ViewCamera(string name)
    {
        GameObject o = Make(name);
        // Worked example: forward (0, -1, 1) normalizes to (0, -0.71, 0.71), which gives yaw 0 and
        // a half-pitch of 22.5 degrees. The result is a 45 degree tilt about x, so the camera at
        // (0, 10, -10) looks straight at the origin.
        o.transform.position = new Vector3(0, 10, -10);
        o.transform.rotation = Quaternion.LookRotation(new Vector3(0, -1, 1));
        Camera camera = o.AddComponent<Camera>();
        // Disabled, so Camera.main skips it until something enables it.
        camera.enabled = false;
        return camera;
    }

    static GUIText Text(string name, float alpha)
    {
        GUIText text = Make(name).AddComponent<GUIText>();
        // An alpha of 0 starts the text invisible, and 1 starts it fully shown.
        text.color = new Color(1, 1, 1, alpha);
        return text;
    }

    static GUITexture Screen(string name, float alpha)
    {
        GUITexture screen = Make(name).AddComponent<GUITexture>();
        screen.color = new Color(1, 1, 1, alpha);
        return screen;
    }

    static Renderer Painted(GameObject o) { return Painted(o.AddComponent<Renderer>()); }

    static Renderer Painted(Renderer renderer)
    {
        renderer.material.mainTexture = plain;
        return renderer;
    }

    /// <summary>
    /// A new clip on each call; only its name is used, when PlayOneShot prints it.
    /// </summary>
    static AudioClip Clip(string name) { return new AudioClip { name = name }; }
}
