/*
 * Plays whole rounds through the scene flow and checks spawning, the countdown, stomps, lives,
 * scene changes, the game-over screen, the camera and the scrolling background. Play clicks the
 * picks and Start, PlayRound also runs the 182-frame countdown, and Drop lands one player on the
 * other's head. The static lives and counters start from the values the base constructor sets,
 * unless a test overrides them first. The scene moves from Play to Play1 or Play2 as lives fall,
 * and to GameOver once a side has none left.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RoundTests : GameTest
{
    [Fact]
    public void RoundSpawnsThePickedCharactersAtTheirSpawnPoints()
    {
        Play("Rab1", "Pig2");
        // One frame after Start lets the spawn points create the picked prefabs. Only Player1's
        // rabbit and Player2's pig appear, at x = -4 and x = 4 on ground height -2.75.
        Engine.Frame();

        Assert.Equal(new Vector3(-4f, -2.75f, 0f), GameObject.Find("RabPl1(Clone)").transform.position);
        Assert.Equal(new Vector3(4f, -2.75f, 0f), GameObject.Find("PigPl2(Clone)").transform.position);
        Assert.Null(GameObject.Find("PigPl1(Clone)"));
    }

    [Fact]
    public void CountdownHoldsTheRoundForThreeSecondsThenHides()
    {
        Play("Rab1", "Rab2");
        Engine.Frame();
        // With time scale at 0 for 171 frames, held movement keys leave both players at their
        // spawns. By frame 182 (about 3 s) time runs at 1 and CountDown is gone.
        Frames(170, KeyCode.RightArrow, KeyCode.D);
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(GameObject.Find("CountDown"));
        Assert.Equal(-4f, Player("Player1").transform.position.x);
        Assert.Equal(4f, Player("Player2").transform.position.x);

        Frames(11);
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(GameObject.Find("CountDown"));
    }

    [Fact]
    public void StompTakesTwentyShakesTheCameraBlinksAndKnocksTheStomperAway()
    {
        PlayRound();
        GameObject p1 = Player("Player1");
        GameObject p2 = Player("Player2");
        Transform camera = GameObject.Find("Main Camera").transform;
        // Player1 is put 2 units above Player2, and frames run until Player2's HP changes, so the
        // checks fall on the frame of the stomp.
        p1.transform.position = new Vector3(4f, 2f, 0f);
        while (p2.GetComponent<PlayerMove2>().HP1 == 100)
        {
            Engine.Frame();
        }

        // One stomp costs 20: HP goes 100 → 80 and the bar reads 80/100 = 0.8, while Player1's bar
        // stays full. On that frame the camera is off its rest point (0, 0, -500), Player2 is
        // partly transparent and the stomper is more than 5 units from x = 4. After 130 frames the
        // camera and alpha are back.
        Assert.Equal(80, p2.GetComponent<PlayerMove2>().HP1);
        Assert.Equal(0.8f, Get<UnityEngine.UI.Slider>("P2HpBar").value, 3);
        Assert.Equal(1f, Get<UnityEngine.UI.Slider>("P1HpBar").value);
        Assert.NotEqual(new Vector3(0f, 0f, -500f), camera.position);
        Assert.True(p2.GetComponent<SpriteRenderer>().color.a < 1f);
        Assert.True(Mathf.Abs(p1.transform.position.x - 4f) > 5f);

        Frames(130);
        Assert.Equal(new Vector3(0f, 0f, -500f), camera.position);
        Assert.Equal(1f, p2.GetComponent<SpriteRenderer>().color.a);
    }

    [Fact]
    public void SideTouchDoesNoDamage()
    {
        PlayRound();
        // One second of walking right brings Player1 past x = 3, beside Player2 at x = 4. A side
        // touch costs neither player any HP.
        Frames(60, KeyCode.RightArrow);

        Assert.True(Player("Player1").transform.position.x > 3f);
        Assert.Equal(100, Player("Player1").GetComponent<PlayerMove>().HP);
        Assert.Equal(100, Player("Player2").GetComponent<PlayerMove2>().HP1);
    }

    [Fact]
    public void LosingAllHpTakesALifeRaisesKoAndLoadsTheNextRound()
    {
        PlayRound();
        GameObject ko = GameObject.Find("Canvas").GetComponent<KO>().ko;
        // At 20 HP one stomp empties Player2: life2 goes 3 → 2, KO shows, the scene becomes Play1,
        // and heart H1 hides while H2 and H4 stay shown.
        Player("Player2").GetComponent<PlayerMove2>().HP1 = 20;
        Drop(Player("Player1"), Player("Player2"));

        Assert.Equal(2, PlayerMove2.life2);
        Assert.True(ko.activeSelf);
        Assert.Equal("Play1", SceneManager.GetActiveScene().name);
        Life life = GameObject.Find("Canvas").GetComponent<Life>();
        Assert.False(life.H1.activeSelf);
        Assert.True(life.H2.activeSelf);
        Assert.True(life.H4.activeSelf);
    }

    [Fact]
    public void Player1LosingLivesGoesToTheRoundOfItsCountThenGameOverForPlayer2()
    {
        // With life 2 and cnt 1, Player1 has already lost once. Its next loss loads Play2 and
        // hides H4 and H5. Its last life then slows time to 0.1, and 300 frames later GameOver
        // shows only P2Win.
        PlayerMove.life = 2;
        PlayerMove.cnt = 1;
        PlayRound();
        Player("Player1").GetComponent<PlayerMove>().HP = 20;
        Drop(Player("Player2"), Player("Player1"));

        Assert.Equal("Play2", SceneManager.GetActiveScene().name);
        Life life = GameObject.Find("Canvas").GetComponent<Life>();
        Assert.False(life.H4.activeSelf);
        Assert.False(life.H5.activeSelf);
        Assert.True(life.H6.activeSelf);

        Frames(182);
        Player("Player1").GetComponent<PlayerMove>().HP = 20;
        Drop(Player("Player2"), Player("Player1"));
        Assert.Equal(0.1f, Time.timeScale);
        Frames(300);
        Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
        Assert.NotNull(GameObject.Find("P2Win"));
        Assert.Null(GameObject.Find("P1Win"));
    }

    [Fact]
    public void LastLifeSlowsThenGameOverShowsWinnerFiguresAndLaterConfetti()
    {
        // Player2's single life ends on one stomp. The scene stays Play while time runs at 0.1,
        // then GameOver brings time back to 1.
        PlayerMove2.life2 = 1;
        PlayRound("Pig1", "Rab2");
        Player("Player2").GetComponent<PlayerMove2>().HP1 = 20;
        Drop(Player("Player1"), Player("Player2"));
        Assert.Equal(0.1f, Time.timeScale);
        Assert.Equal("Play", SceneManager.GetActiveScene().name);

        Frames(300);
        Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
        Assert.Equal(1f, Time.timeScale);
        // The winner's figure stands at (-4, 0, 0) and the loser's figure also appears. Round
        // music is gone and there is no confetti yet. Another 720 frames (12 s) bring Confetti1 to
        // Confetti6 and remove the winner's figure.
        Assert.NotNull(GameObject.Find("P1Win"));
        Assert.Null(GameObject.Find("P2Win"));
        Assert.Equal(new Vector3(-4f, 0f, 0f), GameObject.Find("Pig1Figure(Clone)").transform.position);
        Assert.NotNull(GameObject.Find("Rab2Figure(Clone)"));
        Assert.Null(GameObject.Find("RoundMusic"));
        Assert.Null(GameObject.Find("Confetti1"));

        Frames(720);
        for (int i = 1; i <= 6; i++)
        {
            Assert.NotNull(GameObject.Find("Confetti" + i));
        }
        Assert.Null(GameObject.Find("Pig1Figure(Clone)"));
    }

    [Fact]
    public void CameraZoomsOutAndInWithThePlayersDistance()
    {
        PlayRound();
        Camera camera = Get<Camera>("Main Camera");
        Transform p2 = Player("Player2").transform;
        // With the players 8 apart at their spawns, the orthographic size starts under 8. Moving
        // Player2 to x = 6 widens it by exactly 0.02 in one frame. A jump to 14 takes it over 13
        // in one frame, and back at 4 it is under 8 again.
        float near = camera.orthographicSize;
        Assert.True(near < 8f);

        p2.position = new Vector3(6f, p2.position.y, 0f);
        Engine.Frame();
        Assert.Equal(near + 0.02f, camera.orthographicSize, 4);

        p2.position = new Vector3(14f, p2.position.y, 0f);
        Engine.Frame();
        Assert.True(camera.orthographicSize > 13f);

        p2.position = new Vector3(4f, p2.position.y, 0f);
        Engine.Frame();
        Assert.True(camera.orthographicSize < 8f);
    }

    [Fact]
    public void BackgroundScrolls()
    {
        PlayRound();
        Material material = Get<MeshRenderer>("Background").material;
        // The texture offset has to grow by 0.5 over 60 frames, which is 0.5 per second.
        float before = material.mainTextureOffset.x;
        Frames(60);

        Assert.Equal(before + 0.5f, material.mainTextureOffset.x, 3);
    }
}
