// The start: does Unity's part for the game's menu on the stand-in engine, then plays the buttons
// read from standard input, one a line: "<object> <message> [argument]" or "wait <seconds>".
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
    static void Main()
    {
        // The registry object is made first because the ViderLaScene message at the end of the
        // set-up is sent to it, with "MP" as its argument.
        GameObject scene = new GameObject("Gestion_Des_Elements_Dans_La_Scene");
        scene.AddComponent<s_Gestion_Des_Elements_Dans_La_Scene>();
        GameObject music = new GameObject("Music_Zen");
        music.AddComponent<AudioSource>();
        music.AddComponent<Manager_Audio>();
        GameObject loading = new GameObject("Loading");
        loading.AddComponent<move_Barre_des_MenuY>();
        Manage_Button menu = new GameObject("Menu").AddComponent<Manage_Button>();
        menu.obj_Facebook = new GameObject("Facebook");
        menu.obj_Facebook.AddComponent<Facebook>().obj_Manage_Button = menu.gameObject;
        menu.obj_G_Log = new GameObject("G_Log");
        menu.obj_Menu_Parametre = new GameObject("Menu_Parametre");
        menu.obj_Texte_Defilant = new GameObject("Texte_Defilant");
        scene.SendMessage("ViderLaScene", "MP");
        // About 0.3 s of 0.02 s frames run before the first listing, so the components have
        // started and the first screen request has been handled.
        Run(0.3f);
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A count of 3 keeps everything after the second word as one argument. For example,
            // "Menu Music_FadeIn 0.4" splits into "Menu", "Music_FadeIn" and "0.4". A line of
            // spaces gives no words and is skipped without being echoed.
            string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line);
            if (words[0] == "wait") Run(float.Parse(words[1], CultureInfo.InvariantCulture));
            else
            {
                GameObject target = GameObject.Find(words[0]);
                if (target == null) Console.WriteLine("no object " + words[0]);
                else if (words.Length == 1) Console.WriteLine("no message for " + words[0]);
                else if (words.Length == 2) target.SendMessage(words[1]);
                else target.SendMessage(words[1], Argument(words[2]));
                // One 0.02 s frame follows every message, so any reaction in Update appears in the
                // listing that comes next. A wait line runs its own frames instead.
                Engine.Frame(0.02f);
            }
            Print();
        }
    }

    /// <summary>
    /// Argument tries int before float, so "3" arrives as the int 3, "0.4" as the float 0.4, and
    /// any other text as the string itself. The invariant culture accepts only a point as the
    /// decimal mark.
    /// </summary>
    static object Argument(string word)
    {
        if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
        if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
        return word;
    }

    static void Run(float seconds)
    {
        // The loop adds 0.02 to a float until it reaches seconds, which gives about seconds / 0.02
        // frames. Zero or a negative number runs none.
        for (float t = 0; t < seconds; t += 0.02f) Engine.Frame(0.02f);
    }

    static void Print()
    {
        // Every GameObject that FindObjectsOfType returns is listed by name, joined with commas.
        Console.WriteLine("scene: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Select(go => go.name)));
    }
}
