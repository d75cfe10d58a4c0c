// The host's part, which Unity's scenes do: registers with the stand-in, by build index, what each
// scene of the build holds, puts the scripts on objects and sets their public fields as the
// Inspector would. 1, 10 and 14..21 have no script in this project, so they load empty.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Player.Register(0, () => {
            GameObject menu = new GameObject("menu");
            MenuController controller = Script<MenuController>(menu, "infoObj", "select", "credit");
            Buttons(controller, menu, "Play", "LevelSelect", "info", "cred", "Quit");
            Buttons(Script<Level_select>(menu), controller.select);
        });
        Game(2, () => Body(Script<JumpPit>(At("runner", -4, 0)).gameObject, 1));
        Game(3, () => {
            GameObject player = At("player", 0, 0);
            Script<SaveFish>(player).movementSpeed = 5;
            Body(player, 0);
            player.AddComponent<Collider2D>().isTrigger = true;
            Body(At("fish", 2, 5), 1).AddComponent<Collider2D>();
        });
        Game(4, () => Body(Script<PetDog>(new GameObject("dog"), "happydog").gameObject, 0));
        Game(5, () => Body(Script<DontPetDog>(new GameObject("dog"), "angrydog", "test").gameObject, 0));
        Game(6, () => {
            GameObject runner = Body(At("runner", -3, 0), 0);
            runner.AddComponent<Collider2D>();
            Script<Sniper>(runner);
            Script<SniperDeath>(runner);
            GameObject crosshair = Script<SniperHelp>(runner, "crosshair", "flash").crosshair;
            crosshair.tag = "Target";
            crosshair.transform.position = new Vector3(1, 0, 0);
            crosshair.AddComponent<Collider2D>().isTrigger = true;
        });
        Game(7, () => Script<TypeTwo>(new GameObject("word")));
        Game(8, () => {
            bombred bomb = Script<bombred>(new GameObject("bomb"), BombHidden);
            Buttons(bomb, bomb.buttons);
        });
        Game(9, () => {
            GameObject faller = Body(At("faller", 0, 10), 1);
            faller.AddComponent<SpriteRenderer>();
            Buttons(Script<OpenChute>(faller), faller);
        });
        Game(11, () => Script<TypeToo>(new GameObject("word")));
        Game(12, () => Script<TypeTo>(new GameObject("word")));
        // No index in the code names Bombgreen's scene: it is 22, the first after the last named.
        Game(22, () => {
            Bombgreen bomb = Script<Bombgreen>(new GameObject("bomb"), BombHidden);
            Buttons(bomb, bomb.buttons);
        });
        Player.Register(13, () => {
            GameObject over = new GameObject("gameover");
            ScoreDisplay();
            over.AddComponent<ResetMenu>();
            Buttons(Script<MenuController>(over, "infoObj", "select", "credit"), over, "menus");
        });
    }

    /// <summary>
    /// A microgame's scene also holds the run's parts: the switch, the instructions and the score.
    /// </summary>
    private static void Game(int buildIndex, Action build) => Player.Register(buildIndex, () => {
        build();
        GameObject run = new GameObject("run");
        run.AddComponent<SceneSwitch>();
        Script<InstructionsPanel>(run);
        ScoreDisplay();
    });

    private static void ScoreDisplay()
    {
        GameObject display = new GameObject("score");
        Text text = display.AddComponent<Text>();
        display.AddComponent<Score>().scoreDisplay = text;
    }

    /// <summary>
    /// What the bomb scripts only ever show: the timer, the cut wires and the wire buttons.
    /// </summary>
    private static readonly string[] BombHidden = { "b1", "b2", "b3", "b4", "wr", "wy", "wg", "wb", "buttons" };

    private static GameObject At(string name, float x, float y)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    private static GameObject Body(GameObject on, float gravityScale)
    {
        on.AddComponent<Rigidbody2D>().gravityScale = gravityScale;
        return on;
    }

    /// <summary>
    /// Adds the script and sets each public GameObject or Sprite field to an object of its own,
    /// named after the field. The hidden ones start inactive.
    /// </summary>
    private static T Script<T>(GameObject on, params string[] hidden) where T : MonoBehaviour, new()
    {
        T script = on.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(Sprite))
                field.SetValue(script, new Sprite(field.Name));
            else if (field.FieldType == typeof(GameObject))
            {
                GameObject o = new GameObject(field.Name);
                o.SetActive(!hidden.Contains(field.Name));
                field.SetValue(script, o);
            }
        }
        return script;
    }

    /// <summary>
    /// A button for each named handler, or for each of the script's own public methods, under the
    /// object that shows it.
    /// </summary>
    private static void Buttons(MonoBehaviour script, GameObject under, params string[] handlers)
    {
        if (handlers.Length == 0)
            handlers = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Select(m => m.Name).ToArray();
        foreach (string handler in handlers)
        {
            GameObject button = new GameObject(handler);
            button.transform.parent = under.transform;
            button.AddComponent<Button>().onClick = (Action)Delegate.CreateDelegate(typeof(Action), script, handler);
        }
    }
}
