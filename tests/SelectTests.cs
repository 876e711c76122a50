/*
 * Drives the select scene by clicks. Clicking a player's character lights it and darkens the other
 * one. Start carries the last picks into the Play scene through the kept DataManeger objects, and
 * the menu music survives reloads as a single copy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SelectTests : GameTest
{
    [Fact]
    public void Player1PickIsLitTheOtherDarkAndKeptIntoTheRound()
    {
        Scenes.Start();
        Scenes.Click("Rab1");
        Scenes.Click("Pig1");

        // The last click wins: Pig1 is lit with red at 1 and Rab1 is pushed below 0. After Start,
        // the kept DataManeger holds PigPl.
        Assert.Equal(1f, Get<SpriteRenderer>("Pig1").color.r);
        Assert.True(Get<SpriteRenderer>("Rab1").color.r < 0f);
        Scenes.Click("Start");
        Assert.Equal(Character.PigPl, GameObject.Find("DataManeger").GetComponent<DataManeger>().currentCharacter);
    }

    [Fact]
    public void Player2PickIsLitTheOtherDarkAndKeptIntoTheRound()
    {
        Scenes.Start();
        Scenes.Click("Pig2");
        Scenes.Click("Rab2");

        Assert.Equal(1f, Get<SpriteRenderer>("Rab2").color.r);
        Assert.True(Get<SpriteRenderer>("Pig2").color.r < 0f);
        Scenes.Click("Start");
        Assert.Equal(Character1.RabPl, GameObject.Find("DataManeger2").GetComponent<DataManeger2>().currentCharacter);
    }

    [Fact]
    public void StartButtonLoadsTheFirstRound()
    {
        // Start works with no pick made. It loads Play, which removes the select scene's objects
        // and builds the round's Canvas.
        Scenes.Start();
        Scenes.Click("Start");

        Assert.Equal("Play", SceneManager.GetActiveScene().name);
        Assert.Null(GameObject.Find("Rab1"));
        Assert.NotNull(GameObject.Find("Canvas"));
    }

    [Fact]
    public void MenuMusicKeepsOneCopyAcrossLoadsUntilPlay()
    {
        Scenes.Start();
        Engine.Frame();
        // Each reload of Select must leave exactly one Music object, not one per load. Entering
        // Play removes it, and returning to Select brings one back.
        for (int load = 0; load < 2; load++)
        {
            SceneManager.LoadScene("Select");
            Frames(3);
            Assert.Equal(1, Count("Music"));
        }

        Scenes.Click("Start");
        Engine.Frame();
        Assert.Equal(0, Count("Music"));
        SceneManager.LoadScene("Select");
        Frames(3);
        Assert.Equal(1, Count("Music"));
    }
}
