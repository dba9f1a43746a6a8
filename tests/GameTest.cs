using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the game through the example's commands, from its start.
/// </summary>
public abstract class GameTest : EngineTest
{
    protected static void Play(string line)
    {
        Program.Command(line);
    }

    /// <summary>
    /// Starts the game from the title card and runs until the first stage's sheep stand in the pen.
    /// </summary>
    protected static void StartGame()
    {
        Random.InitState(7);
        Scenes.Load();
        Play("1");
        Play("click StartButton");
        Play("27");
    }

    protected static T Find<T>() where T : Object
    {
        return Object.FindObjectsOfType<T>().First();
    }

    protected static Sheep[] Flock()
    {
        return Object.FindObjectsOfType<Sheep>();
    }

    protected static string[] Labels()
    {
        return Flock().Select(sheep => sheep._textValue.text).ToArray();
    }

    protected static int State(Component component)
    {
        return component.gameObject.GetComponent<Animator>().GetInteger("state");
    }

    protected static string Text(string name)
    {
        return Object.FindObjectsOfType<TMPro.TMP_Text>().First(text => text.name == name).text;
    }

    protected static int Count(string name)
    {
        return Object.FindObjectsOfType<Transform>().Count(transform => transform.name == name);
    }

    /// <summary>
    /// Waits out the lock of any strike before, then brings the target out of the pen, away from
    /// everything else, strikes it there from the south, and puts it back.
    /// </summary>
    protected static void Strike(Component target)
    {
        Play("20");
        Vector3 home = target.transform.position;
        target.transform.position = new Vector3(0, 0, -7);
        Transform player = Find<PlayerMove>().transform;
        player.rotation = Quaternion.identity;
        player.position = new Vector3(0, 0, -8.5f);
        Play("Space");
        target.transform.position = home;
    }
}
