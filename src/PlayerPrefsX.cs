using UnityEngine;

//Класс хранит логические значения в PlayerPrefs как 1 или 0
public static class PlayerPrefsX
{
    //Метод читает логическое значение или defaultValue
    public static bool GetBool(string name, bool defaultValue)
    {
        return PlayerPrefs.GetInt(name, defaultValue ? 1 : 0) == 1;
    }

    //Метод сохраняет логическое значение
    public static void SetBool(string name, bool value)
    {
        PlayerPrefs.SetInt(name, value ? 1 : 0);
    }
}
