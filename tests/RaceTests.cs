/*
 * Plays the race scenes through the Play host, tapping named objects, waiting simulated seconds
 * and sending trigger entries, then checks which objects are active, PlayerPrefs values,
 * GameTime.timestop, Time.timeScale and the "ad", "scene", "url" and "log" lines the game prints.
 * An ad network counts as ready only when a test calls its SDK setup between Start and the first
 * wait, so comparing printed lines shows which network the game chose and in what order it falls
 * back. Static flags such as GameTime.timestop and the ButtonsCode camera requests are set
 * directly to put a script in the state under test.
 */
using System;
using System.Linq;
using Heyzap;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>Level selection, countdown, race clock, race buttons, checkpoints, skip timer, crash, finish line.</summary>
public class RaceTests : Play
{
	/// <summary>
	/// Tapping a level shows the loading panel, shows an AdMob interstitial and starts the level
	/// about four seconds after the tap.
	/// </summary>
	[Fact]
	public void LevelTwoStartsAfterAnInterstitialAndRestartCodeShowsIt()
	{
		Start("Environment");
		// AdMob is set up before any wait runs, so it is already ready when Level2 is tapped.
		admob.Admob.Instance().initAdmob("", "");
		Run("wait 0.1", "tap LevelSelectionCode.Level2");
		Assert.False(On("LevelSelectionCode.Pannel"));
		Assert.True(On("LevelSelectionCode.LoadingPannel"));
		Assert.Contains("ad admob interstitial", Run("wait 2"));

		// The level is stored between 3.9 s (2 + 1.9) and 4.1 s (3.9 + 0.2) after the tap, which
		// brackets a four-second delay.
		Run("wait 1.9");
		Assert.Equal(0, PlayerPrefs.GetInt("Level"));
		Run("wait 0.2");
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.True(On("LevelSelectionCode.L2"));
		Assert.False(On("LevelSelectionCode.LoadingPannel"));
		Assert.True(On("LevelSelectionCode.TrafficLights"));
		Assert.True(Script<TrafficLightCode>().enabled);
		// Exactly one RestartCode object is active, and it matches the chosen level.
		Assert.Equal(new[] { "RestartCode.Lev2" }, Runtime.Objects.Where(o => o.name.StartsWith("RestartCode.") && o.activeSelf).Select(o => o.name));
	}

	[Fact]
	public void WithoutAnAdNetworkTheLevelStillStarts()
	{
		// The 4.1 s wait passes the same four-second delay, and with no SDK set up the game prints
		// no "ad " line.
		string shown = Start("Environment", "wait 0.1", "tap LevelSelectionCode.Level7", "wait 4.1");

		Assert.DoesNotContain("ad ", shown);
		Assert.Equal(7, PlayerPrefs.GetInt("Level"));
		Assert.True(On("LevelSelectionCode.L7"));
	}

	[Fact]
	public void PageButtonsAndTheMenuAndGarageButtonsOfLevelSelection()
	{
		Start("Environment", "wait 0.1", "tap LevelSelectionCode.R1");
		// Each tuple lists the first page panel, the second page panel and one arrow object, so
		// the taps that follow can be traced page by page.
		Assert.Equal((false, true, true), (On("LevelSelectionCode.ButtonPannel1"), On("LevelSelectionCode.ButtonPannel2"), On("LevelSelectionCode.ll2")));
		Run("tap LevelSelectionCode.Left2");
		Assert.Equal((true, false, true), (On("LevelSelectionCode.ButtonPannel1"), On("LevelSelectionCode.ButtonPannel2"), On("LevelSelectionCode.RR1")));
		Run("tap LevelSelectionCode.Left1");
		Assert.True(On("LevelSelectionCode.ButtonPannel2"));
		Run("tap LevelSelectionCode.R2");
		Assert.True(On("LevelSelectionCode.ButtonPannel1"));

		// The main menu goes through the Loading scene; a new Start is needed because the race
		// scene has been left.
		Assert.Contains("scene Loading", Run("tap LevelSelectionCode.MainMenu"));
		Start("Environment", "wait 0.1");
		Assert.Contains("scene Garage", Run("tap LevelSelectionCode.Garage"));
		// Going to the garage from level selection stores Restart as 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
	}

