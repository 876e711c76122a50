using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty world with the scripts' statics as at start.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Reset();
        PlayerMove.life = 3;
        PlayerMove.cnt = 0;
        PlayerMove.speed = 9;
        PlayerMove2.life2 = 3;
        PlayerMove2.cnt = 0;
        PlayerMove2.speed = 7;
        DataManeger.instance = null;
        DataManeger2.instance = null;
        typeof(BackgroundMusic).GetField("num", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
    }

    /// <summary>
    /// Picks the two characters and clicks Start: the round is built and has not started yet.
    /// </summary>
    protected static void Play(string pick1, string pick2)
    {
        Scenes.Start();
        Scenes.Click(pick1);
        Scenes.Click(pick2);
        Scenes.Click("Start");
    }

    /// <summary>
    /// Plays the round past its 3-second countdown.
    /// </summary>
    protected static void PlayRound(string pick1 = "Rab1", string pick2 = "Rab2")
    {
        Play(pick1, pick2);
        Frames(182);
    }

    protected static void Frames(int count, params KeyCode[] held)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(held);
        }
    }

    protected static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static GameObject Player(string tag)
    {
        return GameObject.FindWithTag(tag);
    }

    protected static int Count(string name)
    {
        return Engine.Active().Count(o => o.name == name);
    }

    /// <summary>
    /// Once both have landed, puts one player 5 units above the other and lets it fall onto its head.
    /// </summary>
    protected static void Drop(GameObject top, GameObject bottom)
    {
        Frames(60);
        top.transform.position = bottom.transform.position + Vector3.up * 5f;
        top.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
        Frames(50);
    }
}
