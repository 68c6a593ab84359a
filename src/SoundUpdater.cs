using UnityEngine;

//Класс содержит логику обновления состояния звука на экрана
public class SoundUpdater : MonoBehaviour
{
    //Переменная для привязки суда галочки на экране
    UnityEngine.UI.Toggle _toggle;

    //Метод инициализации
    void Start()
    {
        // Needs a Toggle on the same object.
        _toggle = GetComponent<UnityEngine.UI.Toggle>();
        // Same order as MusicUpdater: the saving listener goes before isOn is restored and the
        // click listener after, so restoring plays no sound.
        _toggle.onValueChanged.AddListener(ToggleSound);
        _toggle.isOn = PlayerPrefsX.GetBool("soundOn", true);
        _toggle.onValueChanged.AddListener(isOn => SingletonPrefab<SoundManager>.Instance.PlayClickMenuSound()); 
    }

    //Метод для обновления состояния звука в проект
    void ToggleSound(bool isOn)
    {
        PlayerPrefsX.SetBool("soundOn", isOn); //Сохранения данных о звуки в PlayerPrefs
        SingletonPrefab<SoundManager>.Instance.UpdateSoundStats(); //Обновления аудиомгенедера
    }
}
