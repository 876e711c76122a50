/*
 * Reads standard input until it ends and turns each line into a click, a listing of the active
 * objects or a run of frames. Scenes.Start has to run first, so that the scene hook is in place
 * and "Select" is built before any input is handled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives the game from standard input, one frame a line: the names of the keys held in it, "xN" to
/// run the line N times, "click NAME" to click an object, "show" to print the scene.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Empty entries are dropped, so each word has a first character for word[0] below. A
            // blank line gives no words and runs one frame with no keys.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0] == "click")
            {
                Scenes.Click(words[1]);
            }
            else if (words.Length == 1 && words[0] == "show")
            {
                Show();
            }
            else
            {
                Frames(words);
            }
        }
    }

    static void Frames(string[] words)
    {
        int times = 1;
        List<KeyCode> keys = new List<KeyCode>();
        foreach (string word in words)
        {
            // A word like "x30" sets the repeat count, and the last such word wins; "x0" or a
            // negative count runs no frame.
            if (word[0] == 'x' && int.TryParse(word.Substring(1), out int n))
            {
                times = n;
            }
            else if (Enum.TryParse(word, out KeyCode key))
            {
                keys.Add(key);
            }
            else
            {
                // A bad word is only reported: the frames still run with the keys that parsed.
                Console.Error.WriteLine("unknown key " + word);
            }
        }
        for (int i = 0; i < times; i++)
        {
            Engine.Frame(keys.ToArray());
        }
    }

    static void Show()
    {
        Console.WriteLine("show " + SceneManager.GetActiveScene().name);
        foreach (GameObject go in Engine.Active())
        {
            string line = "  " + go.name + " " + go.transform.position;
            Slider slider = go.GetComponent<Slider>();
            Camera camera = go.GetComponent<Camera>();
            if (slider != null)
            {
                line += " value " + slider.value.ToString("0.##");
            }
            if (camera != null)
            {
                line += " size " + camera.orthographicSize.ToString("0.##");
            }
            Console.WriteLine(line);
        }
    }
}
