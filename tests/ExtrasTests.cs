/*
 * Drives scenes through the Play base class with command strings (enter a trigger, tap a button,
 * wait some seconds, press a key). It then checks PlayerPrefs values, active objects, component
 * flags, texts and the output text that Start and Run return. Each test opens with Start, which
 * names a scene or object and runs the first commands, and goes on with Run. Off deactivates
 * objects beforehand, so a later On proves that the code under test switched them on. Waits are
 * placed just before and just after a timer fires, so the assertions pin down its length.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Unlocking, coins, ride extras, tutorial, race intro, share.</summary>
public class ExtrasTests : Play
{
	[Fact]
	public void PassingTheEndOfALevelUnlocksTheNext()
	{
		// The trailing Enemy makes the entrant something other than the player, so the trigger
		// must leave Lock2 at 0 and its lock object shown; the later enter with no name is the
		// player.
		Start("Environment", "wait 0.1", "enter PlayerPref1 Enemy", "wait 0.04");
		Assert.Equal(0, PlayerPrefs.GetInt("Lock2"));
		Assert.True(On("LevelsLockCode.Lock2"));

		Run("enter PlayerPref1", "wait 0.04");
		Assert.Equal(1, PlayerPrefs.GetInt("Lock2"));
		Assert.False(On("LevelsLockCode.Lock2"));
		Assert.True(On("LevelsLockCode.Lock3"));
	}

	[Fact]
	public void EachUnlockTriggerStoresTheLockAfterItsLevel()
	{
		Start("Environment", "wait 0.1");
		// Trigger n stores Lock(n+1) = 1 and hides that lock, while Lock(n+2) must still be shown;
		// for n = 19 there is no further lock to check, hence the guard.
		for (int level = 1; level <= 19; level++)
		{
			Run("enter PlayerPref" + level, "wait 0.02");
			Assert.Equal(1, PlayerPrefs.GetInt("Lock" + (level + 1)));
			Assert.False(On("LevelsLockCode.Lock" + (level + 1)));
			if (level < 19)
				Assert.True(On("LevelsLockCode.Lock" + (level + 2)));
		}
	}

	[Fact]
	public void ACoinCountsOnceAndIsGoneHalfASecondLater()
	{
		Start("Environment", "wait 0.1");
		// Switched off first, so finding them on afterwards proves the pickup turned them on; the
		// audio source is disabled for the same reason.
		Off("coinPoints.Explore", "coinPoints.Coin1", "coinPoints.Coin2");
		Object("coinPoints").GetComponent<AudioSource>().enabled = false;

		// Entering twice checks that the coin is counted once: PUR, CPUR and both score texts end
		// at 1, not 2.
		Run("enter coinPoints", "enter coinPoints", "wait 0.04");
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("PUR"), PlayerPrefs.GetInt("CPUR")));
		Assert.True(On("coinPoints.Explore") && On("coinPoints.Coin1") && On("coinPoints.Coin2"));
		Assert.False(Object("coinPoints.Coin").GetComponent<MeshRenderer>().enabled);
		Assert.True(Object("coinPoints").GetComponent<AudioSource>().enabled);
		Assert.Equal(("1", "1"), (Text("TScoreScript.GFullScore"), Text("GScoreScript.FullScore")));

		// After half a second the whole coinPoints object is gone from the runtime, not just
		// hidden.
		Run("wait 0.5");
		Assert.DoesNotContain(Runtime.Objects, o => o.name == "coinPoints");
	}

	[Fact]
	public void TimedObjectsSwitchOnTheirTimers()
	{
		Start("Environment");
		// The waits bracket each timer: Track1 is on by 0.1 s, the coin counter is off by 0.6 s,
		// the helicopter appears between 4.95 and 5.05 s, the game-over timer by 8.05 s, and the
		// plane between 8.05 and 10.05 s.
		Off("ActiveHeli.heli", "TimeToStartPlane.plane", "ContinueAgain.GameOverTimer", "T1.Track1");
		Run("wait 0.1");
		Assert.True(On("T1.Track1"));
		Assert.True(On("onofCoinCounter.Coin"));
		Run("wait 0.5");
		Assert.False(On("onofCoinCounter.Coin"));
		Run("wait 4.35");
		Assert.False(On("ActiveHeli.heli"));
		Run("wait 0.1");
		Assert.True(On("ActiveHeli.heli"));
		Run("wait 3");
		Assert.True(On("ContinueAgain.GameOverTimer"));
		Assert.False(On("TimeToStartPlane.plane"));
		Run("wait 2");
		Assert.True(On("TimeToStartPlane.plane"));

		// A fresh Start of MainMenu restarts the clock; the icon swap from p1 to p2 falls between
		// 1.0 and 1.1 s.
		Start("MainMenu");
		Off("IconAnimCode.p2");
		Run("wait 1");
		Assert.Equal((true, false), (On("IconAnimCode.p1"), On("IconAnimCode.p2")));
		Run("wait 0.1");
		Assert.Equal((false, true), (On("IconAnimCode.p1"), On("IconAnimCode.p2")));
	}

	[Fact]
	public void CameraButtonCyclesThreeCameras()
	{
		Start("Environment", "wait 0.1");
		Off("CameraChange.BackCamera", "CameraChange.BackTyreCamera");
		// Lists the active cameras in a fixed order, so a result with one name means exactly one
		// camera is on.
		string Cameras() { return string.Join(",", new[] { "BikeCamera", "BackTyreCamera", "BackCamera" }.Where(c => On("CameraChange." + c))); }

		// Each tap moves on by one camera: BikeCamera to BackTyreCamera to BackCamera and back to
		// BikeCamera.
		Run("tap CameraChange.CameraButton");
		Assert.Equal("BackTyreCamera", Cameras());
		Run("tap CameraChange.CameraButton");
		Assert.Equal("BackCamera", Cameras());
		Run("tap CameraChange.CameraButton");
		Assert.Equal("BikeCamera", Cameras());
	}

	[Fact]
	public void BrakeHoldsTheHandbrakeTwoSecondsUnlessPressing()
	{
		// While the pointer is down, the Brake tap leaves handbrakeInput at 0.
		Start("Environment", "wait 0.1", "tap BrakeOnAwake.OnPointerDown", "tap BrakeOnAwake.Brake", "wait 0.5");
		var bike = Object("BrakeOnAwake.Bike").GetComponent<RCCCarControllerV2>();
		Assert.Equal(0, bike.handbrakeInput);

		// After release the handbrake is forced to 1: clearing it by hand is undone within 0.04 s.
		// About two seconds after release (1.9 + 0.04 + 0.1 s) the forcing stops, so a cleared
		// value stays 0.
		Run("tap BrakeOnAwake.OnPointerUp", "wait 1.9");
		Assert.Equal(1, bike.handbrakeInput);
		bike.handbrakeInput = 0;
		Run("wait 0.04");
		Assert.Equal(1, bike.handbrakeInput);
		Run("wait 0.1");
		bike.handbrakeInput = 0;
		Run("wait 0.1");
		Assert.Equal(0, bike.handbrakeInput);
	}

	[Fact]
	public void GlassBurstsForHalfASecondWhenThePlayerPasses()
	{
		Start("Environment", "wait 0.1");
		var emitter = Object("GlassBrake").GetComponent<MeshParticleEmitter>();
		var emitter2 = Object("TriggerGlassBrake.Glass2").GetComponent<MeshParticleEmitter>();
		var animator = Object("TriggerGlassBrake.Glass").GetComponent<Animator>();
		emitter.enabled = emitter2.enabled = animator.enabled = false;
		// Enemy entrants must not start the glass effect.
		Run("enter GlassBrake Enemy", "enter TriggerGlassBrake Enemy");
		Assert.False(emitter.enabled || emitter2.enabled || animator.enabled);

		// The player starts both emitters and the animator. At 0.46 s all are on; by 0.52 s the
		// emitters have stopped, but the animator keeps running.
		Run("enter GlassBrake", "enter TriggerGlassBrake", "wait 0.46");
		Assert.True(emitter.enabled && emitter2.enabled && animator.enabled);
		Assert.True(Object("GlassBrake").GetComponent<AudioSource>().enabled);
		Run("wait 0.06");
		Assert.False(emitter.enabled || emitter2.enabled);
		Assert.True(animator.enabled);
	}

	[Fact]
	public void RideHelpersResetLookSkyAndPath()
	{
		Start("Environment");
		// With the player moved to (10, 0, 10) before the first frame, the fixed camera's local
		// rotation is expected to be (0, 45, 0). GetNodepos(2) must return the moved node.
		Object("RCCChildFixedCam.player").transform.position = new Vector3(10, 0, 10);
		Object("TrafficPaths.nodes[2]").transform.position = new Vector3(1, 2, 3);
		Run("wait 0.04");

		Assert.Equal("(0.00, 45.00, 0.00)", Script<RCCChildFixedCam>().transform.localEulerAngles.ToString());
		Assert.Equal("(1.00, 2.00, 3.00)", Script<TrafficPaths>().GetNodepos(2).ToString());
		Assert.Equal("Sky1.city", RenderSettings.skybox.name);
		Assert.Equal("SkyBoxChange.Texture", Script<SkyBoxChange>().GetComponent<Renderer>().sharedMaterial.name);
		// Pressing R reloads the Environment scene.
		Assert.Contains("scene Environment", Run("key R"));
	}

	[Theory]
	[InlineData("Move", "(0.00, 0.00, 10.00)")]
	[InlineData("BikeMoveScript", "(0.00, 10.00, 0.00)")]
	public void MoversGoTenUnitsASecond(string mover, string after)
	{
		// After one second each mover has gone 10 units: Move along z and BikeMoveScript along y.
		Start(mover, "wait 1");

		Assert.Equal(after, Object(mover).transform.position.ToString());
	}

	[Fact]
	public void TutorialChainsItsPromptsAndBrakeEndsIt()
	{
		Start("Help");
		// Later prompts start off so that each tap can be seen switching on the next one.
		Off("HelpControl.MainCamera", "HelpControl.frontwheeling", "HelpControl.backwheeling", "HelpControl.race", "HelpControl.brake", "HelpControl.end");
		// By 1.6 s the letters W, C, p and G are hidden; by 4.1 s Glow is hidden and the main
		// camera is on.
		Run("wait 1.6");
		Assert.False(On("HelpControl.W") || On("HelpControl.C") || On("HelpControl.p") || On("HelpControl.G"));
		Run("wait 2.5");
		Assert.Equal((false, true), (On("HelpControl.Glow"), On("HelpControl.MainCamera")));
		// Returns the name of the clip set on a HelpControl child's Animation.
		string Clip(string name) { return Object("HelpControl." + name).GetComponent<Animation>().clip; }

		// Each tap hides its own prompt, shows the next one and sets a clip on Part or Bike, in
		// the order jump, frontwheeling, backwheeling, race, brake.
		Run("tap HelpControl.Jump");
		Assert.Equal(("BikeJump", false, true), (Clip("Part"), On("HelpControl.jump"), On("HelpControl.frontwheeling")));
		Run("tap HelpControl.FrontWheeling");
		Assert.Equal(("BikeAnim", false, true), (Clip("Bike"), On("HelpControl.frontwheeling"), On("HelpControl.backwheeling")));
		Run("tap HelpControl.BackWheeling");
		Assert.Equal(("BikeBackAnim", false, true), (Clip("Bike"), On("HelpControl.backwheeling"), On("HelpControl.race")));
		Run("tap HelpControl.Race", "wait 1");
		Assert.Equal((false, true), (On("HelpControl.race"), On("HelpControl.brake")));
		// One second of racing moves the bike 10 units along z, the same speed as the Move check
		// above.
		Assert.Equal("(0.00, 0.00, 10.00)", Object("HelpControl.Bike").transform.position.ToString());

		// Brake stops the bike and the front wheel animator and shows end. MainMenu then loads
		// between 2.94 and 3.04 s after the tap.
		Run("tap HelpControl.Brake", "wait 1.04");
		Assert.False(Object("HelpControl.Bike").GetComponent<Move>().enabled);
		Assert.False(Object("HelpControl.frontwheel").GetComponent<Animator>().enabled);
		Assert.True(On("HelpControl.end"));
		Assert.DoesNotContain("scene", Run("wait 1.9"));
		Assert.Contains("scene MainMenu", Run("wait 0.1"));
	}

	[Fact]
	public void RaceStepComesBackAfterEightSecondsWithoutBrakingAndSkipLeavesAtOnce()
	{
		// Without Brake the race step lasts between 7.9 and 8.1 s. It then stops the bike and
		// swaps the brake prompt back for the race prompt.
		Start("Help", "wait 0.1", "tap HelpControl.Race", "wait 7.9");
		Assert.True(Object("HelpControl.Bike").GetComponent<Move>().enabled);
		Run("wait 0.2");
		Assert.False(Object("HelpControl.Bike").GetComponent<Move>().enabled);
		Assert.Equal((false, true), (On("HelpControl.brake"), On("HelpControl.race")));

		// Skip loads MainMenu within the same tap.
		Assert.Contains("scene MainMenu", Run("tap HelpControl.Skip"));
	}

	[Fact]
	public void TextArrayTypesItsTextLetterByLetter()
	{
		// Text set after the first frame is typed out one character at a time. The first letter
		// appears by 0.1 s and each next one within 0.04 s.
		Start("TextArray", "wait 0.02");
		Object("TextArray").GetComponent<Text>().text = "Go!";

		Run("wait 0.1");
		Assert.Equal("G", Text("TextArray"));
		Run("wait 0.04");
		Assert.Equal("Go", Text("TextArray"));
		Run("wait 0.04");
		Assert.Equal("Go!", Text("TextArray"));
	}

	[Fact]
	public void RaceIntroRidesFiveSecondsThenShowsRaAndEndAndLeaves()
	{
		// On the first frame Br shows, the rider sound is enabled and Bike's clip is race.
		Start("RaceScript");
		Off("RaceScript.Br", "RaceScript.Ra", "RaceScript.End");
		Object("RaceScript.BikeC").GetComponent<AudioSource>().enabled = false;
		Run("wait 0.02");
		Assert.True(On("RaceScript.Br") && Object("RaceScript.BikeC").GetComponent<AudioSource>().enabled);
		Assert.Equal("race", Object("RaceScript.Bike").GetComponent<Animation>().clip);

		// After 5 s Br gives way to Ra and BikeMoveScript has stopped at y = 50, which is 5 s at
		// 10 units a second.
		Run("wait 5");
		Assert.Equal((false, true), (On("RaceScript.Br"), On("RaceScript.Ra")));
		Assert.False(Object("RaceScript.Bike").GetComponent<BikeMoveScript>().enabled);
		Assert.Equal("(0.00, 50.00, 0.00)", Object("RaceScript.Bike").transform.position.ToString());
		// Ra hides at 7.02 s and End shows by 7.52 s; MainMenu loads between 9.42 and 9.52 s.
		Run("wait 2");
		Assert.False(On("RaceScript.Ra"));
		Run("wait 0.5");
		Assert.True(On("RaceScript.End"));
		Assert.DoesNotContain("scene", Run("wait 1.9"));
		Assert.Contains("scene MainMenu", Run("wait 0.1"));
	}

	[Fact]
	public void ShareSavesAScreenshotAndStartsTheShareIntent()
	{
		Start("Environment", "wait 0.1");
		string shown = Run("tap Share.ButtonShare");

		string png = Directory.GetFiles(data, "*.png").Single();
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(png).Take(4));
		Assert.Contains("android com.unity3d.player.UnityPlayer.currentActivity.startActivity android.content.Intent"
			+ " setAction(android.content.Intent.ACTION_SEND) putExtra(android.content.Intent.EXTRA_STREAM, android.net.Uri.parse(file://" + png + "))", shown);
		Assert.EndsWith("setType(image/png)\n", shown);
		// Once the share has run, the share button and the other buttons are visible again.
		Assert.True(Object("Share.buttonShare").GetComponent<Image>().enabled);
		Assert.Equal(1, Object("Share.Buttons[0]").GetComponent<Image>().color.a);
	}

	[Fact]
	public void ShareHidesTheButtonsUntilTheFrameEndsAndRunsOnceAtATime()
	{
		Start("Environment", "wait 0.1");
		// Two calls in one frame: the buttons are hidden (alpha 0, image disabled) until the frame
		// ends, and only one startActivity line follows, so the second call starts no second
		// share.
		Script<Share>().ButtonShare();
		Script<Share>().ButtonShare();
		Assert.Equal(0, Object("Share.Buttons[4]").GetComponent<Image>().color.a);
		Assert.False(Object("Share.buttonShare").GetComponent<Image>().enabled);

		Assert.Single(Run("wait 0.02").Split('\n'), l => l.Contains("startActivity"));
		Assert.Equal(1, Object("Share.Buttons[4]").GetComponent<Image>().color.a);
	}
}
