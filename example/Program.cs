// Plays the engine's part: gives the build order, builds each scene's objects as the editor's scene
// would hold them, and turns typed lines into what a player does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class Program
{
    // Length of one frame in seconds, a power of two so that times add up exactly.
    const float FrameTime = 1f / 64;

    // The pause panel of the level being played, for the slider line.
    public static Fail_Panel pausePanel;

    public static void Main()
    {
        Start();
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            try
            {
                Console.WriteLine(Run(line));
            }
            catch (Exception e)
            {
                // As the engine does, a failing line is logged and the game goes on.
                Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
            }
        }
    }

    public static void Start()
    {
        SceneManager.scenesInBuild = new List<string> { "mainMenu", "Mission", "Demo", "Demo 2", "Demo 3" };
        SceneManager.buildScene = Build;
        SceneManager.LoadScene("mainMenu");
        SceneManager.Frame(0);
    }

    // Handles one typed line and returns the status line that follows it.
    public static string Run(string line)
    {
        var words = line.Trim().Split(' ', 2);
        var number = words.Length > 1 ? float.Parse(words[1], CultureInfo.InvariantCulture) : 0;
        switch (words[0])
        {
            case "wait":
                for (var frames = (int)Math.Round(number / FrameTime); frames > 0; frames--)
                    SceneManager.Frame(FrameTime);
                break;
            case "joystick":
                Joystick.Instance.newPos.x = number;
                break;
            case "slider":
                // As the slider's change event does.
                pausePanel.S.value = number;
                pausePanel.Value_Change();
                break;
            default:
                // A tap on the button wired to that method of a script in the loaded scene.
                var button = SceneManager.objects.SelectMany(o => o.scripts)
                    .Select(script => (script, method: script.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)))
                    .FirstOrDefault(b => b.method != null);
                if (button.method == null)
                {
                    Console.WriteLine("No button for " + words[0] + " in this scene");
                    break;
                }
                button.method.Invoke(button.script, null);
                SceneManager.Frame(FrameTime);
                break;
        }
        var player = GameObject.Find("Player");
        var x = player ? FormattableString.Invariant($" x={player.transform.position.x}") : "";
        var active = SceneManager.objects.Where(o => o.activeSelf).Select(o => o.name);
        return FormattableString.Invariant($"[{SceneManager.loadedScene}] timeScale={Time.timeScale}{x} active: {string.Join(", ", active)}");
    }

    static void Build(string scene)
    {
        switch (scene)
        {
            case "mainMenu":
                var menu = Script<MainMenu>("MainMenu");
                menu.mainMenuPanel = new GameObject("mainMenuPanel");
                menu.exitPanel = new GameObject("exitPanel", false);
                // Built once; its Instance stays across scenes.
                if (!Integration_Manager.Instance)
                    Script<Integration_Manager>("Integration_Manager");
                break;
            case "Mission":
                var mission = Script<Mission>("Mission");
                mission.missionPanel = new GameObject("missionPanel");
                mission.SpiderLevelPAnel = new GameObject("SpiderLevelPAnel", false);
                mission.DoglevelPanel = new GameObject("DoglevelPanel", false);
                mission.WolfLevelPanel = new GameObject("WolfLevelPanel", false);
                // lock2 to lock13 shown, loadingpanel hidden, each named after its field.
                var levels = Script<LevelSelection>("LevelSelection");
                foreach (var field in typeof(LevelSelection).GetFields().Where(f => f.FieldType == typeof(GameObject)))
                    field.SetValue(levels, new GameObject(field.Name, field.Name != "loadingpanel"));
                break;
            default:
                // Demo, Demo 2 and Demo 3 share one layout.
                var panels = Script<ShowPanels>("ShowPanels");
                panels.pauseBtn = new GameObject("pauseBtn");
                panels.comletePanel = new GameObject("comletePanel", false);
                panels.pausePanel = new GameObject("PausePanel", false);
                pausePanel = panels.pausePanel.AddComponent<Fail_Panel>();
                pausePanel.pauseBtn = panels.pauseBtn;
                pausePanel.basee = new GameObject("basee");
                pausePanel.gameui = new GameObject("gameui");
                pausePanel.S = new Slider();
                panels.pausePanel.AddComponent<Pause_Panel>();
                new GameObject("Fire_Btn");
                Script<Player_Movement>("Player");
                Script<Joystick>("Joystick");
                Script<Main_Ui_Controller>("Main_Ui_Controller");
                break;
        }
    }

    static T Script<T>(string name) where T : MonoBehaviour, new() => new GameObject(name).AddComponent<T>();
}
