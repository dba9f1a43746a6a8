/*
 * Checks the title-to-game start path, the title music and the layout of the first stage as it
 * spawns. Flow tests count steps from Scenes.Load, while the stage test goes straight to the game
 * with StartGame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void StartButtonFadesToTheGameOnce()
    {
        Scenes.Load();
        Play("1");
        Assert.Equal("[ui] TitleCardScreen StartButton", Engine.Screen());

        Play("click StartButton");
        // Ten steps into the fade, FadeScreen is drawn at 0.40 opacity on top of the title.
        Play("10");
        Assert.Equal("[ui] TitleCardScreen StartButton FadeScreen@0.40", Engine.Screen());
        // A second click during the fade neither restarts it nor starts a second game; only one
        // SheepGenerator exists afterwards.
        Play("click StartButton");
        Play("15");
        Assert.Equal("[ui] FadeScreen", Engine.Screen());

        Play("1");
        // A fresh GameObject lands in the active scene, which shows that Main has become active.
        Assert.Equal("Main", new GameObject().scene.name);
        Play("25");
        Assert.StartsWith("[ui]\nPlayer", Engine.Screen());
        Assert.Single(Object.FindObjectsOfType<SheepGenerator>());
    }

    [Fact]
    public void AmbientMusicLoopsFromTheTitle()
    {
        Scenes.Load();
        Play("1");

        Assert.Equal(new[] { "[sound] AmbientMusic (loop)" }, Sounds());
    }

    [Fact]
    public void FirstStageSpawnsInThePenApartAndScaled()
    {
        StartGame();

        Sheep[] flock = Flock();
        // The first stage always holds 16 and 9, with target 7 and total 25.
        Assert.Equal(new[] { "16", "9" }, Labels());
        for (int i = 0; i < flock.Length; i++)
        {
            Vector3 position = flock[i].transform.position;
            Assert.InRange(position.x, -6, 6);
            Assert.InRange(position.z, -4, 4);
            Assert.Equal(1 + (flock[i].value - 2) / 98, flock[i].transform.localScale.x, 4);
            // Spacing is only checked against the first sheep, which is enough when there are two.
            Assert.True(i == 0 || Vector3.Distance(position, flock[0].transform.position) >= 3);
        }

        Assert.Equal("7", Text("Board"));
        Assert.Equal("25", Text("Total"));
    }
}
