/*
 * Plays background music and sound effects through two channels, each of which adds its own
 * AudioSource to the controller's game object. _Init creates both channels, then restores their
 * on/off state and volume from PlayerPrefs, with on and 1 as the defaults. A channel's source
 * volume is always volume times defaultVolume, and changing either value reapplies that product.
 * BGM loops one track at a time and fades it with LeanTween. SFX plays one-shots and drops a
 * repeat of the same clip within 0.1 seconds.
 */
using System;
using UnityEngine;

public partial class AudioController : iMonoBehaviour
{
    private static AudioController _instance;
    private BGM _bgm;
    private SFX _sfx;

    /// <summary>
    /// Makes the two channels, with the player's settings kept on the device.
    /// </summary>
    void _Init()
    {
        // The channels must exist before the PlayerPrefs lines below set them. Each constructor
        // adds another AudioSource component, so a second _Init call adds more sources.
        _bgm = new BGM(this);
        _sfx = new SFX(this);
        // Setting enabled runs the hook at once: for BGM that is Resume or Pause, and for SFX it
        // is unmute or mute.
        _bgm.enabled = PlayerPrefs.GetInt(OptionDialog_Prefab.MUSIC_ON_KEY, 1) == 1;
        // While volume is still 1, the source volume becomes the stored value itself; for example,
        // 0.6 gives 0.6.
        _bgm.defaultVolume = PlayerPrefs.GetFloat(OptionDialog_Prefab.MUSIC_VOLUME_KEY, 1);
        _sfx.enabled = PlayerPrefs.GetInt(OptionDialog_Prefab.SOUND_ON_KEY, 1) == 1;
        _sfx.defaultVolume = PlayerPrefs.GetFloat(OptionDialog_Prefab.SOUND_VOLUME_KEY, 1);
    }

    /// <summary>
    /// Subclasses decide what enabling and disabling do and which source the shared controls act
    /// on.
    /// </summary>
    public abstract class Channel
    {
        protected AudioController _audioController;
        protected AudioSource _audioSource;
        /// <summary>
        /// A scale applied on top of volume; the source receives volume * _defaultVolume.
        /// </summary>
        protected float _defaultVolume;

        protected abstract void _OnEnable();
        protected abstract void _OnDisable();
        protected abstract AudioSource _GetSource();

        /// <summary>
        /// Starts true without calling _OnEnable; the first hook call comes from the assignment in
        /// _Init.
        /// </summary>
        bool _enabled = true;
        float _volume = 1;

        public Channel(AudioController audioController)
        {
            _audioController = audioController;
            _audioSource = audioController.gameObject.AddComponent<AudioSource>();
            _defaultVolume = 1;
        }

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                // Every set runs a hook, even when the value does not change, so enabling an
                // enabled BGM calls Resume again.
                _enabled = value;
                if (value)
                    _OnEnable();
                else
                    _OnDisable();
            }
        }

        /// <summary>
        /// The share of the default volume the channel plays at: 1 is the default volume, 0 silence.
        /// </summary>
        public float volume
        {
            get { return _volume; }
            set
            {
                _volume = value;
                // For example, volume 0.5 with a default of 0.8 sets the source to 0.4.
                _GetSource().volume = value * _defaultVolume;
            }
        }

        public AudioSource source
        {
            get { return _GetSource(); }
        }

        public void Pause()
        {
            _GetSource().Pause();
        }

        public void Resume()
        {
            _GetSource().UnPause();
        }

        public void Stop()
        {
            _GetSource().Stop();
        }

        public float defaultVolume
        {
            get { return _defaultVolume; }
            set
            {
                _defaultVolume = value;
                // Reassigning the share through the volume setter pushes the new product to the
                // source without changing the share.
                volume = _volume;
            }
        }

        public void SetPitch(float pitch)
        {
            _GetSource().pitch = pitch;
        }
    }

    public partial class BGM : Channel
    {
        /// <summary>
        /// Compared with the requested id so that the same track is not restarted while it is
        /// playing.
        /// </summary>
        private TOS.BgmId _lastBgmId;

        const float FADE_TIME = 1f;

        protected override void _OnDisable()
        {
            Pause();
        }

        protected override void _OnEnable()
        {
            Resume();
        }

        /// <summary>
        /// Plays the track looped, fading in from the volume the channel is at; the track playing
        /// already goes on. With the music off it waits, paused.
        /// </summary>
        public void Play(TOS.BgmId bgmId)
        {
            AudioSource source = _GetSource();
            // isPlaying is false for a paused or stopped source, so a paused track with the same
            // id restarts from the beginning.
            if (source.isPlaying && bgmId == _lastBgmId)
                return;
            _lastBgmId = bgmId;
            // Preload fills the loader's audioClip, which the next line reads, so these two steps
            // must stay in this order.
            ResourcesManager.AudioLoader.BGM.Preload(bgmId);
            source.clip = ResourcesManager.AudioLoader.BGM.audioClip;
            source.loop = true;
            source.Play();
            // The clip is started first and then paused, so a later enable resumes it.
            if (!enabled)
                Pause();
            // Tweens from the current share up to 1, so after FadeOut to 0 the new track rises
            // from silence over FADE_TIME.
            FadeIn();
        }

        public void FadeOut(Action onComplete = null)
        {
            _Fade(0, onComplete);
        }

        public void FadeIn(Action onComplete = null)
        {
            _Fade(1, onComplete);
        }

        void _Fade(float toVolume, Action onComplete = null)
        {
            // Each tween step writes through the volume setter, so defaultVolume still scales it:
            // a mid-fade value of 0.5 with a default of 0.8 gives 0.4.
            LeanTween.value(_audioController.gameObject, volume, toVolume, FADE_TIME)
                .setOnUpdate(value => volume = value)
                .setOnComplete(() => {
                    if (onComplete != null)
                        onComplete();
                });
        }
    }

    public partial class SFX : Channel
    {
        private AudioClip _lastClip;
        private float _lastClipTime;

        /// <summary>
        /// The same clip again within this time of its last play would sound twice at once.
        /// </summary>
        const float SAME_CLIP_TIME = 0.1f;

        protected override void _OnDisable()
        {
            // Disabling mutes instead of pausing, so one-shots still start while the channel is
            // off; they just make no sound.
            _GetSource().mute = true;
        }

        protected override void _OnEnable()
        {
            _GetSource().mute = false;
        }

        public void PlayPitch(TOS.SfxId audioId, float pitch)
        {
            // The pitch stays on the shared source and applies to later plays until it is set
            // again.
            SetPitch(pitch);
            Play(audioId);
        }

        public void Play(TOS.SfxId audioId)
        {
            // Loads the clip from Resources on every call, using the enum member's name as the
            // path.
            Play(Resources.Load<AudioClip>(audioId.ToString()));
        }

        public void Play(AudioClip audioClip)
        {
            // Example: the same clip at 1.00 s and 1.05 s plays once, and again at 1.12 s plays a
            // second time. A different clip always plays and becomes the new last clip.
            if (audioClip == _lastClip && Time.time - _lastClipTime < SAME_CLIP_TIME)
                return;
            _lastClip = audioClip;
            _lastClipTime = Time.time;
            _GetSource().PlayOneShot(audioClip);
        }

        public void PlayAfter(TOS.SfxId audioId, float time)
        {
            PlayAfter(Resources.Load<AudioClip>(audioId.ToString()), time);
        }

        public void PlayAfter(AudioClip audioClip, float time)
        {
            // The 0.1 s repeat check runs when the delayed call fires, not when it is scheduled.
            LeanTween.delayedCall(_audioController.gameObject, time, param => Play(audioClip));
        }
    }
}
