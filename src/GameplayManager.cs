using UnityEngine;

//Класс хранит настройки партии, выбранные игроком
public class GameplayManager : Singleton<GameplayManager>
{
    //Показывать ли сетку
    public bool gridVisible;
    //Показывать ли подсказки
    public bool helpVisible;
    //Включён ли кубик
    public bool rollingBall;
    //Время партии в минутах, 0 без таймера
    public int timerGame;
    //Название сложности ИИ
    public string difficulty;
    //Сторона игрока
    public string colorSide;

    //Метод включает или выключает сетку
    public void ToggleGridVisible(bool visible)
    {
        gridVisible = visible;
    }

    //Метод включает или выключает подсказки
    public void ToggleHelpVisible(bool visible)
    {
        helpVisible = visible;
    }

    //Метод включает или выключает кубик
    public void ToggleRollingBall(bool rolling)
    {
        rollingBall = rolling;
    }

    //Метод задаёт время партии
    public void SetTimerGame(int minutes)
    {
        timerGame = minutes;
    }

    //Метод задаёт сложность
    public void SetDifficulty(string name)
    {
        difficulty = name;
    }

    //Метод задаёт сторону игрока
    public void SetColorSide(string name)
    {
        colorSide = name;
    }
}
