using UnityEngine;

public class SoundManager : SingletonPrefab<SoundManager>
{
    //Ммузыкальная дорожка для уведомления о нажатии кнопки
    public AudioClip menuClickClip;
    //Музыкальная дорожка для игрового процесса о поедании кубика
    public AudioClip eatCheesPieceClip;
    //Музыкальаня дорожка для игрового процесса о проигрыше
    public AudioClip loseClip;
    //Музыкальаня дорожка для игрового процесса о выигрыше
    public AudioClip winClip;
    //Музыкальаня дорожка для игрового процесса о ходе
    public AudioClip moveClip;
    //Музыкальаня дорожка для игрового процесса о шахе
    [Tooltip("Звук на шах")]
    public AudioClip checkClip;

    private AudioSource m_audioSourceMain;


    //Метод инициализации звуков
    protected override void Awake()
    {
        base.Awake();
        // One shared source for every effect clip, and PlayOneShot lets clips overlap on it. The
        // 500 distances have no effect because NewAudioSource sets spatialBlend to 0.
        m_audioSourceMain = NewAudioSource(gameObject, "Sound", 500, 500, 1, null, false, false, false, false);
        m_audioSourceMain.enabled = true;
        UpdateSoundStats();
    }

    //Метод проигывает звук на шах
    public void PlayCheckSound()
    {
        m_audioSourceMain.PlayOneShot(checkClip);
    }

    //Метод проигывает звук на кнопку
    public void PlayClickMenuSound()
    {
        m_audioSourceMain.PlayOneShot(menuClickClip);
    }

    //Метод проигывает звук для поедания кубика
    public void PlayEatenCheesSound()
    {
        m_audioSourceMain.PlayOneShot(eatCheesPieceClip);
    }

    //Метод проигывает звук о проигрыше
    public void PlayLoseSound()
    {
        m_audioSourceMain.PlayOneShot(loseClip);
    }

    //Метод проигывает звук о выигрыше
    public void PlayWinSound()
    {
        m_audioSourceMain.PlayOneShot(winClip);
    }

    //Метод проигывает звук о ходе
    public void PlayMoveSound()
    {
        m_audioSourceMain.PlayOneShot(moveClip);
    }

    //Метода для обновления статуса звука
    public void UpdateSoundStats()
    {
        // Only the effects' source: the music keeps its own setting.
        m_audioSourceMain.volume = PlayerPrefsX.GetBool("soundOn", true) ? 1 : 0;
    }

    //Инициализации звук, кторые будут проигываться с данным GameObject
    public static AudioSource NewAudioSource(GameObject go, string audioName, float minDistance, float maxDistance,
        float volume, AudioClip audioClip, bool loop, bool playNow, bool playOnAwake, bool destroyAfterFinished)
    {
        var soundGameObject = new GameObject(audioName);
        soundGameObject.transform.position = go.transform.position;
        soundGameObject.transform.rotation = go.transform.rotation;
        soundGameObject.transform.parent = go.transform;
        var audioSource = soundGameObject.AddComponent<AudioSource>();
        audioSource.minDistance = minDistance;
        audioSource.maxDistance = maxDistance;
        audioSource.volume = volume;
        audioSource.clip = audioClip;
        audioSource.loop = loop;
        audioSource.playOnAwake = playOnAwake;
        audioSource.spatialBlend = 0;
        if (playNow)
            audioSource.Play();
        // With a clip the object lives for the clip's length. Without one it is destroyed at once,
        // and the returned AudioSource must not be used after that.
        if (destroyAfterFinished)
        {
            if (audioClip)
                Destroy(soundGameObject, audioClip.length);
            else
                Destroy(soundGameObject);
        }
        // Sources are grouped under an "All Audio Sources" child when go has one. Otherwise they
        // stay directly under go with zero local offset.
        if (go.transform.FindChild("All Audio Sources"))
            soundGameObject.transform.SetParent(go.transform.FindChild("All Audio Sources"));
        else
            soundGameObject.transform.SetParent(go.transform, false);
        return audioSource;
    }
}
