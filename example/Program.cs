// The start: loads the title scene, then reads commands from standard input until it ends and prints
// the screen after each. A line holds the keys to hold (W A S D Space) and, last, the frames to run
// (1 if none); "click NAME" clicks a UI element; "menu ITEM" runs a context-menu item.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Load();
        Engine.Run(1);
        Console.WriteLine(Engine.Screen());
        for (string line; (line = Console.ReadLine()) != null;)
        {
            try
            {
                Command(line.Trim());
            }
            catch (Exception error)
            {
                Console.WriteLine("Error: " + (error.InnerException ?? error).Message);
            }

            Console.WriteLine(Engine.Screen());
        }
    }

    public static void Command(string line)
    {
        if (line.StartsWith("click "))
        {
            Engine.Click(line.Substring(6).Trim());
        }
        else if (line.StartsWith("menu "))
        {
            Menu(line.Substring(5).Trim());
        }
        else
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int frames = words.Length > 0 && int.TryParse(words[^1], out int count) ? count : 1;
            Engine.Run(frames, words.Where(word => !int.TryParse(word, out _)).Select(word => Enum.Parse<KeyCode>(word, true)).ToArray());
        }
    }

    /// <summary>
    /// Runs the context-menu item on every loaded object and shared asset that has it, as the
    /// inspector does; a method's parameters take their defaults.
    /// </summary>
    public static void Menu(string item)
    {
        foreach (UnityEngine.Object target in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().Concat(Scenes.Assets))
        {
            foreach (MethodInfo method in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (method.GetCustomAttribute<ContextMenu>()?.menuItem == item)
                {
                    method.Invoke(target, method.GetParameters().Select(parameter => parameter.DefaultValue).ToArray());
                }
            }
        }
    }
}
