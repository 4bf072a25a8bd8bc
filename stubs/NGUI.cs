// Stand-in for NGUI's widgets.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UITweener : MonoBehaviour
{
	public bool playedForward;

	/// <summary>
	/// This only sets a flag, while NGUI's PlayForward animates the tween.
	/// </summary>
	public void PlayForward()
	{
		playedForward = true;
	}

	public void PlayReverse()
	{
		playedForward = false;
	}
}

public class TweenPosition : UITweener
{
}

public class TweenAlpha : UITweener
{
}
