/*
 * Flips the music flag and mutes the background source to match it.
 */
using UnityEngine;

public class AudioPlayer : MonoBehaviour
{
	public bool enableSoundFX = true;

	public bool enableMusic = true;

	public AudioSource bgmSource;

	public void toggleBGM()
	{
		enableMusic = !enableMusic;
		bgmSource.mute = !enableMusic;
	}
}
