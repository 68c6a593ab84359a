// Заглушка движка Unity, который здесь не запускается.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    //Дорожка: пустая, с именем, без сэмплов
    public class AudioClip : Object
    {
        //Длина
        public float length => 0;
    }

    //Источник: устройства нет, команды пишут строку в вывод
    public class AudioSource : Behaviour
    {
        //Звучание
        public float minDistance, maxDistance, volume = 1, spatialBlend;
        //Дорожка
        public AudioClip clip;
        //Повтор и запуск при старте
        public bool loop, playOnAwake = true;

        //Играет дорожку
        public void Play()
        {
            Say("Play", clip);
        }

        //Останавливает
        public void Stop()
        {
            Say("Stop", clip);
        }

        //Играет дорожку раз
        public void PlayOneShot(AudioClip clip)
        {
            Say("PlayOneShot", clip);
        }

        //Строка динамика
        private void Say(string command, AudioClip clip)
        {
            Console.WriteLine(name + ": " + command + " " + clip?.name);
        }
    }

    //Настройки: строки key=value в файле рабочей папки
    public static class PlayerPrefs
    {
        //Файл
        private const string m_path = "PlayerPrefs.txt";

        //Целое по ключу или defaultValue
        public static int GetInt(string key, int defaultValue)
        {
            return Read().TryGetValue(key, out var value) ? value : defaultValue;
        }

        //Сохраняет целое
        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(m_path, prefs.Select(pair => pair.Key + "=" + pair.Value));
        }

        //Читает файл
        private static Dictionary<string, int> Read()
        {
            var prefs = new Dictionary<string, int>();
            if (File.Exists(m_path))
                foreach (var line in File.ReadAllLines(m_path))
                    prefs[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1));
            return prefs;
        }
    }

    //Ввод: нажатие задаёт хост на кадр
    public static class Input
    {
        //Нажатая в кадре кнопка или -1
        public static int pressedButton = -1;
        //Мышь в пикселях экрана
        public static Vector3 mousePosition;

        //Нажата ли кнопка в кадре
        public static bool GetMouseButtonDown(int button)
        {
            return button == pressedButton;
        }
    }

    //Ортографическая камера
    public class Camera : Behaviour
    {
        //Половина высоты вида в мире
        public float orthographicSize = 5;
        //Экран в пикселях
        public float pixelWidth = 800, pixelHeight = 600;

        //Первая камера сцены
        public static Camera main => FindObjectOfType<Camera>();

        //Точка экрана в мире
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            var scale = 2 * orthographicSize / pixelHeight;
            var position = transform.position;
            return new Vector3(position.x + (point.x - pixelWidth / 2) * scale, position.y + (point.y - pixelHeight / 2) * scale, position.z + point.z);
        }
    }

    //Физика: проверка точки
    public static class Physics2D
    {
        //Первый коллайдер активного объекта сцены с точкой origin
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            var colliders = GameObject.m_scene.Where(gameObject => gameObject.activeSelf).Select(gameObject => gameObject.GetComponent<Collider2D>());
            return new RaycastHit2D { collider = colliders.FirstOrDefault(collider => collider && collider.OverlapPoint(origin)) };
        }
    }

    //Итог луча
    public struct RaycastHit2D
    {
        //Задетый коллайдер
        public Collider2D collider;

        //Было ли попадание
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    //Коллайдер
    public abstract class Collider2D : Behaviour
    {
        //Внутри ли точка
        public abstract bool OverlapPoint(Vector2 point);
    }

    //Прямоугольник с центром в позиции объекта
    public class BoxCollider2D : Collider2D
    {
        //Размер
        public Vector2 size = new Vector2(1, 1);

        //Внутри ли точка
        public override bool OverlapPoint(Vector2 point)
        {
            return Math.Abs(point.x - transform.position.x) <= size.x / 2 && Math.Abs(point.y - transform.position.y) <= size.y / 2;
        }
    }
}
