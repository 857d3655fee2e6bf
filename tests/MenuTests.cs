/*
 * Covers the menu-side scenes: the splash, the loading counters, the main menu buttons, the exit
 * and back-key panels, the music setting and the free-credit buttons. The music setting is stored
 * in BMON, BMOFF and S. Ads show up only as lines in the output text. So the tests prime a
 * provider by calling its init and load methods, then check which provider's line was written;
 * this shows the order of fallbacks. Cooldowns are driven by writing a past time into a
 * PlayerPrefs string and letting a frame recompute the remaining time.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Splash, loading, main menu, music setting, free credits.</summary>
public class MenuTests : Play
{
	[Fact]
	public void FreePointsShowUntilClaimedAndClaimAddsTen()
	{
		// The free points panel shows until Claim is tapped. Claim adds 10 to PUR, and the panel
		// stays hidden after the menu reloads.
		Start("MainMenuCode", "wait 0.1");
		Assert.True(On("MainMenuCode.FreePoints"));

		Run("tap MainMenuCode.Claim", "wait 0.1");

		Assert.False(On("MainMenuCode.FreePoints"));
		Assert.Equal(10, PlayerPrefs.GetInt("PUR"));
		Start("MainMenu", "wait 0.1");
		Assert.False(On("MainMenuCode.FreePoints"));
	}

	[Fact]
	public void NewPlayerGoesFromTheSplashToARunningRace()
	{
		// The splash writes only its own scene line through 3.4 s and hands over to MainMenu by
		// 3.6 s.
		Assert.Equal("scene Presents\n", Start("Presents", "wait 3.4"));
		Assert.Contains("scene MainMenu", Run("wait 0.2"));

		// Play sets Restart to 1 at once, but Garage loads only between 0.9 and 1.1 s.
		Run("tap MainMenuCode.Play", "wait 0.9");
		Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
		Assert.Equal("MainMenu", Scene);
		Assert.Contains("scene Garage", Run("wait 0.2"));

		Run("tap GarageCode.BNext1");
		Assert.Equal("Environment", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("Bike1"));

		// Level1 swaps the level panel for the loading panel. Level is stored, and L1 and the
		// traffic light start, between 3.9 and 4.1 s after the tap.
		Run("wait 0.1", "tap LevelSelectionCode.Level1", "wait 3.9");
		Assert.False(On("LevelSelectionCode.Pannel"));
		Assert.True(On("LevelSelectionCode.LoadingPannel"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level"));
		Run("wait 0.2");
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.True(On("LevelSelectionCode.L1"));
		Assert.True(Script<TrafficLightCode>().enabled);

		// Gas shows between 5.8 and 6.0 s after the traffic light starts; timestop is then true,
		// and the timer reads 01 after another 1.1 s.
		Run("wait 5.8");
		Assert.False(On("TrafficLightCode.Gas"));
		Run("wait 0.2");
		Assert.True(On("TrafficLightCode.Gas"));
		Assert.True(On("TrafficLightCode.BikeCamera"));
		Assert.True(GameTime.timestop);
		Run("wait 1.1");
		Assert.Equal("01", Text("GameTime.TimeR"));
	}

	[Fact]
	public void LoadingCountsToAHundredThenLoadsTheMainMenu()
	{
		// The counter reads 05 on the first frame and 100 by 3.92 s, when Text2 shows; MainMenu
		// loads within the next 0.1 s.
		Start("Loading", "wait 0.02");
		Off("Loading.Text2");
		Assert.Equal("05", Text("Loading.TimeR"));

		Run("wait 3.7");
		Assert.False(On("Loading.Text2"));
		Run("wait 0.2");
		Assert.Equal("100", Text("Loading.TimeR"));
		Assert.True(On("Loading.Text2"));
		Assert.Equal("Loading", Scene);
		Assert.Contains("scene MainMenu", Run("wait 0.1"));
	}

	[Fact]
	public void LoadingAdsShowsAdMobOrElseStartAppOnceAtTwoAndAHalfSeconds()
	{
		// With both providers primed, the banner is written at 2.5 s and the first provider's
		// interstitial just after it. In LoadingAds only the other provider is primed, and its
		// interstitial appears by 2.6 s.
		Start("Loading");
		admob.Admob.Instance().initAdmob("", "");
		admob.Admob.Instance().loadInterstitial();
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		Assert.Equal("banner defaultBanner TOP_LEFT\n", Run("wait 2.5"));
		Assert.Equal("ad admob interstitial\n", Run("wait 0.04"));

		Start("LoadingAds");
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		Assert.Equal("ad startapp interstitial\n", Run("wait 2.6"));
	}

	[Fact]
	public void LoadingCounterCountsTheSameWayAndStays()
	{
		// LoadingCounter reaches 100 like Loading does, but its Invoke of t1 is logged as not
		// callable and the scene never changes.
		string shown = Start("LoadingCounter", "wait 3.9");

		Assert.Contains("log Trying to Invoke method: LoadingCounter.t1 couldn't be called.", shown);
		Assert.Equal("100", Text("LoadingCounter.TimeR"));
		Run("wait 0.5");
		Assert.Equal("LoadingCounter", Scene);
	}

	[Fact]
	public void MainMenuButtonsLeadToTheirScenesAndPages()
	{
		// Shop loads Garage between 0.9 and 1.1 s after the tap.
		Start("MainMenu", "wait 0.1", "tap MainMenuCode.Shop", "wait 0.9");
		Assert.Equal("MainMenu", Scene);
		Assert.Contains("scene Garage", Run("wait 0.2"));

		Start("MainMenu", "wait 0.1");
		// The rate, more and privacy buttons only open their URLs; Help loads its scene at once.
		Assert.Contains("url https://play.google.com/store/apps/details?id=com.example.bikeracing", Run("tap MainMenuCode.RateUs"));
		Assert.Contains("url https://play.google.com/store/apps/dev?id=0000000000000000000", Run("tap MainMenuCode.MoreUs"));
		Assert.Contains("url https://privacy.example/privacy-policy/", Run("tap MainMenuCode.privacyPolicy"));
		Off("MainMenuCode.SettingPannel");
		Run("tap MainMenuCode.Setting");
		Assert.True(On("MainMenuCode.SettingPannel"));
		Assert.Contains("scene Help", Run("tap MainMenuCode.Help"));
	}

	[Fact]
	public void ExitShowsOneAdThenThePanelAndYesQuits()
	{
		// No with the panel closed leaves it hidden.
		Start("MainMenu", "wait 0.1", "tap MainMenuCode.No");
		Assert.False(On("MainMenuCode.ExitPannel"));

		// Exit writes one ad line and shows the panel between 0.9 and 1.1 s later. A second Exit
		// after No writes no ad.
		Assert.Contains("ad heyzap interstitial", Run("tap MainMenuCode.Exit", "wait 0.9"));
		Assert.False(On("MainMenuCode.ExitPannel"));
		Run("wait 0.2");
		Assert.True(On("MainMenuCode.ExitPannel"));
		Assert.DoesNotContain("ad ", Run("tap MainMenuCode.No", "tap MainMenuCode.Exit"));

		Assert.Contains("quit", Run("tap MainMenuCode.Yes"));
		Assert.True(Runtime.QuitRequested);
	}

	[Fact]
	public void ExitFallsBackToStartAppWhenHeyzapHasNoAd()
	{
		// With the first provider's ad already shown, Exit writes the fallback provider's
		// interstitial instead.
		Start("MainMenu", "wait 0.1");
		Heyzap.HZInterstitialAd.Show();

		Assert.Contains("ad startapp interstitial", Run("tap MainMenuCode.Exit"));
	}

	[Fact]
	public void BackKeyShowsTheQuitPanelThenNoReloadsAndYesQuits()
	{
		Start("MainMenu", "wait 0.1");
		// Escape shows the quit panel; No reloads MainMenu and Yes quits.
		Off("QuitCode.Quit");

		Run("key Escape");
		Assert.True(On("QuitCode.Quit"));
		Assert.Contains("scene MainMenu", Run("tap QuitCode.No"));

		Assert.Contains("quit", Run("key Escape", "tap QuitCode.Yes"));
	}

	[Theory]
	[InlineData("MainMenu", "SettingCode")]
	[InlineData("Garage", "GarageCode")]
	[InlineData("Environment", "ButtonsCode")]
	public void MusicButtonsKeepTheKeysPairedAndSwapTheButtons(string scene, string script)
	{
		// In each of the three scenes, MButtonOn sets BMON = 1, BMOFF = 0 and S = 1 and swaps
		// MusicOn for MusicOff; MButtonOff reverses all of it.
		Start(scene, "wait 0.1", "tap " + script + ".MButtonOn", "wait 0.04");
		Assert.Equal((1, 0, 1), (PlayerPrefs.GetInt("BMON"), PlayerPrefs.GetInt("BMOFF"), PlayerPrefs.GetInt("S")));
		Assert.False(On(script + ".MusicOn"));
		Assert.True(On(script + ".MusicOff"));

		Run("tap " + script + ".MButtonOff", "wait 0.04");
		Assert.Equal((0, 1, 0), (PlayerPrefs.GetInt("BMON"), PlayerPrefs.GetInt("BMOFF"), PlayerPrefs.GetInt("S")));
		Assert.True(On(script + ".MusicOn"));
		Assert.False(On(script + ".MusicOff"));
	}

	[Fact]
	public void SoundFollowsSInEveryScene()
	{
		// In the menu, S = 1 disables the MainMenu audio source. In Environment it sets
		// AudioListener.volume to 0 and silences the click on Later.
		Start("MainMenu", "wait 0.1", "tap SettingCode.MButtonOn", "wait 0.04");
		Assert.False(Object("Sound1.MainMenu").GetComponent<AudioSource>().enabled);
		Run("tap SettingCode.MButtonOff", "wait 0.04");
		Assert.True(Object("Sound1.MainMenu").GetComponent<AudioSource>().enabled);
		Run("tap SettingCode.Cross");
		Assert.False(On("SettingCode.SettingPannel"));

		Start("Environment", "wait 0.1", "tap ButtonsCode.MButtonOn", "wait 0.04");
		Assert.Equal(0, AudioListener.volume);
		Assert.DoesNotContain("sound", Run("tap ButtonsCode.Later"));
		Run("tap ButtonsCode.MButtonOff", "wait 0.04");
		Assert.Equal(1, AudioListener.volume);
		Assert.Contains("sound ButtonsCode.Click", Run("tap ButtonsCode.Later"));
	}

	/// <summary>
	/// Writes a time the given number of seconds in the past into key, as though the button had
	/// been pressed then.
	/// </summary>
	static void PressedAgo(string key, int seconds) { PlayerPrefs.SetString(key, Convert.ToString(DateTime.Now.AddSeconds(-seconds))); }

	[Fact]
	public void TwoStarButtonAddsFiveAndCountsDownThreeMinutes()
	{
		// Two-star adds 5 and starts a three-minute countdown under H, shown as m:ss. Either of
		// two values is accepted in case the clock ticks over a second. At 180 s it reads Free and
		// spin shows again.
		Start("Garage", "wait 0.1", "tap Credit.TwoStarButton", "wait 0.04");
		Assert.Equal(5, PlayerPrefs.GetInt("PUR"));
		Assert.False(On("Credit.spin"));
		Assert.Contains(Text("Credit.RTime"), new[] { "2:59", "2:58" });

		PressedAgo("H", 30);
		Run("wait 0.04");
		Assert.Contains(Text("Credit.RTime"), new[] { "2:29", "2:28" });
		PressedAgo("H", 150);
		Run("wait 0.04");
		Assert.Contains(Text("Credit.RTime"), new[] { "0:29", "0:28" });
		PressedAgo("H", 180);
		Run("wait 0.04");
		Assert.Equal("Free", Text("Credit.RTime"));
		Assert.True(On("Credit.spin"));
	}

	[Fact]
	public void FiveStarButtonShowsARewardedVideoAndCountsDownFiveMinutes()
	{
		// Five-star writes a rewarded ad line, adds 10 and starts a five-minute countdown under
		// HE; at 300 s it reads Free.
		Start("MainMenu", "wait 0.1", "tap MainMenuCode.Shop", "wait 1.1");
		Assert.Contains("ad admob rewarded", Run("tap CreditVideoAdd.FiveStarButton", "wait 0.04"));
		Assert.Equal(10, PlayerPrefs.GetInt("PUR"));
		Assert.Contains(Text("CreditVideoAdd.RTime"), new[] { "4:59", "4:58" });

		PressedAgo("HE", 270);
		Run("wait 0.04");
		Assert.Contains(Text("CreditVideoAdd.RTime"), new[] { "0:29", "0:28" });
		PressedAgo("HE", 300);
		Run("wait 0.04");
		Assert.Equal("Free", Text("CreditVideoAdd.RTime"));
	}

	[Fact]
	public void RewardedVideoFallsBackToHeyzapThenUnityAdsWhichGivesNothing()
	{
		// With only the second provider primed, it is used and still pays 10. With none primed,
		// the last fallback logs a failure and grants nothing, so PUR stays 10.
		Start("Garage", "wait 0.1");
		Heyzap.HeyzapAds.Start("", 0);
		Heyzap.HZIncentivizedAd.fetch();
		Assert.Contains("ad heyzap incentivized", Run("tap CreditVideoAdd.FiveStarButton"));
		Assert.Equal(10, PlayerPrefs.GetInt("PUR"));

		Start("Garage", "wait 0.1");
		Assert.Contains("log Ad failed", Run("tap CreditVideoAdd.FiveStarButton"));
		Assert.Equal(10, PlayerPrefs.GetInt("PUR"));
	}
}
