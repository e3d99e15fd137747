using UnityEngine;

/// <summary>
/// The settings' dialog: the music and the sound, each on or off (a tap on its switch) and its
/// volume (its down and up buttons, a tenth a tap), applied to the audio at once. RecordVolume keeps
/// them on the device, where the audio reads them when it starts.
/// </summary>
public class OptionDialog_Prefab : MonoBehaviour
{
	public const string MUSIC_ON_KEY = "MusicOn";
	public const string MUSIC_VOLUME_KEY = "MusicVolume";
	public const string SOUND_ON_KEY = "SoundOn";
	public const string SOUND_VOLUME_KEY = "SoundVolume";

	const float VOLUME_STEP = 0.1f;

	public TextMesh music_TM;
	public Button musicSwitch_Btn;
	public Button musicDown_Btn;
	public Button musicUp_Btn;
	public TextMesh sound_TM;
	public Button soundSwitch_Btn;
	public Button soundDown_Btn;
	public Button soundUp_Btn;

	bool _isSetup;

	public void Setup()
	{
		if (!_isSetup)
		{
			_isSetup = true;
			musicSwitch_Btn.AddCallback(() => _Switch(AudioController.bgm));
			musicDown_Btn.AddCallback(() => _ChangeVolume(AudioController.bgm, -VOLUME_STEP));
			musicUp_Btn.AddCallback(() => _ChangeVolume(AudioController.bgm, VOLUME_STEP));
			soundSwitch_Btn.AddCallback(() => _Switch(AudioController.sfx));
			soundDown_Btn.AddCallback(() => _ChangeVolume(AudioController.sfx, -VOLUME_STEP));
			soundUp_Btn.AddCallback(() => _ChangeVolume(AudioController.sfx, VOLUME_STEP));
		}
		_Show();
	}

	void _Switch(AudioController.Channel channel)
	{
		channel.enabled = !channel.enabled;
		_Show();
	}

	void _ChangeVolume(AudioController.Channel channel, float step)
	{
		channel.defaultVolume = Mathf.Clamp01(Mathf.Round((channel.defaultVolume + step) * 10) / 10);
		_Show();
	}

	void _Show()
	{
		music_TM.text = _Label(I2.Loc.ScriptLocalization.MUSIC, AudioController.bgm);
		sound_TM.text = _Label(I2.Loc.ScriptLocalization.SOUND, AudioController.sfx);
	}

	static string _Label(string name, AudioController.Channel channel)
	{
		return name + ": " + (channel.enabled ? I2.Loc.ScriptLocalization.ON : I2.Loc.ScriptLocalization.OFF) + " " + Mathf.RoundToInt(channel.defaultVolume * 100) + "%";
	}

	public void RecordVolume()
	{
		PlayerPrefs.SetInt(MUSIC_ON_KEY, AudioController.bgm.enabled ? 1 : 0);
		PlayerPrefs.SetFloat(MUSIC_VOLUME_KEY, AudioController.bgm.defaultVolume);
		PlayerPrefs.SetInt(SOUND_ON_KEY, AudioController.sfx.enabled ? 1 : 0);
		PlayerPrefs.SetFloat(SOUND_VOLUME_KEY, AudioController.sfx.defaultVolume);
		PlayerPrefs.Save();
	}
}
