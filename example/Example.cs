// The engine's part: the scene, its start, button presses and waits.
using System;
using System.Reflection;
using UnityEngine;

public static class Example
{
	/// <summary>
	/// Builds the scene by hand and returns its HUD. LoadLevel comes first because it empties the
	/// object list and the pending waits. An unknown level name gives index -1 and throws.
	/// </summary>
	public static GameManagerHUD LoadScene(string level)
	{
		// Index 0 is the menu, where Main stops.
		Application.levels = new[] { "0.Menu", "1", "2", "3" };
		Application.LoadLevel(level);
		GameObject panel = new GameObject("GameManagerPanel");
		// Screen finds this panel by name to read the music source's mute flag.
		panel.AddComponent<AudioPlayer>().bgmSource = panel.AddComponent<AudioSource>();
		GameManagerHUD hud = new GameObject("HUD").AddComponent<GameManagerHUD>();
		hud.bgSprite = new SpriteRenderer();
		hud.listBg = new[] { new Sprite { name = "bg1" }, new Sprite { name = "bg2" } };
		hud.bonusWindow = new GameObject("bonus");
		hud.gameOverWindow = new GameObject("game-over");
		hud.hudDetails = new HUDDetails { lblLevel = new UILabel(), lblScore = new UILabel(), lblMove = new UILabel(), lblTime = new UILabel(), btnSetting = new GameObject("setting"), optionTweenPos = new GameObject("option").AddComponent<TweenPosition>(), optionTweenAlpha = new TweenAlpha(), spriteSound = new UISprite { spriteName = "fx-on" }, spriteMusic = new UISprite { spriteName = "music-on" } };
		GameWinDetails win = hud.winDetails = new GameWinDetails { gameWinWindow = new GameObject("win"), star1 = new GameObject("star1"), star2 = new GameObject("star2"), star3 = new GameObject("star3") };
		// GameObject.Find skips inactive stars, so Screen lists only the stars a win turns on.
		win.star1.SetActive(false);
		win.star2.SetActive(false);
		win.star3.SetActive(false);
		// Private Awake and then Start run through reflection, in Unity's order, after all fields
		// are set.
		foreach (string method in new[] { "Awake", "Start" })
		{
			typeof(GameManagerHUD).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(hud, null);
		}
		return hud;
	}

	public static void Main(string[] args)
	{
		PlayerPrefs.SetInt("TotalLevel", 3);
		PlayerPrefs.SetInt("UnlockLevel", 1);
		GameManagerHUD hud = LoadScene(args.Length > 0 ? args[0] : "1");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			if (words[0] == "wait")
			{
				// For example, wait 5 moves the clock five seconds on and resumes each coroutine
				// whose wait ends by then.
				Time.Advance(float.Parse(words[1]));
			}
			else
			{
				MethodInfo method = typeof(GameManagerHUD).GetMethod(words[0]);
				// Later words fill the parameters by position and are converted to each
				// parameter's type, so ShowHUD_Score 120 converts 120 that way. Absent words use
				// the declared default.
				method.Invoke(hud, Array.ConvertAll(method.GetParameters(), parameter => parameter.Position + 1 < words.Length ? Convert.ChangeType(words[parameter.Position + 1], parameter.ParameterType) : parameter.DefaultValue));
			}
			// No HUD means the command loaded a level: the menu ends the run, and any other level
			// gets a new HUD.
			if (GameObject.Find("HUD") == null)
			{
				Console.WriteLine("Loaded " + Application.loadedLevelName);
				if (Application.loadedLevel == 0)
				{
					return;
				}
				hud = LoadScene(Application.loadedLevelName);
			}
			Console.WriteLine(Screen(hud));
		}
	}

	public static string Screen(GameManagerHUD hud)
	{
		HUDDetails details = hud.hudDetails;
		string[] windows = { "setting", "bonus", "game-over", "win", "star1", "star2", "star3" };
		// Windows are listed only while active. The star count is read from Star plus the level
		// name, such as Star2.
		return string.Join(", ", details.lblLevel.text, hud.bgSprite.sprite.name, "score " + details.lblScore.text, "moves " + details.lblMove.text, "time " + details.lblTime.text, details.spriteSound.spriteName, details.spriteMusic.spriteName + (GameObject.Find("GameManagerPanel").GetComponent<AudioPlayer>().bgmSource.mute ? " muted" : ""), "shown: " + string.Join(" ", Array.FindAll(windows, window => GameObject.Find(window) != null)), "option " + (details.optionTweenPos.playedForward ? "in" : "out"), "banner " + GoogleMobileAdsScript.bannerShown, "interstitials " + GoogleMobileAdsScript.interstitialsShown, "UnlockLevel " + PlayerPrefs.GetInt("UnlockLevel"), "star " + PlayerPrefs.GetInt("Star" + Application.loadedLevelName));
	}
}
