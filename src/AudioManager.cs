/*
 * Plays audio clips through fixed pools of AudioSource components that Awake adds to this object:
 * one for in-game background music, one for out-game background music, ten for effects and ten for
 * voices. A play request takes the first idle source of its pool. It stores the requested volume
 * in that pool's dictionary and sets the real volume to that value times the pool's on/off factor,
 * so the on/off methods can later rescale every used source. Lookups by clip search the pools in a
 * fixed order and return the first source whose last assigned clip matches. Until Awake runs the
 * pools are empty, so play requests do nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Pairs a pooled AudioSource with the clip last assigned to it; the clip stays after playback
    /// ends, so clip lookups still find the source once it is idle.
    /// </summary>
    private class AudioSourceClip
    {
        public AudioSource src;
        public AudioClip clip;

        public AudioSourceClip(AudioSource _src, AudioClip _clip)
        {
            src = _src;
            clip = _clip;
        }
    }

    /// <summary>
    /// Pool sizes: the number of sources Awake creates per category, which caps how many sounds of
    /// that kind can play at once; with one BGM source each, a new BGM request while one is playing
    /// does not play.
    /// </summary>
    private const int sameTimePlayIngameBGMCount = 1;
    private const int sameTimePlayOutgameBGMCount = 1;
    private const int sameTimePlayEffectCount = 10;
    private const int sameTimePlayVoiceCount = 10;

    /// <summary>
    /// Guards Awake so the pools are filled only once for this component.
    /// </summary>
    private bool m_isAwake = false;
    private List<AudioSourceClip> m_vIngameBGMAudioSource = new List<AudioSourceClip>();
    private List<AudioSourceClip> m_vOutgameBGMAudioSource = new List<AudioSourceClip>();
    private List<AudioSourceClip> m_vEffectAudioSources = new List<AudioSourceClip>();
    private List<AudioSourceClip> m_vVoiceAudioSources = new List<AudioSourceClip>();
    /// <summary>
    /// Holds the volume last passed to PlayAudioClip for each source, so the on/off methods can
    /// recompute the real volume; a source enters its dictionary on its first play and is never
    /// removed.
    /// </summary>
    private Dictionary<AudioSource, float> m_dictIngameBGMAudioSourceVolume = new Dictionary<AudioSource, float>();
    private Dictionary<AudioSource, float> m_dictOutgameBGMAudioSourceVolume = new Dictionary<AudioSource, float>();
    private Dictionary<AudioSource, float> m_dictEffectAudioSourceVolume = new Dictionary<AudioSource, float>();
    private Dictionary<AudioSource, float> m_dictVoiceAudioSourceVolume = new Dictionary<AudioSource, float>();
    /// <summary>
    /// Category factors, only ever 1 or 0 after an on/off call; each play multiplies its requested
    /// volume by the factor of its category.
    /// </summary>
    private float m_IngameBGMVolume = 1.0f;
    private float m_OutgameBGMVolume = 1.0f;
    private float m_effectVolume = 1.0f;
    private float m_VoiceVolume = 1.0f;

    static AudioManager m_instance = null;

    /// <summary>
    /// Returns the cached instance, set by Awake or, on an access before that, by a scene search;
    /// it returns null while no AudioManager exists in the scene.
    /// </summary>
    public static AudioManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = FindObjectOfType(typeof(AudioManager)) as AudioManager;
            }
            return m_instance;
        }
    }

    void Awake()
    {
        if (!m_isAwake)
        {
            // Setting the instance here means Instance needs no scene search afterwards.
            m_instance = this;

            // BGM
            for (int i = 0; i < sameTimePlayIngameBGMCount; ++i)
            {
                // Every pooled source lives on this same GameObject; the pair starts with no clip.
                AudioSourceClip _chan = new AudioSourceClip(gameObject.AddComponent<AudioSource>() as AudioSource, null);
                m_vIngameBGMAudioSource.Add(_chan);
            }
            for (int i = 0; i < sameTimePlayOutgameBGMCount; ++i)
            {
                AudioSourceClip _chan = new AudioSourceClip(gameObject.AddComponent<AudioSource>() as AudioSource, null);
                m_vOutgameBGMAudioSource.Add(_chan);
            }

            // Effect, Voice
            for (int i = 0; i < sameTimePlayEffectCount; ++i)
            {
                AudioSourceClip _chan = new AudioSourceClip(gameObject.AddComponent<AudioSource>() as AudioSource, null);
                m_vEffectAudioSources.Add(_chan);
            }
            for (int i = 0; i < sameTimePlayVoiceCount; ++i)
            {
                AudioSourceClip _chan = new AudioSourceClip(gameObject.AddComponent<AudioSource>() as AudioSource, null);
                m_vVoiceAudioSources.Add(_chan);
            }

            m_isAwake = true;
        }
    }

    /// <summary>
    /// Returns the first effect source that is not playing, scanning in creation order; returns
    /// null when all ten are busy, and PlayAudioClip then skips the sound.
    /// </summary>
    private AudioSourceClip GetEmptyEffectAudioSource()
    {
        foreach (AudioSourceClip src in m_vEffectAudioSources)
        {
            if (false == src.src.isPlaying)
            {
                return src;
            }
        }

        // 空きが無かったら??
        return null;
    }

    /// <summary>
    /// Same scan as the effect pool, over the ten voice sources.
    /// </summary>
    private AudioSourceClip GetEmptyVoiceAudioSource()
    {
        foreach (AudioSourceClip src in m_vVoiceAudioSources)
        {
            if (false == src.src.isPlaying)
            {
                return src;
            }
        }

        // 空きが無かったら??
        return null;
    }

    /// <summary>
    /// Same scan over the single in-game BGM source, so it returns null whenever that source is
    /// playing.
    /// </summary>
    private AudioSourceClip GetEmptyIngameBGMAudioSource()
    {
        foreach (AudioSourceClip src in m_vIngameBGMAudioSource)
        {
            if (false == src.src.isPlaying)
            {
                return src;
            }
        }

        // 空きが無かったら??
        return null;
    }

    /// <summary>
    /// Same scan over the single out-game BGM source.
    /// </summary>
    private AudioSourceClip GetEmptyOutgameBGMAudioSource()
    {
        foreach (AudioSourceClip src in m_vOutgameBGMAudioSource)
        {
            if (false == src.src.isPlaying)
            {
                return src;
            }
        }

        // 空きが無かったら??
        return null;
    }

    /// <summary>
    /// Searches the in-game BGM, out-game BGM, effect and voice pools in that order and returns the
    /// first pair whose last assigned clip equals the argument, playing or not. Example: if the
    /// same clip was played on effect sources 0 and 3, source 0 is returned, so stop and volume
    /// calls reach only that one.
    /// </summary>
    private AudioSourceClip FindAudioSource(AudioClip clip)
    {
        int _count = m_vIngameBGMAudioSource.Count;
        for (int i = 0; i < _count; ++i)
        {
            if (m_vIngameBGMAudioSource[i].clip == clip)
            {
                return m_vIngameBGMAudioSource[i];
            }
        }

        _count = m_vOutgameBGMAudioSource.Count;
        for (int i = 0; i < _count; ++i)
        {
            if (m_vOutgameBGMAudioSource[i].clip == clip)
            {
                return m_vOutgameBGMAudioSource[i];
            }
        }

        _count = m_vEffectAudioSources.Count;
        for (int i = 0; i < _count; ++i)
        {
            if (m_vEffectAudioSources[i].clip == clip)
            {
                return m_vEffectAudioSources[i];
            }
        }

        _count = m_vVoiceAudioSources.Count;
        for (int i = 0; i < _count; ++i)
        {
            if (m_vVoiceAudioSources[i].clip == clip)
            {
                return m_vVoiceAudioSources[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Public wrapper that exposes only the AudioSource of the found pair, or null when no source
    /// has this clip recorded.
    /// </summary>
    public void FindAudioSource(AudioClip clip, out AudioSource outSrc)
    {
        AudioSourceClip _srcClipPair = FindAudioSource(clip);

        if (null == _srcClipPair)
        {
            outSrc = null;
        }
        else
        {
            outSrc = _srcClipPair.src;
        }
    }

    /// <summary>
    /// Switches in-game BGM on or off: each source that has played gets its stored requested volume
    /// times 1 or 0, and the factor is kept for later plays. Example: a source played at 0.6 drops
    /// to 0 when turned off and returns to 0.6 when turned on.
    /// </summary>
    public void IngameBGMOnOff(bool isOn)
    {
        float _volume = isOn == true ? 1.0f : 0f;
        foreach (KeyValuePair<AudioSource, float> kvp in m_dictIngameBGMAudioSourceVolume)
        {
            kvp.Key.volume = _volume * kvp.Value;
        }

        m_IngameBGMVolume = _volume;
    }
    /// <summary>
    /// Same as the in-game switch, for the out-game BGM dictionary and factor.
    /// </summary>
    public void OutgameBGMOnOff(bool isOn)
    {
        float _volume = isOn == true ? 1.0f : 0f;
        foreach (KeyValuePair<AudioSource, float> kvp in m_dictOutgameBGMAudioSourceVolume)
        {
            kvp.Key.volume = _volume * kvp.Value;
        }

        m_OutgameBGMVolume = _volume;
    }

    /// <summary>
    /// Same as the in-game switch, for the effect dictionary and factor.
    /// </summary>
    public void EffectOnOff(bool isOn)
    {
        float _volume = isOn == true ? 1.0f : 0f;
        foreach (KeyValuePair<AudioSource, float> kvp in m_dictEffectAudioSourceVolume)
        {
            kvp.Key.volume = _volume * kvp.Value;
        }

        m_effectVolume = _volume;
    }

    /// <summary>
    /// Same as the in-game switch, for the voice dictionary and factor.
    /// </summary>
    public void VoiceOnOff(bool isOn)
    {
        float _volume = isOn == true ? 1.0f : 0f;
        foreach (KeyValuePair<AudioSource, float> kvp in m_dictVoiceAudioSourceVolume)
        {
            kvp.Key.volume = _volume * kvp.Value;
        }

        m_VoiceVolume = _volume;
    }

    /// <summary>
    /// Stops every source of the pool, idle ones included; clips stay assigned, so clip lookups
    /// still find them.
    /// </summary>
    public void StopIngameBGM()
    {
        foreach (AudioSourceClip src in m_vIngameBGMAudioSource)
        {
            src.src.Stop();
        }
    }

    public void StopOutgameBGM()
    {
        foreach (AudioSourceClip src in m_vOutgameBGMAudioSource)
        {
            src.src.Stop();
        }
    }



    /// <summary>
    /// Pauses only the sources whose AudioSource currently holds this clip.
    /// </summary>
    public void PauseIngameBGM(AudioClip clip)
    {
        foreach (AudioSourceClip src in m_vIngameBGMAudioSource)
        {
            if (src.src.clip == clip)
            {
                src.src.Pause();
            }
        }
    }
    /// <summary>
    /// Pauses every in-game BGM source regardless of clip.
    /// </summary>
    public void PauseIngameBGM()
    {
        foreach (AudioSourceClip src in m_vIngameBGMAudioSource)
        {
            src.src.Pause();
        }
    }

    public void PauseOutgameBGM(AudioClip clip)
    {
        foreach (AudioSourceClip src in m_vOutgameBGMAudioSource)
        {
            if (src.src.clip == clip)
            {
                src.src.Pause();
            }
        }
    }
    public void PauseOutgameBGM()
    {
        foreach (AudioSourceClip src in m_vOutgameBGMAudioSource)
        {
            src.src.Pause();
        }
    }



    /// <summary>
    /// Matches on the pair's recorded clip; PlayAudioClip sets it together with AudioSource.clip,
    /// so this reaches the same sources as the pause overload.
    /// </summary>
    public void ResumeIngameBGM(AudioClip clip)
    {
        foreach (AudioSourceClip src in m_vIngameBGMAudioSource)
        {
            if (src.clip == clip)
            {
                src.src.Play();
            }
        }
    }
    /// <summary>
    /// Calls Play on every in-game BGM source, whether it was paused or stopped.
    /// </summary>
    public void ResumeIngameBGM()
    {
        foreach (AudioSourceClip src in m_vIngameBGMAudioSource)
        {
            src.src.Play();
        }
    }

    public void ResumeOutgameBGM(AudioClip clip)
    {
        foreach (AudioSourceClip src in m_vOutgameBGMAudioSource)
        {
            if (src.clip == clip)
            {
                src.src.Play();
            }
        }
    }

    public void ResumeOutgameBGM()
    {
        foreach (AudioSourceClip src in m_vOutgameBGMAudioSource)
        {
            src.src.Play();
        }
    }



    /// <summary>
    /// Requests full volume on the in-game BGM pool; the final volume still follows the category
    /// factor.
    /// </summary>
    public void PlayIngameBGMClip(AudioClip clip, bool isLoop)
    {
        PlayAudioClip(clip, isLoop, AudioType.IngameBGM, 1f);
    }

    public void PlayOutgameBGMClip(AudioClip clip, bool isLoop)
    {
        PlayAudioClip(clip, isLoop, AudioType.OutgameBGM, 1f);
    }

    /// <summary>
    /// Convenience overloads fill in no looping and/or a requested volume of 1 before calling the
    /// full PlayAudioClip.
    /// </summary>
    public void PlayAudioClip(AudioClip clip, float volume, AudioType eAudioType)
    {
        PlayAudioClip(clip, false, eAudioType, volume);
    }

    public void PlayAudioClip(AudioClip clip, AudioType eAudioType)
    {
        PlayAudioClip(clip, false, eAudioType, 1f);
    }

    public void PlayAudioClip(AudioClip clip, bool isLoop, AudioType eAudioType)
    {
        PlayAudioClip(clip, isLoop, eAudioType, 1f);
    }

    /// <summary>
    /// Plays a clip on an idle source of the given category; a null clip or a full pool returns
    /// without playing, and any type other than Effect, Voice and IngameBGM uses the out-game BGM
    /// pool.
    /// </summary>
    public void PlayAudioClip(AudioClip clip, bool isLoop, AudioType eAudioType, float volume)
    {
        if (clip == null)
        {
            return;
        }

        AudioSourceClip src = null;

        switch (eAudioType)
        {
            // Effect
            case AudioType.Effect:
                src = GetEmptyEffectAudioSource();
                break;

            // Voice
            case AudioType.Voice:
                src = GetEmptyVoiceAudioSource();
                break;

            // BGM
            case AudioType.IngameBGM:
                src = GetEmptyIngameBGMAudioSource();
                break;
            default:
                src = GetEmptyOutgameBGMAudioSource();
                break;

        }

        // With no idle source the request ends here, leaving the volume dictionary unchanged.
        if (src == null)
        {
            return;
        }

        float _resultVolume;

        Dictionary<AudioSource, float> _dictAudioSourceVolume;

        // Picks the category factor and the dictionary that the matching on/off method walks.
        switch (eAudioType)
        {
            // Effect
            case AudioType.Effect:
                _resultVolume = m_effectVolume;
                _dictAudioSourceVolume = m_dictEffectAudioSourceVolume;
                break;

            // Voice
            case AudioType.Voice:
                _resultVolume = m_VoiceVolume;
                _dictAudioSourceVolume = m_dictVoiceAudioSourceVolume;
                break;

            // BGM
            case AudioType.IngameBGM:
                _resultVolume = m_IngameBGMVolume;
                _dictAudioSourceVolume = m_dictIngameBGMAudioSourceVolume;
                break;

            // BGM
            default:
                _resultVolume = m_OutgameBGMVolume;
                _dictAudioSourceVolume = m_dictOutgameBGMAudioSourceVolume;
                break;
        }

        // Stores the requested volume, not the result, so an on/off call can restore it; the entry
        // is overwritten each time the source is reused.
        if (_dictAudioSourceVolume.ContainsKey(src.src))
        {
            _dictAudioSourceVolume[src.src] = volume;
        }
        else
        {
            _dictAudioSourceVolume.Add(src.src, volume);
        }

        // Keeps the pair's clip and the AudioSource's clip equal; clip lookups read the pair, clip
        // pauses read the AudioSource.
        src.clip = src.src.clip = clip;
        src.src.loop = isLoop;
        // Example: volume 0.5 with the category on gives 0.5; with it off gives 0, and turning it
        // on later gives 0.5 from the dictionary.
        src.src.volume = volume * _resultVolume;
        src.src.Play();
    }
    /// <summary>
    /// Stops the first source found for the clip, only if it is still playing; other sources
    /// holding the same clip go on.
    /// </summary>
    public void StopAudioClip(AudioClip clip)
    {
        AudioSourceClip src = FindAudioSource(clip);

        if (src != null && src.src.isPlaying)
        {
            src.src.Stop();
        }
    }

    /// <summary>
    /// True only when the first source found for the clip is playing; later sources with the same
    /// clip are not checked.
    /// </summary>
    public bool IsPlaying(AudioClip clip)
    {
        AudioSourceClip src = FindAudioSource(clip);

        if (src == null || !src.src.isPlaying)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns the real volume, after the category factor, not the requested one; 0 when no source
    /// has this clip recorded.
    /// </summary>
    public float GetVolume(AudioClip clip)
    {
        AudioSourceClip src = FindAudioSource(clip);

        if (src == null)
        {
            return 0;
        }

        return src.src.volume;
    }

    /// <summary>
    /// Changes only a playing source and only its AudioSource volume; the stored requested volume
    /// stays, so the next on/off call for the category replaces this value.
    /// </summary>
    public void SetVolume(AudioClip clip, float volume)
    {
        AudioSourceClip src = FindAudioSource(clip);

        if (src != null && src.src.isPlaying)
        {
            src.src.volume = volume;
        }
    }
}
