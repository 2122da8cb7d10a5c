/*
 * Plays the game's music and sounds, one AudioSource per cue. Awake stores this component in
 * Instance, and other scripts, such as the controller's clock and combo code, call it through
 * SoundManager.Instance. Instance is null until Awake runs and then holds the last SoundManager to
 * wake.
 */
using UnityEngine;

/// <summary>
/// Music and sounds of the game; musicOnOff and soundOnOff (1 = on) switch them.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance;

	public int musicOnOff = 1;
	public int soundOnOff = 1;

	public AudioSource backgroundMusic;
	public AudioSource backgroundMenuMusic;
	public AudioSource soundClick;
	public AudioSource soundCorrect;
	public AudioSource soundWrong;
	public AudioSource soundHintInactivity;
	public AudioSource clock;
	public AudioSource clockEnd;

	void Awake()
	{
		Instance = this;
	}

	void PlayMusic(AudioSource music)
	{
		if (musicOnOff == 1) {
			music.Play();
		}
	}

	void PlaySound(AudioSource sound)
	{
		if (soundOnOff == 1) {
			sound.Play();
		}
	}

	/// <summary>
	/// Play methods go through PlayMusic or PlaySound, so any flag value other than 1 silences that
	/// cue; the Stop methods call Stop directly, whatever the flags say.
	/// </summary>
	public void BackgroundMusicPlay() { PlayMusic(backgroundMusic); }
	public void BackgroundMusicStop() { backgroundMusic.Stop(); }
	public void BackgroundMenuMusicPlay() { PlayMusic(backgroundMenuMusic); }
	public void BackgroundMenuMusicStop() { backgroundMenuMusic.Stop(); }
	public void SoundClickPlay() { PlaySound(soundClick); }
	public void SoundCorrectPlay() { PlaySound(soundCorrect); }
	public void SoundWrongPlay() { PlaySound(soundWrong); }
	public void SoundHintInactivity() { PlaySound(soundHintInactivity); }
	public void ClockPlay() { PlaySound(clock); }
	public void ClockPlayStop() { clock.Stop(); }
	public void ClockEndPlay() { PlaySound(clockEnd); }
}
