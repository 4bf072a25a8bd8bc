/*
 * Drives GameManagerHUD's public methods and the stub clock, then matches Example.Screen's line
 * against regular expressions. xUnit makes a new instance per test, so each test starts on a fresh
 * level 2. Static prefs and ad state carry over between tests.
 */
using UnityEngine;
using Xunit;

public class HUDTests
{
	private GameManagerHUD hud = Example.LoadScene("2");

	private void Shows(string pattern)
	{
		Assert.Matches(pattern, Example.Screen(hud));
	}

	[Fact]
	public void StartShowsLevelAndBanner()
	{
		// The banner flag is cleared first so that the True below must come from this load.
		GoogleMobileAdsScript.HideBanner();
		hud = Example.LoadScene("2");
		Shows("^Level 2, bg[12],.* shown: setting,.* banner True");
	}

	[Fact]
	public void LabelsShowScoreMovesAndTime()
	{
		hud.ShowHUD_Score(120);
		hud.ShowHUD_Move(7);
		hud.ShowHUD_Time(30);
		Shows("score 120, moves 7, time 30");
	}

	[Fact]
	public void SettingClosesByItself()
	{
		hud.HUDBot_ClickSetting();
		Shows("shown: , option in, banner False");
		// After five seconds the option panel has slid out and the banner is back. A sixth second
		// brings the setting button back.
		Time.Advance(5);
		Shows("shown: , option out, banner True");
		Time.Advance(1);
		Shows("shown: setting,");
	}

	[Fact]
	public void SoundAndMusicToggleBack()
	{
		hud.HUDBot_ClickSound();
		hud.HUDBot_ClickMusic();
		Shows("fx-off, music-off muted");
		hud.HUDBot_ClickSound();
		hud.HUDBot_ClickMusic();
		Shows("fx-on, music-on,");
	}

	[Fact]
	public void NavigationLoadsMenuSameOrNextLevel()
	{
		PlayerPrefs.SetInt("TotalLevel", 3);
		hud.Button_ClickToMenu();
		Time.Advance(1);
		Assert.Equal(0, Application.loadedLevel);
		Example.LoadScene("2").GameOver_ClickReplay();
		Time.Advance(1);
		Assert.Null(GameObject.Find("HUD"));
		Example.LoadScene("2").GameWin_ClickNext();
		Time.Advance(1);
		Assert.Equal(3, Application.loadedLevel);
		Example.LoadScene("3").GameWin_ClickNext();
		// On the last level, Next leads to the menu only once two seconds have passed.
		Time.Advance(1.5f);
		Assert.Equal(3, Application.loadedLevel);
		Time.Advance(0.5f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void WinUnlocksOnlyFromHighestUnlocked()
	{
		PlayerPrefs.SetInt("UnlockLevel", 2);
		hud.ShowGameWinWindow();
		Shows("shown: setting win,.* UnlockLevel 3");
		Example.LoadScene("1").ShowGameWinWindow();
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockLevel"));
	}

	[Fact]
	public void StarsKeepTheBest()
	{
		hud.SetStar(3);
		Shows("star1 star2 star3,.* star 3$");
		hud.SetStar(1);
		Shows("shown: setting star1,.* star 3$");
	}

	[Fact]
	public void AdsShowOneInterstitialThenTheBanner()
	{
		// The count is static, so only this test's increase is checked.
		int shown = GoogleMobileAdsScript.interstitialsShown;
		hud.ShowGameOverWindow();
		Time.Advance(5);
		hud.ShowAds();
		Time.Advance(5);
		Shows("shown: setting game-over,.* banner True, interstitials " + (shown + 1));
	}
}
