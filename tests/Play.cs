using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Plays the host's part in the tests: frames, clicks, and what reached the art that is not here.
static class Play
{
    public static void Run(float seconds)
    {
        // Adding up 0.02f steps can land just under seconds, so the 0.001 slack keeps Run(0.2f) at
        // ten frames instead of eleven.
        for (float t = 0; t < seconds - 0.001f; t += 0.02f) Engine.Frame(0.02f);
    }

    public static void RunUntil(System.Func<bool> done, float maxSeconds = 30)
    {
        // The loop stops on the first frame where done is true. The assert after it turns a
        // timeout into a failure with the wait in the message.
        for (float t = 0; t < maxSeconds && !done(); t += 0.02f) Engine.Frame(0.02f);
        Xunit.Assert.True(done(), "still waiting after " + maxSeconds + " s");
    }

    // Gives each GameObject field still empty an object of the field's name, as the scene would.
    public static T Wire<T>(T component) where T : Component
    {
        foreach (FieldInfo f in component.GetType().GetFields())
            if (f.FieldType == typeof(GameObject) && f.GetValue(component) == null) f.SetValue(component, new GameObject(f.Name));
        return component;
    }

    // An event's results screen as its prefab holds it: the music behind, its two sounds, the record
    // animation and the hidden qualified and cup marks; the fields have the same names in each event.
    public static T Results<T>(string name) where T : MonoBehaviour, new()
    {
        new GameObject("Music_Zen").AddComponent<AudioSource>().clip = new AudioClip { length = 100 };
        GameObject.Find("Music_Zen").AddComponent<Manager_Audio>();
        T results = Wire(new GameObject(name).AddComponent<T>());
        results.gameObject.AddComponent<AudioSource>();
        foreach (string clip in new[] { "a_Victoire", "a_Defaite" })
            typeof(T).GetField(clip).SetValue(results, new AudioClip { name = clip, length = 1 });
        ((GameObject)typeof(T).GetField("obj_Record").GetValue(results)).AddComponent<Animation>();
        foreach (string mark in new[] { "obj_Qualifie", "obj_Coupe" })
            ((GameObject)typeof(T).GetField(mark).GetValue(results)).AddComponent<Renderer>().enabled = false;
        // Running 0.3 s lets the screen's Start and first frames finish before the caller asserts.
        Run(0.3f);
        return results;
    }

    public static void Click(float x, float y)
    {
        Input.mousePosition = new Vector3(x * 100, y * 100);
        // The press and the release each get their own frame, so both are seen.
        Input.SetMouseButton(0, true);
        Engine.Frame(0.02f);
        Input.SetMouseButton(0, false);
        Engine.Frame(0.02f);
    }

    // Presses, keeps the button down for the given time, then lets go.
    public static void Hold(float seconds)
    {
        Input.SetMouseButton(0, true);
        Run(seconds);
        Input.SetMouseButton(0, false);
        Engine.Frame(0.02f);
    }

    // The arguments of the display messages sent to an object that has no receiver for them.
    public static List<string> Sent(string objectName, string message)
    {
        string head = "SendMessage " + message + " has no receiver! (" + objectName;
        // The log lines read "(name, arg)" or "(name)". The argument is taken after ", " and
        // before ")", and a message with no argument gives "".
        return Engine.Logged.Where(l => l.StartsWith(head + ",") || l == head + ")")
            .Select(l => l.Length > head.Length + 1 ? l.Substring(head.Length + 2, l.Length - head.Length - 3) : "").ToList();
    }

    public static int Count(string name)
    {
        // Matching names exactly counts copies, so 2 means a screen was opened twice.
        return Object.FindObjectsOfType(typeof(GameObject)).Count(o => o.name == name);
    }
}
