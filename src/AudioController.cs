using System;
using UnityEngine;

public partial class AudioController : iMonoBehaviour
{
    /// <summary>
    /// Singleton that owns one background-music channel and one sound-effect channel.
    /// </summary>
    private static AudioController _instance;
    private BGM _bgm;
    private SFX _sfx;

    void _Init()
    {
    }

    /// <summary>
    /// Base for an audio channel. Subclasses supply the AudioSource and the enable and disable
    /// behaviour.
    /// </summary>
    public abstract class Channel
    {
        protected AudioController _audioController;
        protected AudioSource _audioSource;
        /// <summary>
        /// Volume that the channel returns to. Fading and setting volume are measured against it.
        /// </summary>
        protected float _defaultVolume;

        protected abstract void _OnEnable();
        protected abstract void _OnDisEnable();
        protected abstract AudioSource _GetSource();

        public Channel(AudioController audioController)
        {
        }

        public bool enabled
        {
            set
            {
            }
        }

        public float volume
        {
            set
            {
            }
        }

        /// <summary>
        /// Pause and Resume keep the playback position, while Stop does not.
        /// </summary>
        public void Pause()
        {
        }

        public void Resume()
        {
        }

        public void Stop()
        {
        }

        public float defaultVolume
        {
            set
            {
            }
        }

        public void SetPitch(float pitch)
        {
        }
    }

    public partial class BGM : Channel
    {
        /// <summary>
        /// Remembers the last track played.
        /// </summary>
        private TOS.BgmId _lastBgmId;

        protected override void _OnDisEnable()
        {
        }

        protected override void _OnEnable()
        {
        }

        public void Play(TOS.BgmId bgmId)
        {
        }

        public void FadeOut(Action onComplete = null)
        {
        }

        public void FadeIn(Action onComplete = null)
        {
        }

        /// <summary>
        /// Both fade directions share this method and differ only in the target volume.
        /// </summary>
        void _Fade(float toVolume, Action onComplete = null)
        {
        }
    }

    public partial class SFX : Channel
    {
        /// <summary>
        /// The last clip and the time it played, kept so repeated plays of the same clip can be
        /// detected.
        /// </summary>
        private AudioClip _lastClip;
        private float _lastClipTime;

        protected override void _OnDisEnable()
        {
        }

        protected override void _OnEnable()
        {
        }

        public void PlayPitch(TOS.SfxId audioId, float pitch)
        {
        }

        public void Play(TOS.SfxId audioId)
        {
        }

        public void Play(AudioClip audioClip)
        {
        }

        /// <summary>
        /// Plays the sound after a delay of time seconds.
        /// </summary>
        public void PlayAfter(TOS.SfxId audioId, float time)
        {
        }

        public void PlayAfter(AudioClip audioClip, float time)
        {
        }
    }
}
