/*
 * Builds a small scene of the game's managers, sound and music toggles, six option groups and a
 * title, then loads it by sending every object Awake and then Start in creation order. It runs a
 * 200 by 40 quad through the title's mesh effects and prints the vertex count with the first and
 * last colours. Each line read from standard input then names a toggle to flip, after which the
 * GameplayManager options and the sound volume are printed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//Работа плеера Unity: сцена и нажатия игрока
public static class Program
{
    //Объекты сцены в порядке загрузки
    private static readonly List<GameObject> m_scene = new List<GameObject>();
    //Переключатели экрана по именам
    private static readonly Dictionary<string, Toggle> m_toggles = new Dictionary<string, Toggle>();

    //Сцена, Awake и Start, заголовок, затем нажатия со стандартного ввода
    public static void Main()
    {
        var sound = Add("SoundManager").AddComponent<SoundManager>();
        // Each public field gets a clip named after the field, so speaker lines read like
        // PlayOneShot checkClip.
        foreach (var field in typeof(SoundManager).GetFields())
            field.SetValue(sound, new AudioClip { name = field.Name });
        Add("MusicManager").AddComponent<MusicManager>().musicClip = new AudioClip { name = "musicClip" };
        // Toggles outside any group, switched on before loading; the tests show the updater then
        // restores the saved soundOn or musicOn choice.
        AddToggle("Sound", Add("Sound toggle"), null, true).gameObject.AddComponent<SoundUpdater>();
        AddToggle("Music", Add("Music toggle"), null, true).gameObject.AddComponent<MusicUpdater>();
        AddGroup("GridContainer", "On", "Off");
        AddGroup("HelpContainer", "On", "Off");
        AddGroup("RollContainer", "Off", "On");
        AddGroup("TimeContainer", "None", "5", "10", "30");
        AddGroup("DifficultContainer", "Easy", "Normal", "Hard");
        AddGroup("ColorContainer", "White", "Black");
        var title = Add("Title");
        title.AddComponent<Text>();
        var effects = new BaseMeshEffect[] { title.AddComponent<UnityEngine.UI.Gradient>(), title.AddComponent<NicerOutline>() };

        // Every Awake runs before any Start; objects lacking the method are skipped rather than
        // failing.
        foreach (var message in new[] { "Awake", "Start" })
            foreach (var gameObject in m_scene)
                gameObject.SendMessage(message, SendMessageOptions.DontRequireReceiver);

        var quad = new List<UIVertex>();
        // Two triangles covering the quad; the first starts and the second ends at the bottom
        // corner (0, 0).
        foreach (var (x, y) in new[] { (0, 0), (0, 40), (200, 40), (200, 40), (200, 0), (0, 0) })
            quad.Add(new UIVertex { position = new Vector3(x, y, 0), color = new Color32(255, 255, 255, 255) });
        var mesh = new VertexHelper();
        mesh.AddUIVertexTriangleStream(quad);
        foreach (var effect in effects)
            effect.ModifyMesh(mesh);
        // The list is cleared and refilled with the modified stream, which per the NicerOutline
        // test holds eight shadow copies before the six originals, 54 vertices.
        mesh.GetUIVertexStream(quad);
        Color32 first = quad[0].color, last = quad[quad.Count - 1].color;
        Console.WriteLine($"Title: {quad.Count} vertices, first {(first.r, first.g, first.b, first.a)}, last {(last.r, last.g, last.b, last.a)}");

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Names are the keys given in AddToggle, such as Sound or TimeContainer/10.
            if (!m_toggles.TryGetValue(line, out var toggle))
            {
                Console.WriteLine("No toggle named " + line);
                continue;
            }
            // Switching an option on turns its group's other options off, each firing its own
            // event before this toggle's.
            toggle.isOn = !toggle.isOn;
            var options = Singleton<GameplayManager>.Instance;
            Console.WriteLine($"Options: grid {options.gridVisible}, help {options.helpVisible}, rolling {options.rollingBall}, timer {options.timerGame}, difficulty {options.difficulty}, side {options.colorSide}; volume {sound.transform.FindChild("Sound").GetComponent<AudioSource>().volume}");
        }
    }

    //Создаёт объект сцены
    private static GameObject Add(string name)
    {
        var gameObject = new GameObject(name);
        m_scene.Add(gameObject);
        return gameObject;
    }

    //Вешает на объект переключатель с именем для нажатий
    private static Toggle AddToggle(string name, GameObject gameObject, ToggleGroup group, bool isOn)
    {
        var toggle = gameObject.AddComponent<Toggle>();
        toggle.group = group;
        toggle.isOn = isOn;
        // Add throws on a repeated name; group options are prefixed with their container, so On in
        // GridContainer and On in HelpContainer differ.
        m_toggles.Add(name, toggle);
        return toggle;
    }

    //Создаёт группу вариантов; первый включён
    private static void AddGroup(string name, params string[] options)
    {
        var group = Add(name).AddComponent<ToggleGroup>();
        foreach (var option in options)
        {
            var gameObject = Add(option);
            gameObject.transform.parent = group.transform;
            // The group is set before isOn, so the first option is already a group member when
            // switched on; the rest stay off and fire nothing.
            AddToggle(name + "/" + option, gameObject, group, option == options[0]);
            var sprite = gameObject.AddComponent<ToggleSprite>();
            sprite.activePart = new GameObject("Active");
            sprite.inactivePart = new GameObject("Inactive");
            // The Active and Inactive parts are not added to the scene list, so Main never sends
            // them Awake or Start.
            sprite.activePart.transform.parent = sprite.inactivePart.transform.parent = gameObject.transform;
        }
    }
}
