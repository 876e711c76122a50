/*
 * Checks how the round's players, a hand-built walker and a Dapo object move, by stepping frames
 * with keys held and asserting positions, velocities, jump counts and animator flags. At 60 frames
 * per second a unit moves speed/60 each frame: 0.15 at speed 9, 7/60 at speed 7, 0.05 at walk
 * speed 3.
 */
using UnityEngine;
using Xunit;

public class MoveTests : GameTest
{
    [Fact]
    public void Player1WalksAndJumpsTwiceUntilItLands()
    {
        PlayRound();
        GameObject p1 = Player("Player1");
        PlayerMove move = p1.GetComponent<PlayerMove>();
        Rigidbody2D body = p1.GetComponent<Rigidbody2D>();
        Frames(10, KeyCode.RightArrow);
        // Ten right frames are expected to cover nine steps of 0.15, so x = -4 + 1.35 = -2.65.
        Assert.Equal(-4f + 9 * 0.15f, p1.transform.position.x, 3);
        Frames(10, KeyCode.LeftArrow);
        // The expected 0.15 fits one more step right followed by nine steps left: 1.35 + 0.15 -
        // 1.35.
        Assert.Equal(-4f + 0.15f, p1.transform.position.x, 3);

        // Two presses, each followed by a frame with the key up, use both jumps and bring jumpnum
        // to 0. A third press must then add no upward push, so gravity keeps lowering the vertical
        // speed.
        Engine.Frame(KeyCode.UpArrow);
        Engine.Frame();
        Engine.Frame(KeyCode.UpArrow);
        Engine.Frame();
        Assert.Equal(0, move.jumpnum);
        float rising = body.velocity.y;
        Engine.Frame(KeyCode.UpArrow);
        Assert.True(body.velocity.y < rising);

        // After 240 frames (4 s) it has landed, jumpnum is back to 2 and it sits at ground height
        // -2.75.
        Frames(240);
        Assert.Equal(2, move.jumpnum);
        Assert.Equal(-2.75f, p1.transform.position.y, 3);
    }

    [Fact]
    public void Player2WalksWithADAndJumpsWithW()
    {
        PlayRound();
        GameObject p2 = Player("Player2");
        // The first frame after a turn still moves the old way.
        Frames(12, KeyCode.A);
        Assert.Equal(4f - 10 * 7f / 60f, p2.transform.position.x, 3);
        // The first D frame still moves left, making 11 steps. Five right steps then leave it 6 ×
        // 7/60 = 0.7 left of its spawn.
        Frames(6, KeyCode.D);
        Assert.Equal(4f - 6 * 7f / 60f, p2.transform.position.x, 3);

        Engine.Frame(KeyCode.W);
        Assert.Equal(18f, p2.GetComponent<Rigidbody2D>().velocity.y);
        Assert.Equal(1, p2.GetComponent<PlayerMove2>().jumpnum);
        Frames(300);
        Assert.Equal(2, p2.GetComponent<PlayerMove2>().jumpnum);
    }

    [Fact]
    public void PlayerControllerWalksByTheHorizontalAxisWithItsRunAnimation()
    {
        GameObject walker = new GameObject("Walker");
        Animator animator = walker.AddComponent<Animator>();
        // The walker is built outside any round, so there is no countdown and it starts at x = 0.
        // Sixty right frames at 0.05 each reach x = 3.
        walker.AddComponent<PlayerController>().walk_speed = 3f;
        Frames(60, KeyCode.RightArrow);
        Assert.Equal(3f, walker.transform.position.x, 3);
        Assert.True(animator.GetBool("run"));

        // The expected 0.05 is one 0.05 step right of the start. The frame with no key that
        // follows must clear the run flag.
        Frames(61, KeyCode.A);
        Assert.Equal(0.05f, walker.transform.position.x, 3);
        Engine.Frame();
        Assert.False(animator.GetBool("run"));
    }

    [Fact]
    public void DapoSlidesInThenTilts()
    {
        GameObject dapo = new GameObject("Dapo");
        // Dapo starts at x = -6. After 100 frames it should be at -5 with no tilt, and within 60
        // more frames past -4.5 with a positive z rotation.
        dapo.transform.position = new Vector3(-6f, -3f, 0f);
        dapo.AddComponent<Dapo>();
        Frames(100);
        Assert.Equal(-5f, dapo.transform.position.x, 3);
        Assert.Equal(0f, dapo.transform.rotation.z);

        Frames(60);
        Assert.True(dapo.transform.position.x >= -4.5f);
        Assert.True(dapo.transform.rotation.z > 0f);
    }
}
