// The editor's part: the assets and the two scenes of the game, set up as the editor would have saved
// them; the example and the tests build the game through Load.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using JalveNix.Extension.AudioManager;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UIElements;

public static class Scenes
{
    /// <summary>
    /// Kept as a layer index: the sheep prefab and the bell are put on layer 8, while PlayerAttack
    /// gets it as a mask bit, 1 &lt;&lt; 8 = 256, so both uses must come from this one constant.
    /// </summary>
    public const int SheepLayer = 8;

    /// <summary>
    /// The assets that both scenes share; the inspector's menu reaches them too.
    /// </summary>
    public static readonly List<UnityEngine.Object> Assets = new List<UnityEngine.Object>();

    /// <summary>
    /// Makes the assets, registers the title scene and "Main", and loads the title scene.
    /// </summary>
    public static void Load()
    {
        // Everything from an earlier Load goes first (objects, scenes, timers, tweens), so Load
        // can be called again and start from nothing.
        Engine.Reset();
        var applicationChannel = ScriptableObject.CreateInstance<ApplicationChannel>();
        var gameplayChannel = ScriptableObject.CreateInstance<GameplayChannel>();
        var soundSettings = ScriptableObject.CreateInstance<SoundManagerToolSettings>();
        // Gives one sound entry for each public static field of SoundDataIDStatic, with the
        // field's string value as both the ID and the clip name and no mixer group; a field that
        // is not a string fails the cast.
        foreach (FieldInfo field in typeof(SoundDataIDStatic).GetFields())
        {
            var id = (string)field.GetValue(null);
            soundSettings.SoundDatas.Add(new SoundData(id, new AudioClip { name = id }, null));
        }

        // Emptied before refilling, so after any Load the menu command reaches only these three
        // assets.
        Assets.Clear();
        Assets.AddRange(new UnityEngine.Object[] { applicationChannel, gameplayChannel, soundSettings });
        // IncludeFields lets System.Text.Json fill public fields, which it skips by default; the
        // file is read from the program's output folder.
        var stages = JsonSerializer.Deserialize<StageData[]>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Stages.json")), new JsonSerializerOptions { IncludeFields = true });
        // Built once for each Load, outside the scene builders, so every build of Main gets this
        // same prefab object.
        Sheep sheepPrefab = SheepPrefab(gameplayChannel);

        // Only registered here; the lambda runs when the scene loader builds the scene.
        Engine.AddScene("Title", () =>
        {
            var application = With(new GameObject("Application").AddComponent<Application>(), "_soundSettings", soundSettings);
            var ui = new GameObject("UI");
            var document = ui.AddComponent<UIDocument>();
            document.visualTreeAsset = new VisualTreeAsset(Path.Combine(AppContext.BaseDirectory, "TitleCard.uxml"));
            With(ui.AddComponent<UIManager>(), "_application", application, "_applicationChannel", applicationChannel, "_titlecardDocument", document);
        });

        Engine.AddScene("Main", () =>
        {
            Place(new GameObject("Main Camera").AddComponent<Camera>(), 0, 10, -14).transform.rotation = Quaternion.Euler(40, 0, 0);

            var player = new GameObject("Player");
            var animator = Place(player.AddComponent<Animator>(), 0, 0, -6);
            var status = player.AddComponent<InputStatus>();
            var animation = With(player.AddComponent<Animation_Player>(), "Player", animator);
            var move = With(player.AddComponent<PlayerMove>(), "_anime", animation);
            var attack = With(player.AddComponent<PlayerAttack>(), "status", status, "anima", animation);
            // A mask of 256 selects only layer 8, which holds the sheep and the bell.
            attack.sheepLayer = 1 << SheepLayer;
            With(player.AddComponent<PlayerInput>(), "_status", status, "_move", move, "_attack", attack);

            var board = Place(new GameObject("Board").AddComponent<Board>(), 0, 3, 6);
            // The label sits on the board's own object, so the printed screen shows the board with
            // its text.
            With(board, "_boardLabel", board.gameObject.AddComponent<TextMeshPro>());
            var total = Place(new GameObject("Total").AddComponent<TextMeshPro>(), 0, 3, -8);

            var bell = Place(new GameObject("RestartBell") { layer = SheepLayer }.AddComponent<RestartBell>(), 4, 0, -6);
            bell.gameObject.AddComponent<Collider>();
            With(bell, "_animator", bell.gameObject.AddComponent<Animator>());

            var generator = new GameObject("SheepGenerator").AddComponent<SheepGenerator>();
            var levelManager = With(generator.gameObject.AddComponent<LevelManager>(), "_gameplayChannel", gameplayChannel, "_sheepGenerator", generator);
            // The scale curve goes from 1 at time 0 to 2 at time 1, so 0.5 gives 1.5.
            With(generator, "_minRandomDistance", 3f, "_levelManager", levelManager, "_sheep", sheepPrefab, "_stageData", stages,
                "mapSize", new Vector2(12, 8), "mapDetail", 1f, "_board", board, "_restartBell", bell, "_applicationChannel", applicationChannel,
                "_gameplayContainer", new GameObject("Gameplay").transform, "_sheepTotalValueLabel", total, "_scaleCurve", AnimationCurve.Linear(0, 1f, 1, 2f));
            // The bell and the generator refer to each other, so this field can only be set once
            // the generator exists.
            With(bell, "_sheepGenerator", generator);
        });

        // Only Title is loaded here; Main stays registered until something loads it by name.
        SceneManager.LoadScene("Title");
    }

    /// <summary>
    /// The sheep prefab: its label and particles container as children, on the sheep layer.
    /// </summary>
    private static Sheep SheepPrefab(GameplayChannel gameplayChannel)
    {
        // The sheep layer is what lets PlayerAttack's mask pick it out.
        var sheep = new GameObject("Sheep") { layer = SheepLayer }.AddComponent<Sheep>();
        var label = new GameObject("Label").AddComponent<TextMeshProUGUI>();
        // Parenting makes the label and the particles container children of the sheep, so they sit
        // under its transform and are torn down with it.
        label.transform.SetParent(sheep.transform);
        Place(label, 0, 1.5f, 0);
        var particles = new GameObject("Particles").transform;
        particles.SetParent(sheep.transform);
        sheep.gameObject.AddComponent<Collider>();
        With(sheep, "_gameplayChannel", gameplayChannel, "_starParticles", new GameObject("Stars"), "_heartParticles", new GameObject("Hearts"),
            "_particlesContainer", particles, "_textValue", label, "animatorController", sheep.gameObject.AddComponent<Animator>());
        // Sets the walking limits to 6 on x and 4 on z.
        With(sheep.gameObject.AddComponent<SheepMove>(), "sheep", sheep, "limit_x", 6f, "limit_z", 4f);
        return sheep;
    }

    /// <summary>
    /// Sets the serialized fields by name, as the scene loader does.
    /// </summary>
    public static T With<T>(T target, params object[] fields)
    {
        // Arguments come as name and value pairs; an odd count throws on the last name, and a name
        // no field has throws in Engine.Set.
        for (int i = 0; i < fields.Length; i += 2)
        {
            Engine.Set(target, (string)fields[i], fields[i + 1]);
        }

        return target;
    }

    private static T Place<T>(T component, float x, float y, float z) where T : Component
    {
        // Only the position is set; rotation and parent stay as they are.
        component.transform.position = new Vector3(x, y, z);
        return component;
    }
}
