using UnityEngine;
using UnityEngine.UI;

//Класс содержит логику вытавления любых катинок на экрана пользователем. Принцип чек бокса.
[RequireComponent(typeof(UnityEngine.UI.Toggle))]
public class ToggleSprite : MonoBehaviour
{
    //GameObject с включенной катинкой
    public GameObject activePart;
    //GameObject с выключенной катинкой
    public GameObject inactivePart;
    //логика Чекбокса
    Toggle toggle;
    //логика группы чекбоксов
    ToggleGroup toggleGroup;

    //Инициализация
    void Awake()
    {
        toggle = GetComponent<Toggle>();
        toggleGroup = toggle.group;
        // Clears only listeners added from script; listeners set in the Inspector stay.
        toggle.onValueChanged.RemoveAllListeners();
        toggle.onValueChanged.AddListener(ChangeValue);
        // Syncs the sprites at start. A toggle that starts on also plays a click and pushes its
        // option to GameplayManager.
        ChangeValue(toggle.isOn);
    }

    //Метод обработки нажатие на список чек-боксов
    void ChangeValue(bool isOn)
    {
        if (isOn) //Если нажали то
        {
            SingletonPrefab<SoundManager>.Instance.PlayClickMenuSound();
            activePart.SetActive(true);
            inactivePart.SetActive(false);
            //проверка, какой группы чек бокс нажали
            switch (toggle.group.name)
            {
                case "GridContainer": //группы чек бокса вытавление сетки
                    // Names other than "On" and "Off" change nothing.
                    if (name.Equals("On"))
                        Singleton<GameplayManager>.Instance.ToggleGridVisible(true);
                    else if (name.Equals("Off"))
                        Singleton<GameplayManager>.Instance.ToggleGridVisible(false);
                    break;
                case "HelpContainer": //группы чек бокса вытавление подсказок
                    if (name.Equals("On"))
                        Singleton<GameplayManager>.Instance.ToggleHelpVisible(true);
                    else if (name.Equals("Off"))
                        Singleton<GameplayManager>.Instance.ToggleHelpVisible(false);
                    break;
                case "RollContainer": //группы чек бокса вытавление кубика
                    if (name.Equals("On"))
                        Singleton<GameplayManager>.Instance.ToggleRollingBall(true);
                    else if (name.Equals("Off"))
                        Singleton<GameplayManager>.Instance.ToggleRollingBall(false);
                    break;
                case "TimeContainer": //группы чек бокса вытавление таймера
                    // Any name other than "None" must parse as an integer, or int.Parse throws
                    // FormatException.
                    if (name.Equals("None"))
                        Singleton<GameplayManager>.Instance.SetTimerGame(0);
                    else
                        Singleton<GameplayManager>.Instance.SetTimerGame(int.Parse(name));
                    break;
                case "DifficultContainer": //группы чек бокса вытавление ии сложности
                    Singleton<GameplayManager>.Instance.SetDifficulty(name);
                    break;
                case "ColorContainer": //группы чек бокса вытавление сторона пользователя
                    Singleton<GameplayManager>.Instance.SetColorSide(name);
                    break;
            }
        }
        else //Если снимает то выставляем значения
        {
            // No click on turning off, so switching within a group plays one click, from the newly
            // selected toggle.
            activePart.SetActive(false);
            inactivePart.SetActive(true);
        }
    }
}
