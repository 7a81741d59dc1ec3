/*
 * Builds each of the game's scenes in code and registers the builders with EngineHost under a
 * build index and name, where SceneManager.LoadScene and Application.LoadLevel look them up. Each
 * builder makes one GameObject per script and sets the references the game needs between them. It
 * calls Fill last, so only fields still null receive generated values. Builders run while the
 * engine is building, so Awake waits until the whole scene exists.
 */
using System;
using System.Linq;
using System.Reflection;
using Timers;
using UnityEngine;
using UnityEngine.UI;

// The engine's part: builds each of the game's scenes in code, one GameObject per script, joins
// what the scene joins on purpose, then fills every other public field the way an editor would.
public static class Scenes
{
    public static void Register()
    {
        // Index 0 is the scene Main loads first.
        EngineHost.Register(0, "loading", () => { Obj<loadingscene>(); Fill(); });
        EngineHost.Register(1, "playscreen", Playscreen);
        EngineHost.Register(2, "test", Test);
        EngineHost.Register(3, "Game", () => { Obj<LevelInstr>(); Fill(); });
    }

    static void Playscreen()
    {
        Obj<PlayScreen>();
        var levels = Obj<Levels>();
        var setting = Obj<LevelSetting>();
        Obj<LevelFirst>();
        Obj<playernameget>();
        Obj("scrollbarvalue", typeof(scrollbarvalue), typeof(Scrollbar));
        Obj<ShareImage>();
        // Twenty non-interactable buttons and twenty active locations each; because they are
        // non-null, Fill leaves them alone.
        levels.btn = Buttons("Levels.btn");
        levels.loc = Many("Levels.loc", true);
        setting.btn = Buttons("LevelSetting.btn");
        setting.loc = Many("LevelSetting.loc", true);
        Fill();
    }

    static void Test()
    {
        // The car object carries four components and the Player tag. attach is tagged Player too,
        // but FindWithTag returns the first active match in creation order, which is the car.
        var car = Obj("car", typeof(GamePoint), typeof(RCC_CarControllerV3), typeof(Rigidbody), typeof(management));
        car.tag = "Player";
        Obj<attach>().gameObject.tag = "Player";
        Obj<person_controler>();
        Obj("movescript", typeof(movescript), typeof(Animator));
        Obj<manage>();
        Obj<PauseSetting>();
        Obj<sliderscript>();
        Obj<lvl9>().truck = car;
        Obj<wheatcutter>();
        Obj<seedin>().win2 = car.GetComponent<GamePoint>();
        Obj<waterfall>();
        Obj<stackdrop>().a = car.GetComponent<GamePoint>();
        Obj<buttononoff>();
        Obj<btnoffsc>();
        Obj<controls12>();
        Obj<nosPlayScreen>();
        Obj("nos", typeof(ParticleSystem)).tag = "nos";
        Obj<NosOff>();
        Obj("blademove_script", typeof(blademove_script), typeof(Animator));
        Obj("hall12", typeof(hall12), typeof(Animator));
        Obj("seedma", typeof(seedma), typeof(Animator));
        var plough = Obj<halloff>();
        // trailre1 to trailre5 go to halloff's q, w, e, r and t, in that order.
        var trails = Enumerable.Range(1, 5).Select(i => Obj("trailre" + i, typeof(trailre), typeof(TrailRenderer)).GetComponent<trailre>()).ToArray();
        plough.q = trails[0]; plough.w = trails[1]; plough.e = trails[2]; plough.r = trails[3]; plough.t = trails[4];
        Obj<hall>();
        var tile = Obj("spritecolor", typeof(spritecolor), typeof(SpriteRenderer)).GetComponent<spritecolor>();
        tile.a = Obj("water machine", typeof(chemical)).GetComponent<chemical>();
        tile.b = Obj("chemical machine", typeof(chemical)).GetComponent<chemical>();
        Obj<chemicalmachine1>();
        Obj<aim>();
        Obj<aim2>();
        // Bare tagged objects at fixed positions, for scripts that look targets up by tag.
        Target("aim", 10, 0, 0);
        Target("aim", 0, 0, -20);
        Target("aim1", 0, 0, 30);
        Target("RIDE", -15, 0, 0);
        Obj<BlueLightFlicker>();
        var red = Obj<RedLightFlicker>();
        Obj<GUI_TimersList>().Timers.Add(new Timer(0.1f, 0, red.ChangeIntensity));
        Obj("RealisticWater", typeof(RealisticWater), typeof(Renderer));
        Obj("RealisticWater_Bottom", typeof(RealisticWater_Bottom), typeof(Renderer));
        Obj<Rotation>();
        Obj<RCCResetScene>();
        var zones = Obj<RCC_AIBrakeZonesContainer>();
        // Each zone is a sized BoxCollider with an RCC_AIBrakeZone, added to the container by its
        // Transform.
        zones.brakeZones.Add(Zone(new Vector3(5, 0, 40), new Vector3(10, 2, 6)));
        zones.brakeZones.Add(Zone(new Vector3(-30, 0, 80), new Vector3(20, 2, 12)));
        Obj("text2534", typeof(text2534), typeof(TextMesh));
        Obj<textmesh>();
        Obj<arrowscrpt>();
        Obj<crashed>();
        Obj<wrack>();
        Obj<RCCHoodCamera>();
        Obj<RCCWheelCamera>();
        Fill();
    }

