// The console player, the host's part: loads scene 0 as Unity's player does, then plays the commands
// read from standard input, one a line, until the input ends or Application.Quit is called.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Player.Load(0);
        string line;
        while (!Player.quit && (line = Console.ReadLine()) != null)
            Console.WriteLine(Command(line));
    }

    /// <summary>
    /// scene N, press KEY [KEY...], hold KEY SECONDS, wait SECONDS or click NAME. Returns the line
    /// that tells what the scene shows after it, or why nothing was done.
    /// </summary>
    public static string Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        KeyCode[] keys = words.Skip(1).Where(w => Enum.IsDefined(typeof(KeyCode), w)).Select(Enum.Parse<KeyCode>).ToArray();
        switch (words.FirstOrDefault())
        {
            case "scene" when words.Length == 2 && int.TryParse(words[1], out int index):
                Player.Load(index);
                break;
            case "press" when words.Length > 1 && keys.Length == words.Length - 1:
                Player.Frame(keys);
                break;
            case "hold" when words.Length == 3 && keys.Length == 1 && float.TryParse(words[2], out float held):
                Player.Run(held, keys);
                break;
            case "wait" when words.Length == 2 && float.TryParse(words[1], out float seconds):
                Player.Run(seconds);
                break;
            case "click" when words.Length == 2:
                GameObject button = Player.Objects.FirstOrDefault(o => o.name == words[1] && o.GetComponent<Button>() != null);
                if (button == null || !button.activeInHierarchy)
                    return words[1] + " is not showing";
                button.GetComponent<Button>().onClick();
                Player.Frame();
                break;
            default:
                return "can't read: " + line;
        }
        return $"scene {Player.buildIndex}, score {Score.score}, win {Score.win}: "
            + string.Join(", ", Player.Objects.Where(o => o.activeInHierarchy).Select(Shown));
    }

    /// <summary>
    /// An object's name, with the text or the sprite it shows.
    /// </summary>
    private static string Shown(GameObject o)
    {
        if (o.GetComponent<Text>() is Text text)
            return $"{o.name} \"{text.text}\"";
        return o.GetComponent<SpriteRenderer>()?.sprite is Sprite sprite ? $"{o.name} ({sprite.name})" : o.name;
    }
}
