// Заглушка движка Unity, который здесь не запускается.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    //Обработчик
    public delegate void UnityAction<T0>(T0 arg0);

    //Событие
    public class UnityEvent<T0>
    {
        //Слушатели
        private readonly List<UnityAction<T0>> m_listeners = new List<UnityAction<T0>>();

        //Добавляет слушателя
        public void AddListener(UnityAction<T0> call)
        {
            m_listeners.Add(call);
        }

        //Убирает всех
        public void RemoveAllListeners()
        {
            m_listeners.Clear();
        }

        //Вызывает по порядку
        public void Invoke(T0 arg0)
        {
            foreach (var listener in m_listeners.ToArray())
                listener(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    //Галочка
    public class Toggle : MonoBehaviour
    {
        //Включена ли
        private bool m_isOn;
        //Группа
        private ToggleGroup m_group;
        //Смена значения
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        //Новое включение выключает остальных в группе, затем событие
        public bool isOn
        {
            get => m_isOn;
            set
            {
                if (m_isOn == value)
                    return;
                m_isOn = value;
                if (value && m_group != null)
                    foreach (var other in m_group.m_toggles.ToArray())
                        if (other != this)
                            other.isOn = false;
                onValueChanged.Invoke(value);
            }
        }

        //Группа: задание вносит в неё
        public ToggleGroup group
        {
            get => m_group;
            set
            {
                m_group?.m_toggles.Remove(this);
                m_group = value;
                m_group?.m_toggles.Add(this);
            }
        }
    }

    //Группа галочек
    public class ToggleGroup : MonoBehaviour
    {
        //Галочки
        internal readonly List<Toggle> m_toggles = new List<Toggle>();
    }

    //Графика
    public class Graphic : MonoBehaviour
    {
        //Холста нет: ModifyMesh вызывает хост
        public void SetVerticesDirty()
        {
        }
    }

    //Текст
    public class Text : Graphic
    {
        //Размер шрифта
        public int fontSize = 14;
        //Подбирать ли размер
        public bool resizeTextForBestFit;
        //Предел подбора
        public int resizeTextMaxSize = 40;

        //Подбор: размер самого текста
        public TextGenerator cachedTextGenerator => new TextGenerator { fontSizeUsedForBestFit = fontSize };
    }

    //Раскладка текста
    public class TextGenerator
    {
        //Подобранный размер
        public int fontSizeUsedForBestFit;
    }

    //Вершина
    public struct UIVertex
    {
        //Позиция
        public Vector3 position;
        //Цвет
        public Color32 color;
    }

    //Сетка: поток треугольников
    public class VertexHelper
    {
        //Вершины
        private readonly List<UIVertex> m_stream = new List<UIVertex>();

        //Добавляет в конец
        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            m_stream.AddRange(verts);
        }

        //Копирует в stream
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            stream.AddRange(m_stream);
        }

        //Очищает
        public void Clear()
        {
            m_stream.Clear();
        }
    }

    //Эффект сетки
    public abstract class BaseMeshEffect : MonoBehaviour
    {
        //Графика объекта
        protected Graphic graphic => GetComponent<Graphic>();

        //Включён ли на активном объекте
        public bool IsActive()
        {
            return enabled && gameObject.activeSelf;
        }

        //Меняет сетку
        public abstract void ModifyMesh(VertexHelper vertexHelper);
    }
}