	[Fact]
	public void TrafficLightsCountDownThenHandOverTheControls()
	{
		// 4.04 s is just past the four-second level start. BikeSound is turned off here so that
		// turning it back on can be seen later.
		Start("Environment", "wait 0.1", "tap LevelSelectionCode.Level1", "wait 4.04");
		Object("TrafficLightCode.BikeSound").GetComponent<AudioSource>().enabled = false;
		Assert.False(GameTime.timestop);
		Assert.False(On("TrafficLightCode.Gas"));
		Assert.False(Object("TrafficLightCode.Gas").GetComponent<Image>().enabled);
		Assert.False(On("TrafficLightCode.Pause"));

		// Lights advance once a second: red to yellow at 1 s, yellow to green at 2 s, "LetsGo" at
		// 3 s, the idle clip by 3.5 s and the bike sound by 4.5 s.
		Run("wait 1");
		Assert.Equal((false, true), (On("TrafficLightCode.R"), On("TrafficLightCode.Y")));
		Run("wait 1");
		Assert.Equal((false, true), (On("TrafficLightCode.Y"), On("TrafficLightCode.G")));
		Run("wait 1");
		Assert.Equal((false, true), (On("TrafficLightCode.G"), On("TrafficLightCode.LetsGo")));
		Run("wait 0.5");
		Assert.Equal("idle", Object("TrafficLightCode.Biker").GetComponent<Animation>().clip);
		Run("wait 1");
		Assert.True(Object("TrafficLightCode.BikeSound").GetComponent<AudioSource>().enabled);
		Run("wait 1.45");
		// At 5.95 s the controls are still hidden; by 6.0 s they are shown and the clock runs.
		Assert.False(On("TrafficLightCode.Gas"));

		Run("wait 0.05");
		Assert.True(GameTime.timestop);
		Assert.True(On("TrafficLightCode.Gas") && On("TrafficLightCode.Brake") && On("TrafficLightCode.Time") && On("TrafficLightCode.GScore"));
		Assert.True(Object("TrafficLightCode.Brake").GetComponent<Image>().enabled);
		Assert.Equal((false, true), (On("TrafficLightCode.StartCamera"), On("TrafficLightCode.BikeCamera")));
		Assert.False(On("TrafficLightCode.LetsGo") || On("TrafficLightCode.BlackPannel") || On("TrafficLightCode.TrafficPannel"));
	}

	[Fact]
	public void RaceClockCountsOnlyWhileTimestopIsTrue()
	{
		// timestop is set again after the first check because the clock stayed at "00" through the
		// first 1.1 s.
		GameTime.timestop = true;
		Start("GameTime", "wait 1.1");
		Assert.Equal("00", Text("GameTime.TimeR"));

		GameTime.timestop = true;
		Run("wait 2.5");
		// The text shows whole seconds in two digits: 2.5 s counted shows "02", and adding 0.6 s
		// gives 3.1 s, which shows "03".
		Assert.Equal("02", Text("GameTime.TimeR"));
		GameTime.timestop = false;
		Run("wait 2");
		Assert.Equal("02", Text("GameTime.TimeR"));
		GameTime.timestop = true;
		Run("wait 0.6");
		Assert.Equal("03", Text("GameTime.TimeR"));
	}

	[Fact]
	public void PauseShowsOneAdAndFreezesAfterASecondUntilResume()
	{
		Start("Environment");
		// Unity Ads is the only ready network, so pausing shows its video.
		Advertisement.Initialize("");
		Run("wait 0.1");
		GameTime.timestop = true;
		// The pause panel is hidden first so that the tap turning it on can be seen.
		Off("ButtonsCode.PausePannel");

		Assert.Contains("ad unityads video", Run("tap ButtonsCode.pause", "wait 0.9"));
		Assert.True(On("ButtonsCode.PausePannel"));
		// The freeze comes between 0.9 s and 1.1 s after the tap. Until then time still runs, and
		// after it the main camera is off and the race clock stops.
		Assert.Equal(1, Time.timeScale);
		Run("wait 0.2");
		Assert.Equal(0, Time.timeScale);
		Assert.False(On("ButtonsCode.MainCamera"));
		Assert.False(GameTime.timestop);

		Run("tap ButtonsCode.Resume", "wait 0.3");
		Assert.Equal(1, Time.timeScale);
		Assert.True(On("ButtonsCode.MainCamera"));
		Assert.True(GameTime.timestop);
		// Resume restores time at once, but the pause panel stays up for between 0.3 s and 0.5 s.
		Assert.True(On("ButtonsCode.PausePannel"));
		Run("wait 0.2");
		Assert.False(On("ButtonsCode.PausePannel"));
		// A second pause in the same race prints no ad line.
		Assert.DoesNotContain("ad ", Run("tap ButtonsCode.pause"));
	}

