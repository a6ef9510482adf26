// The host's part, done in Unity by scene files and input devices: builds the scenes in code and reads input lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Scripts;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    private static string scoreboardUrl;

    public static void Main(string[] args)
    {
        Start(args.FirstOrDefault());
        string line;
        while ((line = Console.ReadLine()) != null && Command(line))
        {
        }
    }

    public static void Start(string url)
    {
        scoreboardUrl = url;
        Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        Engine.BuildScene = Build;
        Engine.Load("Menu");
    }

    public static bool Command(string line)
    {
        var words = line.Split(' ', 3);
        switch (words[0])
        {
            case "click":
                Find(words[1]).ForEach(o => o.GetComponent<Button>().onClick.Invoke());
                break;
            case "type":
                Find(words[1]).ForEach(o => o.GetComponent<Text>().text = words.Length > 2 ? words[2] : "");
                break;
            case "axis":
                Input.Axes["Horizontal"] = float.Parse(words[1]);
                break;
            case "space":
                Input.Keys[KeyCode.Space] = words[1] == "1";
                break;
            case "mouse":
                Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
                break;
            case "enter":
            case "exit":
                foreach (var other in Find(words[2]))
                {
                    Find(words[1]).ForEach(o => o.SendMessage(words[0] == "enter" ? "OnTriggerEnter2D" : "OnTriggerExit2D", other.GetComponent<Collider2D>()));
                }
                break;
            case "run":
                Engine.Run(float.Parse(words[1]));
                break;
            case "show":
                Find(words[1]).ForEach(Show);
                break;
        }
        return !Engine.Quit;
    }

    internal static List<GameObject> Find(string name) => Engine.Objects.Where(o => o.name == name).ToList();

    private static void Show(GameObject o)
    {
        Console.WriteLine($"{o.name}: active {o.activeSelf}, position {o.transform.position}");
        foreach (var component in o.components.Skip(1))
        {
            var fields = component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Select(f => f.Name + " = " + Format(f.GetValue(component)));
            Console.WriteLine($"  {component.GetType().Name}: {string.Join(", ", fields)}");
        }
    }

    private static object Format(object value) => value is IEnumerable list && !(value is string) ? "[" + string.Join(", ", list.Cast<object>()) + "]" : value;

    private static GameObject Make(string name, GameObject parent = null, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.parent = parent?.transform;
        return o;
    }

    private static void Build(string scene)
    {
        Console.WriteLine("Scene " + scene);
        switch (scene)
        {
            case "Menu":
                var menu = Make("MainMenu").AddComponent<MainMenu>();
                menu.PlayButton = Make("Play").AddComponent<Button>();
                menu.CreditsButton = Make("Credits").AddComponent<Button>();
                menu.QuitButton = Make("Quit").AddComponent<Button>();
                break;
            case "Credits":
                Make("CreditsMenu").AddComponent<CreditsMenu>().BackButton = Make("Back").AddComponent<Button>();
                break;
            case "Main":
                BuildMain();
                break;
            case "Highscore":
                var highscore = Make("Highscore").AddComponent<Highscore>();
                highscore.HighscoreTextList = Enumerable.Range(1, 5).Select(i => Make("Score" + i).AddComponent<Text>()).ToList();
                highscore.HighscoreText = Make("YourScore").AddComponent<Text>();
                highscore.Name = Make("Name", Make("NameField")).AddComponent<Text>();
                highscore.SubmitButton = Make("Submit").AddComponent<Button>();
                highscore.MenuButton = Make("Menu").AddComponent<Button>();
                highscore.ScoreboardUrl = scoreboardUrl ?? highscore.ScoreboardUrl;
                break;
        }
    }

    private static void BuildMain()
    {
        Make("Game").AddComponent<Game>();

        var sounds = Make("SoundManager").AddComponent<SoundManager>();
        sounds.AudioSource = sounds.gameObject.AddComponent<AudioSource>();
        foreach (SoundType type in Enum.GetValues(typeof(SoundType)))
        {
            for (var i = 1; i <= 2; i++)
            {
                sounds.SoundTypes.Add(type);
                sounds.AudioClips.Add(new AudioClip { name = type.ToString() + i });
            }
        }

        var player = Make("Player", null, "Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider2D>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        var playerController = player.AddComponent<PlayerController>();
        playerController.CameraTarget = Make("CameraTarget", player).transform;
        Make("GroundCheck", player).AddComponent<OnGroundCollider>();
        var plate = Make("Plate", player);
        plate.AddComponent<PlateController>();
        Make("PlateTrigger", plate).AddComponent<OnPlateController>().collectibleTags.Add("Fries");

        var camera = Make("Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraController>().Player = playerController;

        Make("Ground", null, "Ground").AddComponent<Collider2D>();

        var fries = Make("Fries", null, "Fries");
        Engine.Objects.Remove(fries);
        fries.AddComponent<Rigidbody2D>();
        fries.AddComponent<Collider2D>();
        fries.AddComponent<SpriteRenderer>();
        fries.AddComponent<RandomSizeFry>();
        var dispenser = Make("FriesDispenser").AddComponent<FriesDispenser>();
        dispenser.FrySpawnTransform = Make("FrySpawn", dispenser.gameObject).transform;
        dispenser.FriesPrefab = fries;
        var activator = Make("Activator").AddComponent<FriesDispenserActivator>();
        activator.Dispenser = dispenser;
        activator.activationTags.Add("Player");

        var customer = Make("Customer");
        customer.AddComponent<Collider2D>();
        var dialog = customer.AddComponent<CustomerDialog>();
        dialog.Customer = customer.AddComponent<Customer>();
        dialog.TriggerShow = Make("Bubble", customer);
        dialog.TriggerShow.SetActive(false);
        dialog.TextField = Make("BubbleText", dialog.TriggerShow).AddComponent<Text>();
        dialog.TriggerHide = Make("Indicator", customer);
        dialog.TriggerHide.AddComponent<SpriteRenderer>();
        dialog.SatisfiedColor = Color.green;
        dialog.UnsatisfiedColor = Color.red;
    }
}
