using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads the scene "Game", plays its first frame, then reads one typed
/// command a line until the input ends.
/// </summary>
public static class Program
{
    static readonly List<Touch> touches = new List<Touch>();

    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            Run(line);
    }

    public static void Start()
    {
        SceneManager.setUp = GameScene.SetUp;
        SceneManager.LoadScene("Game");
        Engine.Frame();
    }

    /// <summary>tap OBJECT METHOD, touch FINGER PHASE X Y, frames N or show.</summary>
    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var command = words.Length > 0 ? words[0] : "";
        if (command == "tap" && words.Length == 3)
        {
            var target = GameObject.Find(words[1]);
            if (target == null)
                Console.WriteLine("unknown object: " + words[1]);
            else
                target.SendMessage(words[2]);
        }
        else if (command == "touch" && words.Length == 5 && int.TryParse(words[1], out var finger)
            && Enum.TryParse<TouchPhase>(words[2], true, out var phase)
            && float.TryParse(words[3], out var x) && float.TryParse(words[4], out var y))
            touches.Add(new Touch { fingerId = finger, phase = phase, position = new Vector2(x, y) });
        else if (command == "frames" && words.Length == 2 && int.TryParse(words[1], out var n))
            for (var i = 0; i < n; i++)
            {
                Engine.Frame(touches.ToArray());
                touches.Clear();
            }
        else if (command == "show" && words.Length == 1)
            Show();
        else
            Console.WriteLine("unknown command: " + line);
    }

    /// <summary>The time scale, then each object active in the scene and what its visible parts show.</summary>
    static void Show()
    {
        Console.WriteLine("timeScale " + Time.timeScale);
        foreach (var t in UnityEngine.Object.FindObjectsOfType<Transform>())
        {
            var g = t.gameObject;
            var line = g.name + " [" + g.tag + "] " + t.position;
            if (g.GetComponent<Text>() is Text text)
                line += " text \"" + text.text.Replace(" \n", "\n").Replace('\n', ' ') + "\" colour " + text.color;
            if (g.GetComponent<Slider>() is Slider slider)
                line += " slider " + slider.value + " of " + slider.minValue + ".." + slider.maxValue;
            if (g.GetComponent<SpriteRenderer>() is SpriteRenderer sprite)
                line += " colour " + sprite.color;
            else if (g.GetComponent<Renderer>() is Renderer renderer)
                line += " offset " + renderer.material.mainTextureOffset;
            if (g.GetComponent<BoxCollider>() is BoxCollider box && !box.enabled)
                line += " no collider";
            if (g.GetComponent<Rigidbody>() is Rigidbody body)
                line += " velocity " + body.velocity;
            if (g.GetComponent<Animator>() is Animator animator)
                line += " indanger " + animator.GetBool("indanger") + " outdanger " + animator.GetBool("outdanger");
            if (g.GetComponent<AudioSource>() is AudioSource audio)
                line += " mute " + audio.mute;
            if (g.GetComponent<ParticleSystem>() is ParticleSystem particles)
                line += " particles " + particles.main.startColor;
            Console.WriteLine(line);
        }
    }
}
