/*
 * Plays the example's scenes through Program.Command, the parser the console player uses, then
 * checks the build index, Score.score, Score.win and which named objects are active. The
 * constructor registers the scenes and resets the run's statics before each test. Play feeds
 * commands in order and drops the line each one returns. Every test loads a scene before it plays,
 * and Player.Load clears the previous scene's objects, coroutines, contacts and time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each job played through the example's scenes and commands. The score, the win and the loaded
/// scene are static, so these run one at a time, in this one class.
/// </summary>
public class Jobs
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every test.
    /// </summary>
    public Jobs()
    {
        // Register assigns by build index, so each call replaces the same entries instead of
        // adding more.
        Scenes.Register();
        Score.score = 0;
        SceneSwitch.lastScene = SceneSwitch.sceneBeforeLast = 0;
    }

    /// <summary>
    /// A line Command can't read changes nothing and only returns a message, which is dropped here,
    /// so a mistyped command shows up only as a later failed assertion.
    /// </summary>
    private static void Play(params string[] commands)
    {
        foreach (string command in commands)
            Program.Command(command);
    }

    /// <summary>
    /// Searches inactive objects too; First throws when no object has the name, which fails the
    /// test.
    /// </summary>
    private static GameObject Find(string name) => Player.Objects.First(o => o.name == name);
    /// <summary>
    /// An object under an inactive parent counts as hidden, since this checks activeInHierarchy.
    /// </summary>
    private static bool Shown(string name) => Player.Objects.Any(o => o.name == name && o.activeInHierarchy);

    [Fact]
    public void PlayStartsARunWithAClearedScore()
    {
        // Starting from 5, the check for 0 shows that clicking Play cleared the score.
        Score.score = 5;
        Play("scene 0", "click Play");
        Assert.InRange(Player.buildIndex, 2, 6);
        Assert.Equal(0, Score.score);
    }

    [Fact]
    public void MenuPanelsShowOnTheFirstClickAndHideOnTheSecond()
    {
        // Script sets infoObj, select and credit inactive, so each panel starts hidden.
        Play("scene 0");
        foreach (var (button, panel) in new[] { ("info", "infoObj"), ("LevelSelect", "select"), ("cred", "credit") })
        {
            Assert.False(Shown(panel));
            Play("click " + button);
            Assert.True(Shown(panel));
            Play("click " + button);
            Assert.False(Shown(panel));
        }
    }

    [Fact]
    public void QuitStopsThePlayer()
    {
        // After click Quit, Player.quit is true and Main's loop tests it before reading again, so
        // "scene 2" is never played.
        Console.SetIn(new StringReader("click Quit\nscene 2\n"));
        Program.Main();
        Assert.True(Player.quit);
        Assert.Equal(0, Player.buildIndex);
    }

    [Fact]
    public void LevelSelectLoadsItsIndicesOnlyWhileShowing()
    {
        // The jumppit button sits under the hidden select panel, so Command reports it is not
        // showing and nothing loads.
        Play("scene 0", "click jumppit");
        Assert.Equal(0, Player.buildIndex);
        foreach (var (button, index) in new[] { ("jumppit", 2), ("typeto", 12), ("shootrobber", 14), ("menu", 0) })
        {
            Play("scene 0", "click LevelSelect", "click " + button);
            Assert.Equal(index, Player.buildIndex);
        }
    }

    [Fact]
    public void AWinScoresAndMovesToAScenePlayedNeitherNowNorTheTwoTimesBefore()
    {
        for (int i = 0; i < 20; i++)
        {
            Score.score = 3;
            SceneSwitch.lastScene = 8;
            SceneSwitch.sceneBeforeLast = 9;
            // wait 3.9 is Math.Round(3.9 / 0.02) = 195 frames and wait 0.2 adds 10, so the switch
            // must come between 3.9 and 4.1 seconds.
            Play("scene 5", "wait 3.9");
            Assert.Equal(5, Player.buildIndex);
            Play("wait 0.2");
            Assert.Equal(4, Score.score);
            Assert.InRange(Player.buildIndex, 2, 12);
            Assert.DoesNotContain(Player.buildIndex, new[] { 5, 8, 9 });
            // The new scene becomes lastScene, and the previous lastScene, 8, becomes
            // sceneBeforeLast.
            Assert.Equal((Player.buildIndex, 8), (SceneSwitch.lastScene, SceneSwitch.sceneBeforeLast));
        }
    }

    [Fact]
    public void ALossEndsTheRunInGameOver()
    {
        Score.score = 3;
        Play("scene 4", "wait 3.9");
        Assert.Equal(4, Player.buildIndex);
        Play("wait 0.2");
        Assert.Equal(13, Player.buildIndex);
        Assert.Equal(3, Score.score);
    }

    [Fact]
    public void TheScoreShows()
    {
        Score.score = 7;
        Play("scene 13", "wait 0.1");
        Assert.Equal("Score: 7", Find("score").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void EscapeGoesToTheMenuAndClearsTheScoreOnlyFromTheMenuAndGameOver()
    {
        // Each pair is a scene and the score expected after Escape.
        foreach (var (scene, score) in new[] { (7, 3), (0, 0), (13, 0) })
        {
            Score.score = 3;
            Play("scene " + scene, "press Escape");
            Assert.Equal(0, Player.buildIndex);
            Assert.Equal(score, Score.score);
        }
    }

    [Fact]
    public void InstructionsSwapForTheStopsAfterTwoSeconds()
    {
        // 95 frames, then 10 more: the swap must fall between 1.9 and 2.1 seconds.
        Play("scene 7", "wait 1.9");
        Assert.True(Shown("directions"));
        Assert.False(Shown("stop1") || Shown("stop2") || Shown("stop3"));
        Play("wait 0.2");
        Assert.False(Shown("directions"));
        Assert.True(Shown("stop1") && Shown("stop2") && Shown("stop3"));
    }

    [Fact]
    public void JumpPitJumpsOnceBeforeThePitAndWinsPastIt()
    {
        // One frame with Space down; the velocity is read right after it.
        Play("scene 2", "press Space");
        Rigidbody2D runner = Find("runner").GetComponent<Rigidbody2D>();
        Assert.Equal(20, runner.velocity.y);
        // After five frames, gravity alone has taken 9.81 × 0.02 per frame off the velocity; the
        // second press leaves it below 20, so it does not jump again.
        Play("wait 0.1", "press Space");
        Assert.True(runner.velocity.y < 20);
        Play("scene 2", "wait 0.1");
        Assert.False(Score.win);
        Play("wait 0.9", "press Space");
        Assert.True(Find("runner").GetComponent<Rigidbody2D>().velocity.y < 0);
        Play("wait 0.5");
        Assert.True(Score.win);
    }

    [Fact]
    public void SaveFishWinsByMovingUnderTheFish()
    {
        // Twenty frames with RightArrow held; it goes down only in the first.
        Play("scene 3", "hold RightArrow 0.4", "wait 1");
        Assert.True(Score.win);
        Assert.Equal(-30, Find("fish").GetComponent<Rigidbody2D>().velocity.x);
        Play("scene 3", "wait 3.9");
        Assert.False(Score.win);
    }

    [Fact]
    public void PetDogWinsAtTheGoalThatTheScoreSets()
    {
        // Each triple is a starting score, the number of left-then-right cycles, and whether that
        // wins; each press is one frame.
        foreach (var (score, cycles, win) in new[] { (0, 1, false), (0, 2, true), (5, 4, false), (5, 5, true), (12, 10, true) })
        {
            Score.score = score;
            Play("scene 4");
            for (int i = 0; i < cycles; i++)
                Play("press LeftArrow", "press RightArrow");
            Assert.Equal(win, Score.win);
            Assert.Equal(win, Shown("happydog"));
        }
    }

    [Fact]
    public void DontPetDogLosesOnAnyKey()
    {
        Play("scene 5", "wait 1");
        Assert.True(Score.win);
        Assert.False(Shown("angrydog"));
        Play("press T", "wait 1");
        Assert.False(Score.win);
        Assert.True(Shown("angrydog"));
    }

    [Fact]
    public void SniperHitsUnderTheCrosshairAndMissesBeforeIt()
    {
        Play("scene 6", "wait 0.8", "press Space", "wait 0.2");
        Assert.True(Score.win);
        Assert.True(Shown("deadbody"));
        Assert.True(Find("runner").GetComponent<Rigidbody2D>().velocity.x > 0);
        Play("scene 6", "wait 0.2", "press Space", "wait 2");
        Assert.False(Score.win);
        Assert.False(Shown("deadbody"));
        Assert.True(Find("runner").GetComponent<Rigidbody2D>().velocity.x < 0);
    }

    [Fact]
    public void TypeTwoWinsOnTWOInOrder()
    {
        Play("scene 7", "press O", "press W", "press T", "press O", "press O");
        Assert.False(Score.win);
        Play("press W", "press O");
        Assert.True(Score.win);
    }

    private static bool Cut(int scene, string wire)
    {
        // 2.1 seconds is past the two-second reveal; a cut counts only if it wins and the wire
        // buttons are hidden again.
        Play("scene " + scene, "wait 2.1", "click " + wire);
        return Score.win && !Shown("buttons");
    }

    [Fact]
    public void BombRedShowsTheWiresAfterTwoSecondsAndWinsOnRed()
    {
        Play("scene 8", "wait 1.9", "click red");
        Assert.False(Score.win);
        Assert.True(Cut(8, "red"));
        Assert.False(Cut(8, "green"));
        // After a wrong cut in the same scene, red no longer wins.
        Play("click red");
        Assert.False(Score.win);
    }

    [Fact]
    public void BombGreenWinsOnGreen()
    {
        Assert.True(Cut(22, "green"));
        Assert.False(Cut(22, "red"));
    }

    [Fact]
    public void OpenChuteWinsWhenOpenedInTimeAndSplatsOtherwise()
    {
        // Opened at y = -2.6, the chute still drifts below -4 before the 4-second check.
        Play("scene 9", "wait 1.6", "click opened", "wait 2.3");
        Assert.True(Score.win);
        Assert.Equal("para", Find("faller").GetComponent<SpriteRenderer>().sprite.name);
        // At 2 seconds the chute opens too late and the faller shows the splat sprite.
        Play("scene 9", "wait 2", "click opened");
        Assert.False(Score.win);
        Assert.Equal("splat", Find("faller").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void TypeTooWinsOnlyOnTheSecondO()
    {
        Play("scene 11", "press T", "press O");
        Assert.False(Score.win);
        Play("press O");
        Assert.True(Score.win);
    }

    [Fact]
    public void TypeToWinsOnTOAndLosesOnAThirdKey()
    {
        Play("scene 12", "press T", "press O");
        Assert.True(Score.win);
        Play("press O");
        Assert.False(Score.win);
    }
}
