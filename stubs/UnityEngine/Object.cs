// Заглушка движка Unity, который здесь не запускается.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    //Объект движка
    public class Object
    {
        //Уничтожен ли
        internal bool m_destroyed;

        //Имя
        public virtual string name { get; set; }

        //Уничтожает сразу: часов нет
        public static void Destroy(Object obj, float t = 0)
        {
            // Destruction happens at once and t is ignored, unlike Unity, which waits until the
            // end of the current frame or until t seconds have passed.
            obj.m_destroyed = true;
            var gameObject = obj as GameObject;
            // A destroyed component stays in its object's component list in this stub, so
            // GetComponent can still return it; in Unity it is removed from its object.
            if (gameObject == null)
                return;
            GameObject.m_scene.Remove(gameObject);
            gameObject.transform.parent = null;
            foreach (var component in gameObject.m_components)
                component.m_destroyed = true;
            foreach (var child in gameObject.transform.m_children.ToArray())
                Destroy(child.gameObject);
        }

        //Первый компонент T на сцене
        public static T FindObjectOfType<T>() where T : Object
        {
            // Objects whose activeSelf is false are searched too, unlike Unity, whose
            // FindObjectOfType skips inactive objects by default.
            return GameObject.m_scene.Select(gameObject => gameObject.GetComponent<T>()).FirstOrDefault(component => component != null);
        }

        //Не null и не уничтожен
        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.m_destroyed;
        }
    }

    //Нужен ли получатель SendMessage
    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    //Объект сцены
    public class GameObject : Object
    {
        //Сцена: созданные и не уничтоженные объекты
        internal static readonly List<GameObject> m_scene = new List<GameObject>();
        //Компоненты
        internal readonly List<Component> m_components = new List<Component>();

        //Создаёт объект на сцене
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            m_scene.Add(this);
        }

        //Положение
        public Transform transform { get; }
        //Включён ли
        public bool activeSelf { get; private set; } = true;

        //Включает или выключает
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        //Добавляет компонент
        public T AddComponent<T>() where T : Component
        {
            var component = Activator.CreateInstance<T>();
            component.gameObject = this;
            m_components.Add(component);
            return component;
        }

        //Первый компонент, приводимый к T
        public T GetComponent<T>()
        {
            return m_components.OfType<T>().FirstOrDefault();
        }

        //Вызывает метод methodName у каждого MonoBehaviour объекта
        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            var received = false;
            foreach (var behaviour in m_components.OfType<MonoBehaviour>().ToArray())
            {
                MethodInfo method = null;
                for (var type = behaviour.GetType(); method == null && type != null; type = type.BaseType)
                    method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method == null)
                    continue;
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
                received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Console.Error.WriteLine("SendMessage " + methodName + " has no receiver: " + name);
        }
    }

    //Часть объекта
    public class Component : Object
    {
        //Объект компонента
        public GameObject gameObject { get; internal set; }
        //Положение объекта
        public Transform transform => gameObject.transform;

        //Имя объекта
        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        //Компонент своего объекта
        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    //Выключаемый компонент
    public class Behaviour : Component
    {
        //Включён ли
        public bool enabled { get; set; } = true;
    }

    //Скрипт
    public class MonoBehaviour : Behaviour
    {
    }

    //Положение и иерархия; позиции хранятся как заданы
    public class Transform : Component
    {
        //Дети
        internal readonly List<Transform> m_children = new List<Transform>();
        //Родитель
        private Transform m_parent;

        //Позиция
        public Vector3 position { get; set; }
        //Поворот
        public Quaternion rotation { get; set; }

        //Родитель
        public Transform parent
        {
            get => m_parent;
            set => SetParent(value);
        }

        //Меняет родителя
        public void SetParent(Transform parent, bool worldPositionStays = true)
        {
            // worldPositionStays is ignored here, while Unity by default changes local coordinates
            // so the world position stays the same.
            m_parent?.m_children.Remove(this);
            m_parent = parent;
            m_parent?.m_children.Add(this);
        }

        //Прямой потомок по имени
        public Transform FindChild(string name)
        {
            return m_children.Find(child => child.name == name);
        }
    }

    //Атрибут редактора
    public class SerializeField : Attribute
    {
    }

    //Подсказка редактора
    public class TooltipAttribute : Attribute
    {
        //Создаёт
        public TooltipAttribute(string tooltip)
        {
        }
    }

    //Нужный компонент
    public class RequireComponent : Attribute
    {
        //Создаёт
        public RequireComponent(Type type)
        {
        }
    }

    //Пункт меню
    public class AddComponentMenu : Attribute
    {
        //Создаёт
        public AddComponentMenu(string menuName)
        {
        }
    }

    //Вектор на плоскости
    public struct Vector2
    {
        //Координаты
        public float x, y;

        //Создаёт
        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        //Ноль
        public static Vector2 zero => new Vector2(0, 0);

        //Равны ли
        public static bool operator ==(Vector2 a, Vector2 b) => a.x == b.x && a.y == b.y;
        //Различны ли
        public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
        //Равны ли
        public override bool Equals(object other) => other is Vector2 vector && this == vector;
        //Хэш
        public override int GetHashCode() => (x, y).GetHashCode();
    }

    //Вектор в пространстве
    public struct Vector3
    {
        //Координаты
        public float x, y, z;

        //Создаёт
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    //Поворот
    public struct Quaternion
    {
    }

    //Цвет в долях
    public struct Color
    {
        //Каналы
        public float r, g, b, a;

        //Создаёт
        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        //Белый
        public static Color white => new Color(1, 1, 1, 1);
        //Чёрный
        public static Color black => new Color(0, 0, 0, 1);

        //Произведение каналов
        public static Color operator *(Color x, Color y) => new Color(x.r * y.r, x.g * y.g, x.b * y.b, x.a * y.a);

        //Смесь, t от 0 до 1
        public static Color Lerp(Color from, Color to, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
        }

        //В байты
        public static implicit operator Color32(Color c) => new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));

        //Доля в байт с округлением
        private static byte ToByte(float value) => (byte)MathF.Round(Math.Clamp(value, 0f, 1f) * 255);
    }

    //Цвет в байтах
    public struct Color32
    {
        //Каналы
        public byte r, g, b, a;

        //Создаёт
        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        //В доли
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }
}
