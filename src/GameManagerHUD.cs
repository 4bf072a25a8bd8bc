/*
 * Drives the in-game HUD for a level scene whose scene name is its level number. Other scripts
 * reach it through the static instance to update the score, move and time labels and to open the
 * bonus, win and game-over windows. The win and game-over windows also start a timed ad sequence.
 * The win window and star display save unlock and best-star progress in PlayerPrefs.
 */
using System.Collections;
using UnityEngine;

public class GameManagerHUD : MonoBehaviour
{
	public static GameManagerHUD instance;

	public SpriteRenderer bgSprite;

	public Sprite[] listBg;

	public HUDDetails hudDetails;

	public GameObject bonusWindow;

	public GameObject gameOverWindow;

	public GameWinDetails winDetails;

	private AudioPlayer ap;

	private bool isShowSetting;

	private bool isLoadingAds;

	private int countShowAds;

	private void Awake()
	{
		// Set in Awake, so the instance exists before any Start callback can use it.
		instance = this;
	}

	private void Start()
	{
		ap = GameObject.Find("GameManagerPanel").GetComponent<AudioPlayer>();
		ShowBanner();
		// Picks the background at random. The upper bound is exclusive, so every sprite in listBg
		// can be chosen.
		int index = Random.Range(0, listBg.Length);
		bgSprite.sprite = listBg[index];
		// All three windows start hidden. The win and game-over windows are hidden with show set
		// to false, so these calls do not trigger ads or unlock progress.
		ShowBonusWindow(false);
		ShowGameWinWindow(false);
		ShowGameOverWindow(false);
		hudDetails.lblLevel.text = "Level "+Application.loadedLevelName;
	}

	public void ShowHUD_Score(long score)
	{
		hudDetails.lblScore.text = string.Empty + score;
		countShowAds++;
	}

	public void ShowHUD_Move(int move)
	{
		hudDetails.lblMove.text = string.Empty + move;
	}

	public void ShowHUD_Time(int t)
	{
		hudDetails.lblTime.text = string.Empty + t;
	}

	public void HUDBot_ClickSetting()
	{
		if (!isShowSetting)
		{
			isShowSetting = true;
			hudDetails.btnSetting.SetActive(false);
			if (isShowSetting)
			{
				hudDetails.optionTweenPos.gameObject.SetActive(true);
				HideBanner();
				hudDetails.optionTweenPos.PlayForward();
				hudDetails.optionTweenAlpha.PlayForward();
				StartCoroutine(AutoClosingOption());
			}
		}
	}

	/// <summary>
	/// After 5 seconds the option panel tweens back. The setting button reappears 1 second later,
	/// once the reverse tween has had time to play.
	/// </summary>
	private IEnumerator AutoClosingOption()
	{
		yield return new WaitForSeconds(5f);
		ShowBanner();
		isShowSetting = false;
		hudDetails.optionTweenPos.PlayReverse();
		hudDetails.optionTweenAlpha.PlayReverse();
		yield return new WaitForSeconds(1f);
		hudDetails.btnSetting.SetActive(true);
	}

	public void Button_ClickToMenu()
	{
		StartCoroutine(ActionBackMenu());
	}

