/*
 * Drives the running game through the shared test harness and checks what the player, the sheep,
 * the restart bell, the stage flow and the menu items produce. Each test calls StartGame first,
 * then feeds input or frame counts to Play and reads the results back. Results come from the
 * printed screen lines, the sound log, the Total and Board texts and the sheep labels. Counts like
 * "Play("25")" are chosen so a fade or transition has finished before the next assertion.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayTests : GameTest
{
    /// <summary>
    /// Picks the player's status line out of the multi-line screen dump; First throws if no line
    /// starts with "Player ", which fails the test.
    /// </summary>
    private static string PlayerLine()
    {
        return Engine.Screen().Split('\n').First(line => line.StartsWith("Player "));
    }

    [Fact]
    public void KeysTurnAndWalkThePlayerAndOppositeKeysCancel()
    {
        StartGame();

        // From the start, 50 steps of D move the player along +x and turn it to face 90; state 1
        // is walking and state 0 is standing.
        Play("D 50");
        Assert.Equal("Player (1.96, 0.00, -5.96) facing 90 state 1", PlayerLine());
        Play("1");
        Assert.EndsWith("facing 90 state 0", PlayerLine());

        // W, D, S and A map to 0, 90, 180 and 270, and two adjacent keys average them, e.g. S with
        // A gives 225. Opposite keys cancel, so W S D leaves only D (90) and A D S leaves only S
        // (180).
        foreach ((string keys, string facing) in new[] { ("W", "0"), ("W D", "45"), ("S D", "135"), ("S", "180"), ("S A", "225"), ("A", "270"), ("W A", "315"), ("W S D", "90"), ("A D S", "180") })
        {
            Play(keys);
            Assert.EndsWith($"facing {facing} state 1", PlayerLine());
        }

        // With all four keys cancelling, the player stops (state 0) but keeps the last facing,
        // 180.
        Play("W S A D");
        Assert.EndsWith("facing 180 state 0", PlayerLine());
    }

    [Fact]
    public void SpaceStrikesTheBoxAheadAndLocksInput()
    {
        StartGame();
        Transform player = Find<PlayerMove>().transform;
        player.rotation = Quaternion.Euler(0, 180, 0);

        // State 2 is the strike, during which the position stays at (0, 0, -6).
        Play("Space");
        Assert.Matches(@"^\[sound\] Woosh0\d$", Sounds().Last());
        Assert.EndsWith("(0.00, 0.00, -6.00) facing 180 state 2", PlayerLine());
        // Holding W through the strike neither moves nor turns the player, which shows input is
        // locked until the strike ends.
        Play("W 20");
        Assert.EndsWith("(0.00, 0.00, -6.00) facing 180 state 2", PlayerLine());
        Play("W");
        Assert.EndsWith("facing 0 state 1", PlayerLine());
        // Only the ambient loop and the woosh were played, and Total is still 16 + 9 = 25, so this
        // swing hit no sheep.
        Assert.Equal(2, Sounds().Length);
        Assert.Equal("25", Text("Total"));

        // Moved beside the bell and facing it, the same Space key strikes the bell instead.
        player.rotation = Quaternion.Euler(0, 90, 0);
        player.position = new Vector3(2.4f, 0, -6);
        Play("Space");
        Assert.Equal("[sound] RestartBellHit", Sounds().Last());
    }

    [Fact]
    public void StrikesTakeTheSquareRootDownToTwo()
    {
        StartGame();
        Sheep sheep = Flock()[0];

        // A strike replaces the value with its square root but never goes below 2: 16 becomes 4, 4
        // becomes 2, and 2 stays 2.
        foreach (string expected in new[] { "4", "2", "2" })
        {
            Strike(sheep);
            Assert.Equal(expected, sheep._textValue.text);
            Assert.Equal(SheepState.Hit, sheep.state);
        }

        // Every strike still counts as a hit, even the one that left 2 unchanged, so there are
        // three hurt sounds and three star effects under the sheep.
        Assert.Equal(3, Sounds().Count(sound => sound.StartsWith("[sound] SheepHurt0")));
        Assert.Equal(3, Object.FindObjectsOfType<Transform>().Count(star => star.name == "Stars(Clone)" && star.parent.parent == sheep.transform));
        // Total is 2 + 9 = 11.
        Assert.Equal("11", Text("Total"));
    }

    [Fact]
    public void MatchingTheTargetCheersAndSpawnsTheNextStage()
    {
        StartGame();

        // The target on the board is 7. Striking 16 to 4 gives a total of 4 + 9 = 13, which does
        // not match yet.
        Strike(Flock()[0]);
        Assert.Equal("13", Text("Total"));
        Assert.Equal(0, Count("Hearts(Clone)"));
        // Striking 9 to 3 gives 4 + 3 = 7, which matches the board; each of the two sheep shows
        // hearts, and the bell stays idle (0).
        Strike(Flock()[1]);
        Assert.Equal("7", Text("Total"));
        Assert.Equal(2, Count("Hearts(Clone)"));
        Assert.Equal(0, State(Find<RestartBell>()));

        // After 99 steps the old stage is still shown; one more step brings the next stage, with
        // target 9 and labels 81, 16 and 4 (total 101).
        Play("99");
        Assert.Equal("7", Text("Board"));
        Play("1");
        Assert.Equal("9", Text("Board"));
        Assert.Equal("101", Text("Total"));
        Assert.Equal(new[] { "81", "16", "4" }, Labels());
    }

    [Fact]
    public void FallingBelowTheTargetRingsTheBell()
    {
        StartGame();

        // Two strikes take 16 to 2, so the total is 11. The third strike takes 9 to 3, so the
        // total is 2 + 3 = 5, which is below the target 7 and sets the bell ringing.
        Strike(Flock()[0]);
        Strike(Flock()[0]);
        Assert.Equal(0, State(Find<RestartBell>()));
        Strike(Flock()[1]);

        Assert.Equal("5", Text("Total"));
        Assert.Equal((int)RestartBellState.Ringing, State(Find<RestartBell>()));
    }

    [Fact]
    public void TheBellRestartsTheStage()
    {
        StartGame();
        Strike(Flock()[0]);
        Sheep struck = Flock()[0];

        // Striking the bell destroys the current sheep (Unity's bool check on the destroyed sheep
        // is false) and restores the stage's starting values, 16 and 9.
        Strike(Find<RestartBell>());

        Assert.Equal("[sound] RestartBellHit", Sounds().Last());
        Assert.Equal((int)RestartBellState.Strike, State(Find<RestartBell>()));
        Assert.False(struck);
        Assert.Equal(new[] { "16", "9" }, Labels());
        Assert.Equal("25", Text("Total"));
        // The bell stays in its strike state for 24 more steps and returns to Idle on the 25th.
        Play("24");
        Assert.Equal((int)RestartBellState.Strike, State(Find<RestartBell>()));
        Play("1");
        Assert.Equal((int)RestartBellState.Idle, State(Find<RestartBell>()));
    }

    [Fact]
    public void ClearingTheLastStageShowsTheClearScreenThenTheTitle()
    {
        StartGame();
        Strike(Flock()[0]);
        Strike(Flock()[1]);
        Play("100");
        // The second stage is 81, 16 and 4 with target 9: 81 becomes 9, then 9 becomes 3, 16
        // becomes 4 and 4 becomes 2, giving 3 + 4 + 2 = 9.
        Strike(Flock()[0]);
        Strike(Flock()[0]);
        Strike(Flock()[1]);
        Strike(Flock()[2]);
        Assert.Equal("9", Text("Total"));

        // Clearing the last stage fades out; the Main scene is unloaded 26 steps later, and the
        // clear screen then stays up for 99 steps or more before the title returns.
        Play("124");
        Assert.Equal("[ui] FadeScreen", Engine.Screen().Split('\n')[0]);
        Assert.NotNull(SceneManager.GetSceneByName("Main"));
        Play("26");
        Assert.Null(SceneManager.GetSceneByName("Main"));
        Assert.Equal("[ui] ClearGameScreen ClearGameNextButton", Engine.Screen());
        Play("99");
        Assert.Equal("[ui] ClearGameScreen ClearGameNextButton", Engine.Screen());
        Play("50");
        Assert.Equal("[ui] TitleCardScreen StartButton", Engine.Screen());

        // Starting again after a full clear begins at the first stage, not where play ended.
        Play("click StartButton");
        Play("27");
        Assert.Equal("7", Text("Board"));
        Assert.Equal(new[] { "16", "9" }, Labels());
    }

    [Fact]
    public void SheepWanderInsideTheirLimitsAndBleat()
    {
        StartGame();
        Transform sheep = Flock()[0].transform;
        Vector3 legStart = sheep.position;
        int walking = 0;
        int idle = 0;
        int legs = 0;

        // Counts walking and idle frames over 2500 steps. A leg starts when State turns 1 and ends
        // when it leaves 1.
        for (int frame = 0; frame < 2500; frame++)
        {
            Vector3 before = sheep.position;
            Play("1");
            Assert.InRange(sheep.position.x, -6, 6);
            Assert.InRange(sheep.position.z, -4, 4);
            if (State(sheep) == 1)
            {
                if (walking++ == 0)
                {
                    legStart = before;
                    // The idle gap before each leg except the first must last 100 to 300 frames.
                    Assert.True(legs == 0 || idle is >= 100 and <= 300, $"waited {idle} frames");
                }

                idle = 0;
            }
            else
            {
                if (walking > 0)
                {
                    legs++;
                    // Each finished leg covers 2 to 9 units, with a small tolerance on both ends.
                    Assert.InRange(Vector3.Distance(legStart, sheep.position), 1.99f, 9.01f);
                }

                walking = 0;
                idle++;
            }
        }

        Assert.InRange(legs, 5, 25);
        Assert.InRange(Sounds().Count(sound => sound.StartsWith("[sound] SheepIdle0")), 2, 6);
    }

    [Fact]
    public void MenuItemsOfTheGeneratorRespawnPinAdvanceAndClear()
    {
        StartGame();
        Sheep first = Flock()[0];

        // Reset destroys the current sheep and spawns the first stage again.
        Play("menu Reset");
        Assert.False(first);
        Assert.Equal(new[] { "16", "9" }, Labels());
        Play("menu TEST RANDOM POSITIONS");
        // The position test adds six unnamed markers as children of Gameplay.
        Assert.Equal(6, Object.FindObjectsOfType<Transform>().Count(pin => pin.name == "" && pin.parent?.name == "Gameplay"));
        Play("menu Generate");
        Assert.Equal("9", Text("Board"));
        // A second Generate advances past the last stage, so after 27 steps Main is unloaded just
        // as after a real clear.
        Play("menu Generate");
        Play("27");
        Assert.Null(SceneManager.GetSceneByName("Main"));
    }

    [Fact]
    public void MenuItemsOfTheScreenAndTheChannel()
    {
        StartGame();
        Play("25");
        // A bare "[ui]" line means no screen element is showing.
        Assert.StartsWith("[ui]\n", Engine.Screen());

        Play("menu Fade In");
        Play("25");
        Assert.StartsWith("[ui] FadeScreen\n", Engine.Screen());
        Play("menu Fade Out");
        Play("25");
        Assert.StartsWith("[ui]\n", Engine.Screen());

        // The callback shows the clear screen without any stage being played, and the title
        // follows 150 steps later.
        Play("menu CallbackClearGameScreen");
        Play("52");
        Assert.Equal("[ui] ClearGameScreen ClearGameNextButton", Engine.Screen());
        Play("150");
        Assert.Equal("[ui] TitleCardScreen StartButton", Engine.Screen());

        Play("click StartButton");
        Play("52");
        Play("menu Cleared Game");
        Play("52");
        Assert.Equal("[ui] ClearGameScreen ClearGameNextButton", Engine.Screen());
    }
}
