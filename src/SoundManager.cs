/*
 * Plays the achievement, fail and level-complete clips through one shared effects source, so each
 * new clip replaces the one before it, and mutes all audio through the listener's volume. Awake
 * sets instance on every copy, so instance holds the copy that woke last.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;
	public AudioSource TrafficAmbiance;
	public AudioSource EffectsSource;
	public AudioClip AchievementSound, LevelFailSound, LevelCompleteSound;

	void Awake ()
	{
		instance = this;
	}

	public void SetAchievementSound ()
	{
		PlaySound (AchievementSound);
	}

	public void SetLevelFailSound ()
	{
		PlaySound (LevelFailSound);
	}

	public void SetLevelCompleteSound ()
	{
		PlaySound (LevelCompleteSound);
	}

	void PlaySound (AudioClip clip)
	{
		EffectsSource.clip = clip;
		EffectsSource.Play ();
	}

	/// <summary>
	/// Mutes or unmutes every sound at once through the listener.
	/// </summary>
	public void MuteSounds (bool shouldMute)
	{
		AudioListener.volume = shouldMute ? 0 : 1;
	}
}