	[Fact]
	public void ResumeWithinTheFirstSecondCancelsTheFreeze()
	{
		// Resume at 0.5 s comes before the one-second freeze, so time keeps running afterwards.
		Start("Environment", "wait 0.1", "tap ButtonsCode.pause", "wait 0.5", "tap ButtonsCode.Resume", "wait 1");

		Assert.Equal(1, Time.timeScale);
		Assert.True(On("ButtonsCode.MainCamera"));
	}

	[Fact]
	public void PauseFallsBackToAppLovinThenStartApp()
	{
		// With AppLovin and StartApp both ready, AppLovin wins. With only StartApp ready after the
		// second Start, StartApp is used.
		Start("Environment");
		AppLovin.SetSdkKey("");
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
		StartAppWrapper.init();
		StartAppWrapper.loadAd();
		Assert.Contains("ad applovin interstitial", Run("wait 0.1", "tap ButtonsCode.pause"));

		Start("Environment");
		StartAppWrapper.init();
		StartAppWrapper.loadAd();
		Assert.Contains("ad startapp interstitial", Run("wait 0.1", "tap ButtonsCode.pause"));
	}

	[Fact]
	public void LeavingTheRaceClearsItsCoins()
	{
		Start("Environment", "wait 0.1");
		PlayerPrefs.SetInt("CPUR", 4);
		// Within 0.04 s the main button removes CPUR, resets Restart to 0 and loads the Loading
		// scene.
		Assert.Contains("scene Loading", Run("tap ButtonsCode.MainButton", "wait 0.04"));
		Assert.Equal((false, 0), (PlayerPrefs.HasKey("CPUR"), PlayerPrefs.GetInt("Restart")));

		Start("Environment", "wait 0.1");
		PlayerPrefs.SetInt("CPUR", 4);
		// The timeScale of 0 checks that restarting sets time back to 1, along with CR = 1 and
		// Restart = 0.
		Time.timeScale = 0;
		Assert.Contains("scene Environment", Run("tap ButtonsCode.RestartButton"));
		Assert.Equal((false, 0, 1, 1f), (PlayerPrefs.HasKey("CPUR"), PlayerPrefs.GetInt("Restart"), PlayerPrefs.GetInt("CR"), Time.timeScale));

		PlayerPrefs.SetInt("CPUR", 4);
		// Next clears CPUR at once, but the scene load comes later, between 0.3 s and 0.4 s after
		// the tap.
		Assert.DoesNotContain("scene", Run("wait 0.1", "tap ButtonsCode.NextButton", "wait 0.3"));
		Assert.False(PlayerPrefs.HasKey("CPUR"));
		Assert.Contains("scene Environment", Run("wait 0.1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Restart"));

		PlayerPrefs.SetInt("CPUR", 4);
		// The garage button also removes CPUR before loading the Garage scene.
		Assert.Contains("scene Garage", Run("wait 0.1", "tap ButtonsCode.Garage"));
		Assert.False(PlayerPrefs.HasKey("CPUR"));
	}

