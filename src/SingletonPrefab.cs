using UnityEngine;

//Базовый класс менеджера, который берётся из префаба на сцене вместе с его дорожками
public class SingletonPrefab<T> : MonoBehaviour where T : MonoBehaviour
{
    //Единственный экземпляр менеджера
    public static T Instance { get; private set; }

    //Метод инициализации: этот объект становится экземпляром
    protected virtual void Awake()
    {
        Instance = this as T;
    }
}
