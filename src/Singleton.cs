using UnityEngine;

//Базовый класс менеджера, который создаётся сам, если его нет на сцене
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    //Единственный экземпляр менеджера
    private static T m_instance;

    //Экземпляр со сцены, а если его нет, то новый объект с именем класса
    public static T Instance
    {
        get
        {
            if (!m_instance)
                m_instance = FindObjectOfType<T>() ?? new GameObject(typeof(T).Name).AddComponent<T>();
            return m_instance;
        }
    }
}
