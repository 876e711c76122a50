/*
 * Builds every scene in code as it loads: Start hooks Build to SceneManager.sceneLoaded, and Build
 * picks the select screen, the results screen or, for any other name, the round layout. Player and
 * end-figure prefabs are created inactive, so their scripts stay asleep until they are copied, and
 * private inspector fields are filled by reflection through Set. Click stands in for the mouse,
 * handling start buttons itself and passing every other object to the engine.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part: the scenes and prefabs that the scripts name, built in code with their fields
/// set as an inspector would. Art is left out; a SpriteRenderer with no sprite stands for it.
/// </summary>
public static class Scenes
{
    public const int Player1Layer = 8;
    public const int Player2Layer = 9;

    /// <summary>
    /// Builds each scene as it loads, then loads "Select".
    /// </summary>
    public static void Start()
    {
        // Hooked before the first load so that "Select" is built as well; the handler stays
        // subscribed for the whole run, so later loads pass through Build too.
        SceneManager.sceneLoaded += Build;
        SceneManager.LoadScene("Select");
        Engine.Frame();
    }

    static void Build(Scene scene, LoadSceneMode mode)
    {
        Console.WriteLine("scene " + scene.name);
        if (scene.name == "Select")
        {
            Select();
        }
        else if (scene.name == "GameOver")
        {
            GameOver();
        }
        else
        {
            Round(scene.name == "Play");
        }
    }

    /// <summary>
    /// Clicks the active object of that name, as the mouse or its button would, in one frame.
    /// </summary>
    public static void Click(string name)
    {
        // GameObject.Find skips inactive objects, so hidden ones such as the KO banner or the
        // confetti cannot be clicked.
        GameObject target = GameObject.Find(name);
        if (target == null)
        {
            Console.Error.WriteLine("no active object " + name);
            return;
        }
        SceneLoadBtn button = target.GetComponent<SceneLoadBtn>();
        if (button != null)
        {
            // Start buttons are clicked by calling StartClick with "Play" and then running one
            // frame by hand; anything else is left to Engine.Click.
            button.StartClick("Play");
            Engine.Frame();
        }
        else
        {
            Engine.Click(target);
        }
    }

    public static void Select()
    {
        new GameObject("DataManeger").AddComponent<DataManeger>();
        new GameObject("DataManeger2").AddComponent<DataManeger2>();
        new GameObject("Music").AddComponent<BackgroundMusic>();

        SelceChar rab1 = Sprite("Rab1", -6f, 0f).AddComponent<SelceChar>();
        SelceChar pig1 = Sprite("Pig1", -3f, 0f).AddComponent<SelceChar>();
        rab1.character = Character.RabPl;
        pig1.character = Character.PigPl;
        // Both pickers of a player share one array that holds them both, in the same order for
        // each player: Rab first, Pig second.
        rab1.Chars = pig1.Chars = new[] { rab1, pig1 };

        SelceChar2 rab2 = Sprite("Rab2", 3f, 0f).AddComponent<SelceChar2>();
        SelceChar2 pig2 = Sprite("Pig2", 6f, 0f).AddComponent<SelceChar2>();
        rab2.character = Character1.RabPl;
        pig2.character = Character1.PigPl;
        rab2.Chars1 = pig2.Chars1 = new[] { rab2, pig2 };

        Make("Start", 0f, -3f).AddComponent<SceneLoadBtn>();
    }

    /// <summary>
    /// "Play" to "Play4" share one layout; only "Play" has the round music.
    /// </summary>
    public static void Round(bool withMusic)
    {
        GameObject camera = Make("Main Camera", 0f, 0f);
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<CamaraM>().ShakPower = 0.3f;
        camera.AddComponent<ZoomInOut>();

        GameObject canvas = new GameObject("Canvas");
        // HP and Hp2 keep their bars in private fields, hence Set; the names "hpbar" and "hpbar1"
        // must match those fields exactly or Set throws.
        Set(canvas.AddComponent<HP>(), "hpbar", new GameObject("P1HpBar").AddComponent<Slider>());
        Set(canvas.AddComponent<Hp2>(), "hpbar1", new GameObject("P2HpBar").AddComponent<Slider>());
        Life life = canvas.AddComponent<Life>();
        life.H1 = new GameObject("H1");
        life.H2 = new GameObject("H2");
        life.H3 = new GameObject("H3");
        life.H4 = new GameObject("H4");
        life.H5 = new GameObject("H5");
        life.H6 = new GameObject("H6");
        canvas.AddComponent<KO>().ko = Inactive("KO");
        canvas.AddComponent<DelayedStart>().countDown = new GameObject("CountDown");

        GameObject background = new GameObject("Background");
        background.AddComponent<MeshRenderer>();
        background.AddComponent<Back>().speed = 0.5f;

        // The ground is 40 wide and 1 high at y -4.5, so its top is at y -4. It has no
        // Rigidbody2D, which is what lets bodies land on it in the physics step.
        GameObject ground = Make("Ground", 0f, -4.5f);
        ground.tag = "place";
        ground.AddComponent<Collider2D>().size = new Vector2(40f, 1f);

        // A body 2.5 high placed at the spawn's y of -2.75 has its bottom at -2.75 - 1.25 = -4,
        // the ground's top, so it starts out resting. Each spawner gets newly built Rab and Pig
        // prefabs, in that order.
        Make("Spawn1", -4f, -2.75f).AddComponent<respown>().charPrefabs = new[] { Player1(Character.RabPl), Player1(Character.PigPl) };
        Make("Spawn2", 4f, -2.75f).AddComponent<respown2>().charPrefabs = new[] { Player2(Character1.RabPl), Player2(Character1.PigPl) };

        if (withMusic)
        {
            new GameObject("RoundMusic").AddComponent<remove>();
        }
    }

    public static void GameOver()
    {
        // The confetti and both win banners start inactive, so they can be reached only through
        // ONOFF's fields, since GameObject.Find skips them.
        ONOFF result = new GameObject("Result").AddComponent<ONOFF>();
        result.Boom = Inactive("Confetti1");
        result.Boom1 = Inactive("Confetti2");
        result.Boom2 = Inactive("Confetti3");
        result.Boom3 = Inactive("Confetti4");
        result.Boom4 = Inactive("Confetti5");
        result.Boom5 = Inactive("Confetti6");
        result.P1Win = Inactive("P1Win");
        result.P2Win = Inactive("P2Win");

        // Each end spawner gets two inactive figures, Rab first and Pig second, matching the order
        // of the round spawners' prefabs.
        Make("Figure1", -4f, 0f).AddComponent<ENDC>().charPrefabs = new[] { Figure("Rab1Figure"), Figure("Pig1Figure") };
        Make("Figure2", 4f, 0f).AddComponent<ENDC2>().charPrefabs = new[] { Figure("Rab2Figure"), Figure("Pig2Figure") };
    }

    /// <summary>
    /// An inactive player body: Rigidbody2D, a collider 2.5 high with a material of its own,
    /// Animator and SpriteRenderer.
    /// </summary>
    public static GameObject Body(string name, string tag, int layer)
    {
        GameObject body = Inactive(name);
        body.tag = tag;
        body.layer = layer;
        body.AddComponent<Rigidbody2D>();
        CapsuleCollider2D collider = body.AddComponent<CapsuleCollider2D>();
        collider.size = new Vector2(1.5f, 2.5f);
        collider.sharedMaterial = new PhysicsMaterial2D();
        body.AddComponent<Animator>();
        body.AddComponent<SpriteRenderer>();
        return body;
    }

    public static GameObject Player1(Character character)
    {
        // The name is the enum value plus the player number, so Character.RabPl gives "RabPl1".
        // The tag and the layer tell the two sides apart.
        GameObject prefab = Body(character + "1", "Player1", Player1Layer);
        prefab.AddComponent<PlayerMove>().jumpForce = 10f;
        if (character == Character.RabPl)
        {
            prefab.AddComponent<BouncePlayer>();
        }
        else
        {
            prefab.AddComponent<Pig>();
        }
        return prefab;
    }

    public static GameObject Player2(Character1 character)
    {
        GameObject prefab = Body(character + "2", "Player2", Player2Layer);
        prefab.AddComponent<PlayerMove2>();
        if (character == Character1.RabPl)
        {
            prefab.AddComponent<Rab2>();
        }
        else
        {
            prefab.AddComponent<Pig2>();
        }
        return prefab;
    }

    static GameObject Figure(string name)
    {
        GameObject figure = Inactive(name);
        figure.AddComponent<SpriteRenderer>();
        figure.AddComponent<Animator>();
        return figure;
    }

    static GameObject Make(string name, float x, float y)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0f);
        return go;
    }

    static GameObject Sprite(string name, float x, float y)
    {
        GameObject go = Make(name, x, y);
        go.AddComponent<SpriteRenderer>();
        return go;
    }

    static GameObject Inactive(string name)
    {
        // Deactivated right after creation and before any AddComponent, so components added later
        // do not run Awake; adding them first would wake them.
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Sets a private [SerializeField] field, as the inspector does.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        // Only fields declared on the target's own type are found; a private field of a base class
        // is not. A wrong name makes GetField return null, and SetValue then throws
        // NullReferenceException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