	[Fact]
	public void RateUsStoresTheRatingAndBothButtonsShowLevelComplete()
	{
		Start("Environment", "wait 0.1");
		Off("ButtonsCode.LevelCompletePannel");
		// "Later" closes the rating panel without storing a rating. "Rateus" opens the store page
		// and stores RS = 1, which the finish-line test uses to skip the rating panel.
		Run("tap ButtonsCode.Later");
		Assert.Equal((false, true, 0), (On("ButtonsCode.RateUsPannel"), On("ButtonsCode.LevelCompletePannel"), PlayerPrefs.GetInt("RS")));

		Start("Environment", "wait 0.1");
		Off("ButtonsCode.LevelCompletePannel");
		Assert.Contains("url https://play.google.com/store/apps/details?id=com.example.bikerider", Run("tap ButtonsCode.Rateus"));
		Assert.Equal((false, true, 1), (On("ButtonsCode.RateUsPannel"), On("ButtonsCode.LevelCompletePannel"), PlayerPrefs.GetInt("RS")));
	}

	[Fact]
	public void BikeCameraRequestsAreAppliedOnce()
	{
		Start("Environment", "wait 0.1");
		// Each camera request flag is applied within a single 0.02 s step and then cleared, so it
		// takes effect only once.
		ButtonsCode.BikeCameraSoundOff = true;
		Run("wait 0.02");
		Assert.False(On("ButtonsCode.BikeCamera"));
		Assert.False(ButtonsCode.BikeCameraSoundOff);

		ButtonsCode.BikeCameraSoundOn = true;
		Run("wait 0.02");
		Assert.True(On("ButtonsCode.BikeCamera"));
		Assert.False(ButtonsCode.BikeCameraSoundOn);
	}

	/// <summary>
	/// Checkpoint scripts are the Environment scene types with a Bike1 field. Their type names are
	/// also the prefixes of their objects' names.
	/// </summary>
	static readonly Type[] Checkpoints = Host.SceneTable.Single(s => s.name == "Environment").scripts.Where(t => t.GetField("Bike1") != null).ToArray();

	[Fact]
	public void EveryCheckpointStopsThePlayerAndContinueRespawnsAtItsPoint()
	{
		Start("Environment");
		admob.Admob.Instance().initAdmob("", "");
		// AdMob and a fetched Heyzap interstitial make both ads ready for checkpoints that show
		// them.
		HeyzapAds.Start("", 0);
		HZInterstitialAd.Fetch();
		Run("wait 0.1");
		// The count checks that the field lookup still finds all 35 checkpoint scripts.
		Assert.Equal(35, Checkpoints.Length);

		foreach (var name in Checkpoints.Select(t => t.Name))
		{
			// Only checkpoint types with a ViewVideoAd method are expected to show ads on Continue
			// and Cancel.
			bool ads = Checkpoints.First(t => t.Name == name).GetMethod("ViewVideoAd") != null;
			var bike = Object(name + ".Bike").GetComponent<RCCCarControllerV2>();
			var skipTimer = Object(name + ".SkipTimer").GetComponent<SkipTimer>();
			Off(name + ".RewardedAddPannel", name + ".GameOverPannel");
			// An entry by an object named Enemy must leave the bike running; only the plain entry
			// stops the player.
			Run("enter " + name + " Enemy");
			Assert.False(On(name + ".RewardedAddPannel"), name);
			Assert.True(bike.enabled, name);

			Run("enter " + name);
			Assert.True(On(name + ".RewardedAddPannel"), name);
			Assert.False(bike.enabled || On(name + ".BikeCamera"), name);
			Assert.True(ButtonsCode.BikeCameraSoundOff, name);

			// Setting the skip timer to 3 shows that Continue resets it to 8.
			skipTimer.Seconds = 3;
			string shown = Run("tap " + name + ".Continue");
			var respawn = Object(name + ".Bike1").transform;
			// Continue moves the respawn point far back and up and turns it to face 180 degrees.
			Assert.True(respawn.position.z < -1000 && respawn.position.y > 400, name);
			Assert.Equal("(0.00, 180.00, 0.00)", respawn.localEulerAngles.ToString());
			Assert.Equal(8, skipTimer.Seconds);
			Assert.True(bike.enabled && On(name + ".BikeCamera") && ButtonsCode.BikeCameraSoundOn, name);
			Assert.False(On(name + ".RewardedAddPannel"), name);
			Assert.Equal(ads, shown.Contains("ad admob rewarded"));

			// Cancel after Continue still opens game over, and a Heyzap interstitial appears only
			// at checkpoints that show ads.
			shown = Run("tap " + name + ".Cancel");
			Assert.True(On(name + ".GameOverPannel"), name);
			Assert.False(On(name + ".RewardedAddPannel"), name);
			Assert.Equal(ads, shown.Contains("ad heyzap interstitial"));
		}
	}

