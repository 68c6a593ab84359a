using UnityEngine;

/// <summary>
///     Класс ипользутек для яаза музы на экранах
/// </summary>
public class MusicUpdater : MonoBehaviour
{
    //Переменная для привязки суда галочки на экране
    private UnityEngine.UI.Toggle toggle;

    private bool isPlaySoundClickOnStart;

    //Метод вызывает при старте сцены
    private void Start()
    {
        toggle = GetComponent<UnityEngine.UI.Toggle>(); //регистрация обхекта на экранн
        if (toggle == null) return;
      
        // Registered before isOn is restored, so loading a different saved value also runs
        // ToggleMusic and applies it to MusicManager.
        toggle.onValueChanged.AddListener(ToggleMusic); //Добавление слушателя
        toggle.isOn = PlayerPrefsX.GetBool("musicOn", true); //выставление состояни звука в соотвествии с ранее установленными настройками

        // Added after the restore so that loading the saved state plays no click.
        toggle.onValueChanged.AddListener(isOn => SingletonPrefab<SoundManager>.Instance.PlayClickMenuSound()); //звук включения и музы
    }

    //Метод вызываетя при изменения музыкальной галочки на экране
    private void ToggleMusic(bool isOn)
    {
        PlayerPrefsX.SetBool("musicOn", isOn);
        SingletonPrefab<MusicManager>.Instance.UpdateMusicStatus();
    }
}
