using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//Состояние движка статично: тесты идут по одному
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//Сцена теста: объекты, загрузка как в Unity и уборка
public abstract class SceneTest : IDisposable
{
    //Объекты теста
    private readonly List<GameObject> m_objects = new List<GameObject>();
    //Вывод и ошибки теста
    protected readonly StringWriter m_output = new StringWriter();
    //Прежний вывод
    private readonly TextWriter m_out = Console.Out, m_error = Console.Error;

    //Чистые настройки
    protected SceneTest()
    {
        File.Delete("PlayerPrefs.txt");
        Console.SetOut(m_output);
        Console.SetError(m_output);
    }

    //Создаёт объект теста
    protected GameObject Make(string name)
    {
        var gameObject = new GameObject(name);
        m_objects.Add(gameObject);
        return gameObject;
    }

    //Создаёт SoundManager с дорожками по именам полей
    protected SoundManager MakeSoundManager()
    {
        var manager = Make("SoundManager").AddComponent<SoundManager>();
        foreach (var field in typeof(SoundManager).GetFields())
            field.SetValue(manager, new AudioClip { name = field.Name });
        return manager;
    }

    //Создаёт включённый переключатель со скриптом T
    protected Toggle MakeToggle<T>(string name) where T : MonoBehaviour
    {
        var toggle = Make(name).AddComponent<Toggle>();
        toggle.isOn = true;
        toggle.gameObject.AddComponent<T>();
        return toggle;
    }

    //Загрузка: все Awake, затем все Start
    protected void Load()
    {
        foreach (var message in new[] { "Awake", "Start" })
            foreach (var gameObject in m_objects)
                gameObject.SendMessage(message, SendMessageOptions.DontRequireReceiver);
    }

    //Строки вывода; вывод очищается
    protected string[] Lines()
    {
        var lines = m_output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        m_output.GetStringBuilder().Clear();
        return lines;
    }

    //Уборка
    public void Dispose()
    {
        foreach (var gameObject in m_objects)
            UnityEngine.Object.Destroy(gameObject);
        var gameplay = UnityEngine.Object.FindObjectOfType<GameplayManager>();
        if (gameplay)
            UnityEngine.Object.Destroy(gameplay.gameObject);
        File.Delete("PlayerPrefs.txt");
        Console.SetOut(m_out);
        Console.SetError(m_error);
    }
}