	[Fact]
	public void ContinueTriesAdMobThenHeyzapThenUnityAdsWhoseFailureEndsTheRun()
	{
		// With only a Heyzap incentivized ad ready, Continue falls past AdMob to Heyzap.
		Start("Environment", "wait 0.1");
		HeyzapAds.Start("", 0);
		HZIncentivizedAd.fetch();
		Assert.Contains("ad heyzap incentivized", Run("tap Level3Point1.Continue"));

		Start("Environment", "wait 0.1");
		Advertisement.Initialize("");
		Off("Level3Point1.GameOverPannel");
		// A Unity Ads rewarded video keeps the bike active and keeps game over hidden.
		Assert.Contains("ad unityads rewardedVideoZone", Run("tap Level3Point1.Continue"));
		Assert.True(On("Level3Point1.Bike"));
		Assert.False(On("Level3Point1.GameOverPannel"));

		Start("Environment", "wait 0.1");
		Off("Level3Point1.GameOverPannel");
		// With no network ready, the failure is logged within 0.02 s, game over is shown and the
		// bikes and cameras are switched off.
		Assert.Contains("log Ad failed", Run("tap Level3Point1.Continue", "wait 0.02"));
		Assert.True(On("Level3Point1.GameOverPannel"));
		Assert.False(On("Level3Point1.Bike") || On("Level3Point1.BikeCamera") || On("ButtonsCode.BikeCamera"));
	}

	[Fact]
	public void CancelShowsOnlyOneInterstitialFallingBackToStartApp()
	{
		Start("Environment");
		StartAppWrapper.init();
		StartAppWrapper.loadAd();
		Assert.Contains("ad startapp interstitial", Run("wait 0.1", "tap GameOverPoint1.Cancel"));

		// StartApp is loaded again, but a second Cancel still prints no ad, so Cancel shows only
		// one interstitial.
		StartAppWrapper.loadAd();
		Assert.DoesNotContain("ad ", Run("tap GameOverPoint1.Cancel"));
		Assert.True(On("GameOverPoint1.GameOverPannel"));
	}

	[Fact]
	public void SkipTimerCountsDownFromEightThenShowsGameOver()
	{
		// At 0.02 s the timer shows "08". At 7.82 s it shows "01", and by 8.32 s it shows "00"
		// with game over.
		Start("SkipTimer", "wait 0.02");
		Off("SkipTimer.GameOver");
		Assert.Equal("08", Text("SkipTimer.TimeR"));

		Run("wait 7.8");
		Assert.Equal("01", Text("SkipTimer.TimeR"));
		Assert.False(On("SkipTimer.GameOver"));
		Run("wait 0.5");
		Assert.Equal("00", Text("SkipTimer.TimeR"));
		Assert.True(On("SkipTimer.GameOver"));
		// Another 1.5 s keeps Seconds at 0, so the count stops there.
		Run("wait 1.5");
		Assert.Equal(0, Script<SkipTimer>().Seconds);
	}

	[Fact]
	public void CrashOpensTheContinuePanelASecondLaterAndStuntsPlayTheirClips()
	{
		Start("BikeButtons", "wait 0.02");
		Off("BikeButtons.RewardedAddPannel");
		// The death flag is used within 0.9 s, and the continue panel opens between 0.92 s and
		// 1.12 s.
		BikeButtons.BikeDeath = true;
		Run("wait 0.9");
		Assert.False(BikeButtons.BikeDeath);
		Assert.False(On("BikeButtons.RewardedAddPannel"));
		Run("wait 0.2");
		Assert.True(On("BikeButtons.RewardedAddPannel"));

		// Reads the clip name of the Animation on the named BikeButtons object.
		string Clip(string name) { return Object("BikeButtons." + name).GetComponent<Animation>().clip; }
		Run("tap BikeButtons.FrontWheel");
		Assert.Equal(("BikeAnim", "BikerFrontJump"), (Clip("Biker"), Clip("BikerMan")));
		Run("tap BikeButtons.Jump");
		Assert.Equal("BikeJump", Clip("BikerMan2"));
		Run("tap BikeButtons.BackWheel");
		Assert.Equal("BikeBackAnim", Clip("Biker"));
	}

