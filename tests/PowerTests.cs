/*
 * Checks the characters' timed powers, triggered for Player1 by M and for Player2 by Q, with N and
 * E as further keys in the tree and squirrel rounds. Those rounds build their own bodies with
 * Scenes.Body and add the movement and power components. Each body goes twice into a spawn point's
 * charPrefabs, so either pick spawns it. Durations are counted in frames at 60 per second, with
 * one assert just before a limit and one just after it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PowerTests : GameTest
{
    [Fact]
    public void PigAngerAndRageAreFasterAndHigherUntilSevenSeconds()
    {
        PlayRound("Pig1", "Pig2");
        GameObject p1 = Player("Player1");
        GameObject p2 = Player("Player2");
        // A single frame with M and Q sets off both pigs. Player1's speed goes 9 → 12 and its jump
        // force 14 → 18, with its Ang flag on. Player2's speed goes 7 → 10 and its jum 18 → 24.
        Engine.Frame(KeyCode.M, KeyCode.Q);
        Assert.Equal(12, PlayerMove.speed);
        Assert.Equal(18f, p1.GetComponent<PlayerMove>().jumpForce);
        Assert.True(p1.GetComponent<Animator>().GetBool("Ang"));
        Assert.Equal(10, PlayerMove2.speed);
        Assert.Equal(24, p2.GetComponent<PlayerMove2>().jum);

        // After 401 frames (about 6.7 s) the boosts still hold. Twenty-five more make 426 frames,
        // just past 7 s = 420, and every value is back to its base.
        Frames(400);
        Assert.True(p1.GetComponent<Animator>().GetBool("Ang"));
        Assert.Equal(10, PlayerMove2.speed);
        Frames(25);
        Assert.False(p1.GetComponent<Animator>().GetBool("Ang"));
        Assert.Equal(7, PlayerMove2.speed);
        Assert.Equal(18, p2.GetComponent<PlayerMove2>().jum);
        Assert.Equal(9, PlayerMove.speed);
        Assert.Equal(14f, p1.GetComponent<PlayerMove>().jumpForce);
    }

    [Fact]
    public void RabbitsBounceForThreeSeconds()
    {
        PlayRound("Rab1", "Rab2");
        // The materials are fetched before the power fires, and the asserts read bounciness on
        // these same objects.
        PhysicsMaterial2D material1 = Player("Player1").GetComponent<CapsuleCollider2D>().sharedMaterial;
        PhysicsMaterial2D material2 = Player("Player2").GetComponent<CapsuleCollider2D>().sharedMaterial;
        Engine.Frame(KeyCode.M, KeyCode.Q);
        Assert.Equal(1f, material1.bounciness);
        Assert.Equal(1f, material2.bounciness);

        // At 172 frames (about 2.87 s) both still bounce. At 187 frames, past 3 s = 180, both are
        // back to 0.
        Frames(170);
        Assert.Equal(1f, material1.bounciness);
        Frames(15);
        Assert.Equal(0f, material1.bounciness);
        Assert.Equal(0f, material2.bounciness);
    }

    [Fact]
    public void TreeShotsSlowTheOtherPlayerForTwoSeconds()
    {
        // The round uses Play rather than PlayRound, so the tree bodies can go into the spawn
        // points before the 182-frame countdown spawns them.
        Play("Rab1", "Rab2");
        GameObject tree1 = Scenes.Body("Tree1", "Player1", Scenes.Player1Layer);
        tree1.AddComponent<PlayerMove>().jumpForce = 10f;
        Tree tree = tree1.AddComponent<Tree>();
        tree.pos = tree1.transform;
        tree.cooltime = 0.5f;
        // Each tree's bullet is aimed at the other player's layer.
        tree.Bullet = Shot<Bullet>("Bullet", Scenes.Player2Layer);
        GameObject tree2 = Scenes.Body("Tree2", "Player2", Scenes.Player2Layer);
        tree2.AddComponent<PlayerMove2>();
        Tree2 treeTwo = tree2.AddComponent<Tree2>();
        treeTwo.pos = tree2.transform;
        treeTwo.cooltime = 0.5f;
        treeTwo.Bullet = Shot<Bullet2>("Bullet2", Scenes.Player1Layer);
        GameObject.Find("Spawn1").GetComponent<respown>().charPrefabs = new[] { tree1, tree1 };
        GameObject.Find("Spawn2").GetComponent<respown2>().charPrefabs = new[] { tree2, tree2 };
        Frames(182);

        // One frame turns them toward each other: right for Player1, A for Player2.
        Engine.Frame(KeyCode.RightArrow, KeyCode.A);
        // M and Q alone spawn no bullet here. Only after a frame with N and E does the next M and
        // Q put a Bullet and a Bullet2 clone in the scene.
        Engine.Frame(KeyCode.M, KeyCode.Q);
        Assert.Null(GameObject.Find("Bullet(Clone)"));
        Engine.Frame(KeyCode.N, KeyCode.E);
        Engine.Frame(KeyCode.M, KeyCode.Q);
        Assert.NotNull(GameObject.Find("Bullet(Clone)"));
        Assert.NotNull(GameObject.Find("Bullet2(Clone)"));

        // Within a second both shots have hit and are gone. Player2's speed has dropped 7 → 1 and
        // Player1's 9 → 3. After 125 more frames, over two seconds from the hit, both speeds are
        // restored.
        Frames(60);
        Assert.Null(GameObject.Find("Bullet(Clone)"));
        Assert.Null(GameObject.Find("Bullet2(Clone)"));
        Assert.Equal(1, PlayerMove2.speed);
        Assert.Equal(3, PlayerMove.speed);
        Frames(125);
        Assert.Equal(7, PlayerMove2.speed);
        Assert.Equal(9, PlayerMove.speed);
    }

    /// <summary>
    /// Builds an inactive bullet prefab. dynamic sets speed, distance and isLayer by name on both
    /// Bullet and Bullet2. The mask holds only the target layer's bit, so layer 9 gives 1 &lt;&lt;
    /// 9 = 512.
    /// </summary>
    static GameObject Shot<T>(string name, int target) where T : Component, new()
    {
        GameObject shot = new GameObject(name);
        shot.SetActive(false);
        dynamic bullet = shot.AddComponent<T>();
        bullet.speed = 10f;
        bullet.distance = 0.5f;
        bullet.isLayer = (LayerMask)(1 << target);
        return shot;
    }

    /// <summary>
    /// A round between the two squirrels, "Play1" and "Play2", past its countdown.
    /// </summary>
    static void SquirrelRound()
    {
        Play("Rab1", "Rab2");
        // Same layout as the tree round: squirrel1 with BehindGuard plays as Player1, and
        // squirrel2 with BackstepController as Player2.
        GameObject squirrel1 = Scenes.Body("Play1", "Player1", Scenes.Player1Layer);
        squirrel1.AddComponent<PlayerMove>().jumpForce = 10f;
        squirrel1.AddComponent<BehindGuard>();
        GameObject squirrel2 = Scenes.Body("Play2", "Player2", Scenes.Player2Layer);
        squirrel2.AddComponent<PlayerMove2>();
        squirrel2.AddComponent<BackstepController>();
        GameObject.Find("Spawn1").GetComponent<respown>().charPrefabs = new[] { squirrel1, squirrel1 };
        GameObject.Find("Spawn2").GetComponent<respown2>().charPrefabs = new[] { squirrel2, squirrel2 };
        Frames(182);
    }

    [Fact]
    public void SquirrelGuardKeepsOffAStompsDamage()
    {
        SquirrelRound();
        // The spawned copies carry the "(Clone)" suffix, so they are looked up by that name.
        GameObject p1 = GameObject.Find("Play1(Clone)");
        GameObject p2 = GameObject.Find("Play2(Clone)");

        // With M and Q pressed, a stomp each way leaves both players at 100 HP. After N and E, the
        // same stomps take 20 from each.
        Engine.Frame(KeyCode.M, KeyCode.Q);
        Drop(p2, p1);
        Drop(p1, p2);
        Assert.Equal(100, p1.GetComponent<PlayerMove>().HP);
        Assert.Equal(100, p2.GetComponent<PlayerMove2>().HP1);

        Engine.Frame(KeyCode.N, KeyCode.E);
        Drop(p2, p1);
        Drop(p1, p2);
        Assert.Equal(80, p1.GetComponent<PlayerMove>().HP);
        Assert.Equal(80, p2.GetComponent<PlayerMove2>().HP1);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void SquirrelsLastLifeSlowsThenGameOverAtNormalTime(bool player1Loses)
    {
        // With one life and 20 HP on each side, a single 20-point stomp ends the match. The two
        // data cases check that the ending is the same whichever player loses.
        PlayerMove.life = 1;
        PlayerMove2.life2 = 1;
        SquirrelRound();
        GameObject p1 = GameObject.Find("Play1(Clone)");
        GameObject p2 = GameObject.Find("Play2(Clone)");
        p1.GetComponent<PlayerMove>().HP = 20;
        p2.GetComponent<PlayerMove2>().HP1 = 20;
        if (player1Loses)
        {
            Drop(p2, p1);
        }
        else
        {
            Drop(p1, p2);
        }
        // The final blow slows time to 0.1 and the scene stays Play. 310 frames later GameOver is
        // loaded and time is back at 1.
        Assert.Equal(0.1f, Time.timeScale);
        Assert.Equal("Play", SceneManager.GetActiveScene().name);

        Frames(310);
        Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
        Assert.Equal(1f, Time.timeScale);
    }
}
