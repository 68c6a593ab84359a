using UnityEngine;

//Класс проигрывает музыку на экранах
public class MusicManager : SingletonPrefab<MusicManager>
{
    //Музыкальная дорожка экранов
    public AudioClip musicClip;

    //Источник музыки
    private AudioSource m_audioSourceMusic;

    //Метод инициализации музыки по сохранённой настройке
    protected override void Awake()
    {
        base.Awake();
        m_audioSourceMusic = SoundManager.NewAudioSource(gameObject, "Music", 500, 500, 1, musicClip, true, false, false, false);
        UpdateMusicStatus();
    }

    //Метод включает или выключает музыку по настройке
    public void UpdateMusicStatus()
    {
        if (PlayerPrefsX.GetBool("musicOn", true))
            m_audioSourceMusic.Play();
        else
            m_audioSourceMusic.Stop();
    }
}
