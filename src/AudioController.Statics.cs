using UnityEngine;

/// <summary>
/// The other half of AudioController: the channel constructors and sources, and the static calls
/// by category name. "BGM" is the music channel; every other category plays on the sound-effect
/// channel.
/// </summary>
public partial class AudioController
{
    public partial class BGM
    {
        public BGM(AudioController audioController) : base(audioController)
        {
        }

        protected override AudioSource _GetSource()
        {
            return _audioSource;
        }
    }

    public partial class SFX
    {
        public SFX(AudioController audioController) : base(audioController)
        {
        }

        protected override AudioSource _GetSource()
        {
            return _audioSource;
        }
    }

    /// <summary>
    /// The controller is the one Core carries; it makes its channels at once.
    /// </summary>
    void Awake()
    {
        _instance = this;
        _Init();
    }

    /// <summary>
    /// The music and the effects channels, which the settings set; null before the controller
    /// exists.
    /// </summary>
    public static BGM bgm
    {
        get { return _instance == null ? null : _instance._bgm; }
    }

    public static SFX sfx
    {
        get { return _instance == null ? null : _instance._sfx; }
    }

    /// <summary>
    /// Plays the track on the music channel.
    /// </summary>
    public static void PlayMusic(TOS.BgmId bgmId)
    {
        if (_instance != null)
            _instance._bgm.Play(bgmId);
    }

    /// <summary>
    /// The channel of the category, or null before the controller exists.
    /// </summary>
    static Channel _ChannelOf(string category)
    {
        if (_instance == null)
            return null;
        return category == "BGM" ? (Channel)_instance._bgm : _instance._sfx;
    }

    /// <summary>
    /// Stops the music playlist.
    /// </summary>
    public static void StopPlaylist()
    {
        StopAll("BGM", true);
    }

    /// <summary>
    /// Stops everything playing in the category, at once.
    /// </summary>
    public static void StopAll(string category, bool immediately)
    {
        Channel channel = _ChannelOf(category);
        if (channel != null)
            channel.Stop();
    }

    /// <summary>
    /// Stops the sound; it plays on the channel of its category.
    /// </summary>
    public static void Stop(string audioId)
    {
        StopAll(audioId, true);
    }

    /// <summary>
    /// Plays the sound on the channel of its category.
    /// </summary>
    public static void Play(string audioId)
    {
        SFX sfx = _ChannelOf(audioId) as SFX;
        if (sfx != null)
            sfx.Play((TOS.SfxId)System.Enum.Parse(typeof(TOS.SfxId), audioId));
    }

    public static void setVolume(string category, float volume)
    {
        Channel channel = _ChannelOf(category);
        if (channel != null)
            channel.volume = volume;
    }
}