	private IEnumerator ActionBackMenu()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("0.Menu");
	}

	public void HUDBot_ClickSound()
	{
		if (ap.enableSoundFX)
		{
			ap.enableSoundFX = false;
			hudDetails.spriteSound.spriteName = "fx-off";
		}
		else
		{
			ap.enableSoundFX = true;
			hudDetails.spriteSound.spriteName = "fx-on";
		}
	}

	public void HUDBot_ClickMusic()
	{
		if (ap.enableMusic)
		{
			// The icon is chosen from enableMusic as it stands before toggleBGM runs.
			hudDetails.spriteMusic.spriteName = "music-off";
		}
		else
		{
			hudDetails.spriteMusic.spriteName = "music-on";
		}
		ap.toggleBGM();
	}

	public void GameOver_ClickReplay()
	{
		StartCoroutine(ActionClickReplay());
	}

	private IEnumerator ActionClickReplay()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(Application.loadedLevel);
	}

	public void GameWin_ClickNext()
	{
		StartCoroutine(ActionClickNext());
	}

	private IEnumerator ActionClickNext()
	{
		yield return new WaitForSeconds(1f);
		// Requires a numeric scene name, or int.Parse throws. For example, level "4" with
		// TotalLevel 5 loads "5", while level "5" goes to the menu. If TotalLevel was never saved,
		// GetInt returns 0, so every win leads to the menu.
		int curLevel = int.Parse(Application.loadedLevelName);
		int totalLevel = PlayerPrefs.GetInt("TotalLevel");
		curLevel++;
		if (curLevel > totalLevel)
		{
			Button_ClickToMenu();
		}
		else
		{
			Application.LoadLevel(string.Empty + curLevel);
		}
	}

	private void ShowBanner()
	{
		GoogleMobileAdsScript.ShowBanner();
	}

	private void HideBanner()
	{
		GoogleMobileAdsScript.HideBanner();
	}

	public void ShowBonusWindow(bool show = true)
	{
		bonusWindow.SetActive(show);
	}

	public void ShowGameOverWindow(bool show = true)
	{
		if (show)
		{
			ShowAds();
		}
		gameOverWindow.SetActive(show);
	}

	public void ShowGameWinWindow(bool show = true)
	{
		if (show)
		{
			ShowAds();
			int unlockLevel = PlayerPrefs.GetInt("UnlockLevel");
			int currentLevel = int.Parse(Application.loadedLevelName);
			// Unlocking advances only when the player wins the newest unlocked level. For example,
			// with UnlockLevel 3, winning level 3 stores 4, and replaying level 2 changes nothing.
			if (currentLevel == unlockLevel)
			{
				PlayerPrefs.SetInt("UnlockLevel", currentLevel + 1);
			}
		}
		winDetails.gameWinWindow.SetActive(show);
	}

	public void SetStar(int star)
	{
		winDetails.star1.SetActive(false);
		winDetails.star2.SetActive(false);
		winDetails.star3.SetActive(false);
		// Values outside 1 to 3 leave all stars hidden.
		switch (star)
		{
		case 1:
			winDetails.star1.SetActive(true);
			break;
		case 2:
			winDetails.star1.SetActive(true);
			winDetails.star2.SetActive(true);
			break;
		case 3:
			winDetails.star1.SetActive(true);
			winDetails.star2.SetActive(true);
			winDetails.star3.SetActive(true);
			break;
		}
		string levelStar = "Star" + Application.loadedLevelName;
		if (PlayerPrefs.HasKey(levelStar))
		{
			int lastStar = PlayerPrefs.GetInt(levelStar);
			// Keeps the best result. With 2 stars saved, a score of 3 stores 3, but a score of 1
			// keeps 2.
			if (lastStar >= star)
			{
				return;
			}
		}
		PlayerPrefs.SetInt(levelStar, star);
	}

	public void ShowAds()
	{
		// While the sequence of about 9.5 seconds runs, any further calls are ignored, so opening
		// both windows shows only one interstitial.
		if (!isLoadingAds)
		{
			StartCoroutine(ReloadAds());
		}
	}

	private IEnumerator ReloadAds()
	{
		isLoadingAds = true;
		yield return new WaitForSeconds(0.5f);
		GoogleMobileAdsScript.ShowInterstitial();
		yield return new WaitForSeconds(5f);
		GoogleMobileAdsScript.RequestInterstitial();
		GoogleMobileAdsScript.CreateBanner();
		yield return new WaitForSeconds(4f);
		GoogleMobileAdsScript.ShowBanner();
		isLoadingAds = false;
	}
}
