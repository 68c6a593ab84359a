/*
 * Exercises the game scripts on the stub engine: tap routing through the camera, the Gradient and
 * NicerOutline mesh effects, SoundManager's clips, the sound and music toggles saved through
 * PlayerPrefsX, and the option groups feeding GameplayManager. Each test builds objects with Make,
 * calls Load when scripts need Awake and Start, and checks fields plus console lines, which Lines
 * returns and clears so each check sees only output since the previous call.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//Тесты работ игры
public class JobTests : SceneTest
{
    //Клетка доски, которой нет в этом коде: считает нажатия
    private class Cell : MonoBehaviour
    {
        //Нажатия
        public int taps;

        //Принимает нажатие
        private void OnMouseDownMy()
        {
            // Private, so only a message sent by name reaches it.
            taps++;
        }
    }

    //Цвет вершин сетки
    private static readonly Color32 m_colour = new Color32(200, 100, 40, 255);

    //Сетка с вершинами на высотах ys
    private static VertexHelper Mesh(IEnumerable<int> ys)
    {
        var mesh = new VertexHelper();
        mesh.AddUIVertexTriangleStream(ys.Select(y => new UIVertex { position = new Vector3(0, y, 0), color = m_colour }).ToList());
        return mesh;
    }

    //Вершины сетки
    private static List<UIVertex> Stream(VertexHelper mesh)
    {
        var verts = new List<UIVertex>();
        // GetUIVertexStream clears its target, so a new list keeps earlier copies intact.
        mesh.GetUIVertexStream(verts);
        return verts;
    }

    //Нажатие: камера в 0, 60 пикселей на единицу мира, центр экрана 400
    [Fact]
    public void TapSendsOnMouseDownMyOnlyToTheBoxUnderIt()
    {
        // Camera defaults: orthographicSize 5 over 600 pixels gives 1/60 world unit per pixel,
        // with pixel 400, 300 at world 0.
        var camera = Make("Camera").AddComponent<Camera>();
        camera.gameObject.AddComponent<CameraOnMouseDown>();
        var cell = Make("Cell").AddComponent<Cell>();
        cell.gameObject.AddComponent<BoxCollider2D>();
        Make("Bare").AddComponent<BoxCollider2D>().transform.position = new Vector3(2, 0, 0);
        Input.pressedButton = 0;
        // x 400 maps to world 0 inside the cell's unit box, 520 to 2 on the Bare box which has no
        // Cell, and 700 to 5 where nothing is hit.
        foreach (var x in new[] { 400f, 520, 700 })
        {
            Input.mousePosition = new Vector3(x, 300, 0);
            camera.gameObject.SendMessage("Update");
        }
        // Input is static, so the press is cleared for later tests.
        Input.pressedButton = -1;
        Assert.Equal(1, cell.taps);
        Assert.Empty(Lines());
    }

    //Градиент
    [Fact]
    public void GradientTintsFromBottomToTopTimesTheVertexColour()
    {
        var gradient = Make("Title").AddComponent<UnityEngine.UI.Gradient>();
        var mesh = Mesh(new[] { 0, 10, 40 });
        gradient.ModifyMesh(mesh);
        var tinted = Stream(mesh);
        // Height 10 of 40 is a quarter: 200, 100, 40 become 50, 25, 10; the bottom is black and
        // the top keeps the vertex colour, alpha untouched.
        Assert.Equal(new[] { new Color32(0, 0, 0, 255), new Color32(50, 25, 10, 255), m_colour }, tinted.Select(v => v.color));
        gradient.enabled = false;
        gradient.ModifyMesh(mesh);
        Assert.Equal(tinted, Stream(mesh));
    }

    //Обводка
    [Fact]
    public void NicerOutlineDrawsEightShadowsUnderTheOriginals()
    {
        var outline = Make("Title").AddComponent<NicerOutline>();
        var mesh = Mesh(Enumerable.Range(0, 24));
        var originals = Stream(mesh);
        outline.ModifyMesh(mesh);
        var verts = Stream(mesh);
        // 24 originals plus eight shadow copies of 24 give 216, with the originals last so they
        // are drawn over the shadows.
        Assert.Equal(216, verts.Count);
        Assert.Equal(originals, verts.Skip(192));
        // The first shadow is the vertex at (0, 0) moved by (1, -1), black at alpha 128.
        Assert.Equal(new Vector3(1, -1, 0), verts[0].position);
        Assert.Equal(new Color32(0, 0, 0, 128), verts[0].color);
        outline.effectDistance = new Vector2(700, -900);
        // Each component is clamped to 600 in size.
        Assert.True(outline.effectDistance == new Vector2(600, -600));
    }

    //Звуки игры
    [Fact]
    public void EachSoundPlaysItsOwnClipThroughTheSoundSource()
    {
        var manager = MakeSoundManager();
        // Saved before Load so the manager reads soundOn off while loading.
        PlayerPrefsX.SetBool("soundOn", false);
        Load();
        Assert.Equal(0, manager.transform.FindChild("Sound").GetComponent<AudioSource>().volume);
        manager.PlayCheckSound();
        manager.PlayClickMenuSound();
        manager.PlayEatenCheesSound();
        manager.PlayLoseSound();
        manager.PlayWinSound();
        manager.PlayMoveSound();
        // Each Play method gives one PlayOneShot on the Sound source with its own clip, printed
        // even at volume 0.
        Assert.Equal(new[] { "checkClip", "menuClickClip", "eatCheesPieceClip", "loseClip", "winClip", "moveClip" }.Select(clip => "Sound: PlayOneShot " + clip), Lines());
        Assert.Same(manager.transform, manager.transform.FindChild("Sound").parent);
        var all = Make("All Audio Sources").transform;
        all.parent = manager.transform;
        // With an All Audio Sources child present, new sources go under it instead of under the
        // manager.
        Assert.Same(all, SoundManager.NewAudioSource(manager.gameObject, "Click", 1, 2, 1, null, false, false, false, false).transform.parent);
    }

    //Галочка звука
    [Fact]
    public void SoundToggleRestoresTheSavedChoiceThenSavesTheNewOne()
    {
        var manager = MakeSoundManager();
        var toggle = MakeToggle<SoundUpdater>("Sound toggle");
        PlayerPrefsX.SetBool("soundOn", false);
        // MakeToggle starts on; loading turns it off to match the saved choice without playing a
        // click.
        Load();
        var source = manager.transform.FindChild("Sound").GetComponent<AudioSource>();
        Assert.False(toggle.isOn);
        Assert.Equal(0, source.volume);
        Assert.Empty(Lines());
        toggle.isOn = true;
        // Reading with default false shows true was written, not defaulted.
        Assert.True(PlayerPrefsX.GetBool("soundOn", false));
        Assert.Equal(1, source.volume);
        Assert.Equal(new[] { "Sound: PlayOneShot menuClickClip" }, Lines());
    }

    //Галочка музыки
    [Fact]
    public void MusicToggleRestoresTheSavedChoiceThenSavesTheNewOne()
    {
        MakeSoundManager();
        Make("MusicManager").AddComponent<MusicManager>().musicClip = new AudioClip { name = "music" };
        var toggle = MakeToggle<MusicUpdater>("Music toggle");
        // An updater on an object with no Toggle loads alongside the real one.
        Make("Bare").AddComponent<MusicUpdater>();
        PlayerPrefsX.SetBool("musicOn", false);
        Load();
        Assert.False(toggle.isOn);
        // The first Stop comes from MusicManager's Awake reading musicOn off.
        Assert.Equal(new[] { "Music: Stop music", "Music: Stop music" }, Lines());
        toggle.isOn = true;
        Assert.True(PlayerPrefsX.GetBool("musicOn", false));
        Assert.Equal(new[] { "Music: Play music", "Sound: PlayOneShot menuClickClip" }, Lines());
    }

    //Группа вариантов с ToggleSprite; первый включён
    private Toggle[] MakeGroup(string name, params string[] options)
    {
        var group = Make(name).AddComponent<ToggleGroup>();
        return options.Select(option =>
        {
            var toggle = Make(option).AddComponent<Toggle>();
            toggle.group = group;
            // Set after joining the group, as in the example scene; the parts here come from Make,
            // so they get Awake and Start but stay unparented.
            toggle.isOn = option == options[0];
            var sprite = toggle.gameObject.AddComponent<ToggleSprite>();
            sprite.activePart = Make("Active");
            sprite.inactivePart = Make("Inactive");
            return toggle;
        }).ToArray();
    }

    //Показана ли включённая часть, а выключенная скрыта
    private static bool Shown(Toggle option)
    {
        var sprite = option.GetComponent<ToggleSprite>();
        return sprite.activePart.activeSelf && !sprite.inactivePart.activeSelf;
    }

    //Экран настроек
    [Fact]
    public void OptionTogglesPushTheirChoiceToGameplayManager()
    {
        MakeSoundManager();
        var grid = MakeGroup("GridContainer", "On", "Big");
        MakeGroup("HelpContainer", "On");
        MakeGroup("RollContainer", "On");
        var time = MakeGroup("TimeContainer", "15", "30", "None");
        MakeGroup("DifficultContainer", "Hard");
        MakeGroup("ColorContainer", "Black");
        Load();
        var options = Singleton<GameplayManager>.Instance;
        Assert.True(options.gridVisible && options.helpVisible && options.rollingBall);
        // Every group's first option reaches GameplayManager at load: 15 minutes, Hard, Black.
        Assert.Equal((15, "Hard", "Black"), (options.timerGame, options.difficulty, options.colorSide));
        Assert.True(Shown(time[0]) && !Shown(time[1]));
        // Lines also clears the load output, so the next check counts only one toggle's output.
        Assert.Equal(6, Lines().Length);
        time[1].isOn = true;
        Assert.Equal(30, options.timerGame);
        Assert.True(Shown(time[1]) && !Shown(time[0]));
        Assert.Single(Lines());
        time[2].isOn = true;
        // None maps to 0 minutes, no timer.
        Assert.Equal(0, options.timerGame);
        grid[1].isOn = true;
        Assert.True(options.gridVisible);
    }
}
