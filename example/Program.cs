/*
 * Drives the game from standard input. Main registers the scenes, asks for build index 0 and runs
 * one frame. It then passes lines to Commands.Run until input ends, a line reads "quit" or the
 * game calls Application.Quit. Run strips a trailing comment, executes the command and then runs a
 * frame. The commands reach scripts by reflection: Find chooses a component by type name and
 * occurrence, Member walks public fields, properties and sibling components, and Show and Describe
 * turn values into text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The host: starts the game at build index 0, as the engine would, and takes the player's
// actions as commands on standard input, one frame after each command.
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        // LoadScene only records the request. The scene is built, with Awake run, at the end of
        // this Frame, so the first command already sees scene 0; Start first runs in the frame
        // after that command.
        SceneManager.LoadScene(0);
        EngineHost.Frame();
        string line;
        // QuitRequested is tested before each read, so an Application.Quit during a frame ends the
        // loop without reading another line.
        while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
            Commands.Run(line);
    }
}

public static class Commands
{
    // The tags that the scripts compare with: the engine's tag list.
    static readonly string[] Tags = ("Untagged Player RIDE TrafficCar EndBox aim aim1 animal animal1 animal22 animaldrop " +
        "animaldrop1 animaldrop22 bag1 bag1out chemical gamecomplete gameend hall hartub lvl9cube nos on pile sack seed " +
        "stack stackdrop test watermachine weat").Split(' ');

    // Engine and outside state that is no component: `get Time.timeScale`, `get AudioListener.volume`.
    static readonly Type[] Statics = { typeof(Time), typeof(AudioListener), typeof(RCC_Settings) };

    /// <summary>
    /// Pairs of command word and message: a command sits at an even index, and Execute sends the
    /// entry after it.
    /// </summary>
    static readonly string[] Physics = { "enter", "OnTriggerEnter", "stay", "OnTriggerStay", "exit", "OnTriggerExit", "hit", "OnCollisionEnter" };

    public static void Run(string line)
    {
        // Everything from the first " #" on is dropped, and the third word keeps the rest of the
        // line: "set Text.text Game over" gives set, Text.text and "Game over".
        var words = line.Split(" #")[0].Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try { Execute(words); }
        catch (Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            // Reflection wraps a script's exception in TargetInvocationException, hence the
            // unwrapping above; Member's MissingMemberException prints its message alone.
            Console.WriteLine(e is MissingMemberException ? e.Message : e.GetType().Name + ": " + e.Message);
        }
        // Runs even after a failure, so each non-empty line advances at least one frame.
        EngineHost.Frame();
    }

    static void Execute(string[] w)
    {
        string arg = w.Length > 1 ? w[1] : "";
        int physics = Array.IndexOf(Physics, w[0]);
        if (w[0] == "click")
        {
            // Splits at the first dot only. The method must take no parameters but may be private,
            // and without a dot no method matches.
            var path = arg.Split('.', 2);
            var target = Find(path[0]);
            var method = target == null ? null : target.GetType().GetMethod(path.Length > 1 ? path[1] : "",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (target == null) return;
            if (method == null) Console.WriteLine("unknown method: " + arg);
            else method.Invoke(target, null);
        }
        else if (w[0] == "key") { EngineHost.Press(arg); EngineHost.Frame(); }
        else if (physics >= 0 && physics % 2 == 0 && w.Length == 3)
        {
            var target = Find(arg);
            if (target == null) return;
            if (!Tags.Contains(w[2])) { Console.WriteLine("unknown tag: " + w[2]); return; }
            // Reuses the first active object with that tag or makes one, which then stays for
            // later commands. "enter wheatcutter weat" sends OnTriggerEnter with its collider, and
            // wheatcutter.count goes from 0 to 1.
            var other = GameObject.FindWithTag(w[2]) ?? new GameObject(w[2]) { tag = w[2] };
            var collider = other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>();
            target.gameObject.SendMessage(Physics[physics + 1], w[0] == "hit" ? new Collision(other) : (object)collider);
        }
        else if (w[0] == "wait") EngineHost.Run(float.Parse(arg, CultureInfo.InvariantCulture));
        else if (w[0] == "get" || (w[0] == "set" && w.Length == 3))
        {
            var path = arg.Split('.');
            // The first step is a Statics type, read through static members, or a component found
            // by Find. In "get GamePoint.Rigidbody.velocity", GamePoint has no member named
            // Rigidbody, so Member returns the Rigidbody on its GameObject and velocity is read
            // there. A null midway returns silently.
            object owner = Statics.FirstOrDefault(t => t.Name == path[0]) ?? (object)Find(path[0]);
            for (int i = 1; owner != null && i < path.Length - 1; i++) owner = Member(owner, path[i], null, false);
            if (owner == null) return;
            if (path.Length < 2) Console.WriteLine(arg + " = " + Show(owner));
            else if (w[0] == "get") Console.WriteLine(arg + " = " + Show(Member(owner, path[^1], null, false)));
            else Member(owner, path[^1], w[2], true);
        }
        else if (w[0] == "pref") Console.WriteLine(arg + ": int " + PlayerPrefs.GetInt(arg) + ", string \"" + PlayerPrefs.GetString(arg) + "\"");
        else if (w[0] == "scene") Scene();
        else Console.WriteLine("unknown command: " + string.Join(" ", w));
    }

    // Type or Type#n: the n-th component of that type in the loaded scene.
    static Component Find(string spec)
    {
        var parts = spec.Split('#');
        // A missing or non-numeric suffix means the first; "Text#2" takes the second Text in
        // object creation order. A suffix of 0 or less also gives the first, as Skip ignores a
        // negative count.
        int n = parts.Length > 1 && int.TryParse(parts[1], out var k) ? k : 1;
        var found = EngineHost.Objects.SelectMany(g => g.GetComponents<Component>())
            .Where(c => c.GetType().Name == parts[0]).Skip(n - 1).FirstOrDefault();
        if (found == null) Console.WriteLine("unknown type: " + spec);
        return found;
    }

    // A public field or property; on a component, a step that is no member names another
    // component on the same GameObject.
    static object Member(object owner, string name, string value, bool set)
    {
        var flags = BindingFlags.Public | (owner is Type ? BindingFlags.Static : BindingFlags.Instance);
        var type = owner as Type ?? owner.GetType();
        if (owner is Type) owner = null;
        var field = type.GetField(name, flags);
        var property = type.GetProperty(name, flags);
        if (field == null && property == null)
        {
            // Only a read falls back to a sibling component. A set, or a name matching nothing,
            // throws for Run to print.
            var other = (owner as Component)?.gameObject.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == name);
            if (other == null || set) throw new MissingMemberException("unknown member: " + name);
            return other;
        }
        type = field?.FieldType ?? property.PropertyType;
        if (!set) return field != null ? field.GetValue(owner) : property.GetValue(owner);
        object v = value;
        if (type == typeof(Vector3))
        {
            // A Vector3 is written as "x,y,z", for example "1.5,0,-2". Other non-string types go
            // through Convert.ChangeType, so a bool takes "true".
            var xyz = value.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            v = new Vector3(xyz[0], xyz[1], xyz[2]);
        }
        else if (type != typeof(string)) v = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        if (field != null) field.SetValue(owner, v);
        else property.SetValue(owner, v);
        return v;
    }

    static string Show(object value)
    {
        if (value is GameObject g) return g.name + (g.activeSelf ? " (active)" : " (inactive)");
        // The count includes destroyed and inactive entries, but only live, active ones are named.
        if (value is GameObject[] all)
            return all.Length + " objects, active: " + string.Join(", ", all.Where(o => o && o.activeSelf).Select(o => o.name));
        return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    static void Scene()
    {
        var scene = SceneManager.GetActiveScene();
        Console.WriteLine("scene " + scene.buildIndex + " " + scene.name);
        // Lists only active objects, in creation order, skipping each object's Transform.
        foreach (var g in EngineHost.Objects.Where(g => g.activeSelf))
            Console.WriteLine("  " + g.name + (g.tag == "Untagged" ? "" : " [" + g.tag + "]") + ":" +
                string.Join(",", g.GetComponents<Component>().Where(c => !(c is Transform)).Select(c => " " + Describe(c))));
    }

    static string Describe(Component c)
    {
        string text = c.GetType().Name + (c is Behaviour b ? (b.enabled ? " on" : " off") : "");
        string value = c switch
        {
            Text t => "\"" + t.text + "\"",
            TextMesh m => "\"" + m.text + "\"",
            Slider s => Show(s.value),
            Scrollbar s => Show(s.value),
            Image i => i.sprite == null ? "no sprite" : i.sprite.name,
            Button u => u.interactable ? "interactable" : "not interactable",
            Light l => "intensity " + Show(l.intensity),
            ParticleSystem p => p.enableEmission ? "emitting" : "not emitting",
            Animator a => a.ToString().Substring(8),
            _ => null
        };
        return value == null ? text : text + " " + value;
    }
}