    /// <summary>
    /// Components are added in the order given; AddComponent first adds any type that a
    /// RequireComponent attribute asks for.
    /// </summary>
    static GameObject Obj(string name, params Type[] types)
    {
        var g = new GameObject(name);
        foreach (var t in types) g.AddComponent(t);
        return g;
    }

    /// <summary>
    /// Named after the type, so the scene listing shows the script's name on its object.
    /// </summary>
    static T Obj<T>() where T : Component { return Obj(typeof(T).Name, typeof(T)).GetComponent<T>(); }

    static void Target(string tag, float x, float y, float z)
    {
        new GameObject(tag + " target") { tag = tag }.transform.position = new Vector3(x, y, z);
    }

    static Transform Zone(Vector3 position, Vector3 size)
    {
        var g = Obj("brake zone", typeof(BoxCollider), typeof(RCC_AIBrakeZone));
        g.transform.position = position;
        g.GetComponent<BoxCollider>().size = size;
        return g.transform;
    }

    static GameObject New(string name, bool active)
    {
        var g = new GameObject(name);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Always twenty, named "loc[0]" to "loc[19]" for a field called loc.
    /// </summary>
    static GameObject[] Many(string name, bool active)
    {
        return Enumerable.Range(0, 20).Select(i => New(name + "[" + i + "]", active)).ToArray();
    }

    static GameObject[] Buttons(string name)
    {
        var buttons = Many(name, true);
        foreach (var g in buttons) g.AddComponent<Button>().interactable = false;
        return buttons;
    }

    // Every null public field of every script: a script gets the scene's instance, a GameObject a
    // new inactive one named after the field (twenty for an array), a component a new GameObject
    // holding one (Canvases disabled), a Sprite a blank one.
    static void Fill()
    {
        // Only scripts from the game's own assembly are filled. The list is taken once, so
        // GameObjects made here are never filled in turn.
        var scripts = EngineHost.Objects.SelectMany(g => g.GetComponents<MonoBehaviour>())
            .Where(b => b.GetType().Assembly == typeof(GamePoint).Assembly).ToList();
        foreach (var script in scripts)
            foreach (var f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Non-null fields, including every value-type field, are kept; null fields of
                // types with no branch below, such as string, stay null.
                if (f.GetValue(script) != null) continue;
                var t = f.FieldType;
                object value = null;
                // A script field takes the first script of that type in creation order, or stays
                // null when the scene has none.
                if (typeof(MonoBehaviour).IsAssignableFrom(t)) value = scripts.FirstOrDefault(t.IsInstanceOfType);
                else if (t == typeof(GameObject[])) value = Many(f.Name, false);
                else if (t == typeof(GameObject)) value = New(f.Name, false);
                else if (t == typeof(Sprite)) value = new Sprite(f.Name);
                else if (t == typeof(Transform)) value = new GameObject(f.Name).transform;
                else if (typeof(Component).IsAssignableFrom(t))
                {
                    var c = new GameObject(f.Name).AddComponent(t);
                    if (c is Canvas canvas) canvas.enabled = false;
                    value = c;
                }
                if (value != null) f.SetValue(script, value);
            }
    }
}
