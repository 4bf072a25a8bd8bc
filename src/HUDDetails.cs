/*
 * Groups the HUD's labels, setting button, option tweens and sound and music sprites in one
 * object.
 */
using UnityEngine;

[System.Serializable]
public class HUDDetails
{
	public UILabel lblLevel;

	public UILabel lblScore;

	public UILabel lblMove;

	public UILabel lblTime;

	public GameObject btnSetting;

	public TweenPosition optionTweenPos;

	public TweenAlpha optionTweenAlpha;

	public UISprite spriteSound;

	public UISprite spriteMusic;
}