	/// <summary>
	/// freeze is the delay before the bike becomes kinematic, and result is the delay before the
	/// rating panel. For trigger 2: kinematic by 1.02 s, no panel at 4.92 s (1.02 + 3.9), panel at
	/// 5.02 s.
	/// </summary>
	[Theory]
	[InlineData("LevelCompleteTrigger1", 0, 8)]
	[InlineData("LevelCompleteTrigger2", 1, 5)]
	[InlineData("LevelCompleteTrigger3", 1, 5)]
	[InlineData("LevelCompleteTrigger4", 1, 5)]
	[InlineData("LevelCompleteTrigger5", 1, 5)]
	public void FinishLineStopsTheBikeThenAsksForARatingUntilGiven(string trigger, double freeze, double result)
	{
		Start("Environment", "wait 0.1");
		GameTime.timestop = true;
		Off(trigger + ".RateUs", trigger + ".LevelComplete", trigger + ".EndCamera");
		// An entry by Enemy leaves the race clock running; only the player's entry ends the race.
		Run("enter " + trigger + " Enemy");
		Assert.True(GameTime.timestop);

		Run("enter " + trigger);
		Assert.False(GameTime.timestop);
		Assert.False(Object(trigger + ".Bike").GetComponent<RCCCarControllerV2>().enabled);
		Assert.Equal((false, true), (On(trigger + ".BikeCamera"), On(trigger + ".EndCamera")));
		Assert.False(Object(trigger + ".Gas").GetComponent<Image>().enabled);
		// Every race HUD element is switched off as soon as the finish line is entered.
		Assert.DoesNotContain(new[] { "Gas", "Brake", "FrontWheeling", "BackWheeling", "Time", "FScore", "Pause", "GScore" }, hud => On(trigger + "." + hud));
		Run("wait " + (freeze + 0.02));
		Assert.True(Object(trigger + ".Bike").GetComponent<Rigidbody>().isKinematic);
		Run("wait " + (result - freeze - 0.1));
		Assert.False(On(trigger + ".RateUs"));
		Run("wait 0.1");
		Assert.Equal((true, false), (On(trigger + ".RateUs"), On(trigger + ".LevelComplete")));

		// Once RS is 1, the same finish line shows level complete instead of asking for a rating.
		PlayerPrefs.SetInt("RS", 1);
		Start("Environment", "wait 0.1");
		Off(trigger + ".RateUs", trigger + ".LevelComplete");
		Run("enter " + trigger, "wait " + (result + 0.1));
		Assert.Equal((false, true), (On(trigger + ".RateUs"), On(trigger + ".LevelComplete")));
	}

	[Fact]
	public void FirstFinishLineShowsTheFirstReadyInterstitial()
	{
		// The networks are listed in the order the game prefers them, and ads holds each one's
		// printed line at the same index.
		Action[] networks =
		{
			() => admob.Admob.Instance().initAdmob("", ""),
			() => Advertisement.Initialize(""),
			() => { HeyzapAds.Start("", 0); HZInterstitialAd.Fetch(); },
			() => { AppLovin.SetSdkKey(""); AppLovin.InitializeSdk(); AppLovin.PreloadInterstitial(); },
			() => { StartAppWrapper.init(); StartAppWrapper.loadAd(); },
		};
		string[] ads = { "ad admob interstitial", "ad unityads video", "ad heyzap interstitial", "ad applovin interstitial", "ad startapp interstitial" };

		for (int first = 0; first < networks.Length; first++)
		{
			Start("Environment");
			// Skip(first) sets up only the networks from index first onward. For example, when
			// first is 2, Heyzap, AppLovin and StartApp are ready, and only "ad heyzap
			// interstitial" may appear.
			foreach (var network in networks.Skip(first))
				network();
			// 8.1 s passes the 8-second result delay of the first trigger.
			string shown = Run("wait 0.1", "enter LevelCompleteTrigger1", "wait 8.1");
			Assert.Equal(new[] { ads[first] }, ads.Where(shown.Contains));
		}
	}
}
