/*
 * Tests the in-mission scripts: steering, diving, weapons, pause and map, the tank hit, the ammo
 * counter, the score tally, the wreck report, salvage and the boom drop. Sea builds the shared sub
 * scene. It creates a Body with the requested number of launchers under the Shark object, saved as
 * the chosen sub, and adds the stick, SubControl, the ammo counter and a HUD object carrying
 * GameUI, MouseOrbit and levelscore. Tests then advance time through Host and assert on
 * transforms, prefs, sounds and labels.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SeaTests : Stage
{
	/// <summary>
	/// A sea scene: the saved sub "Shark" (its Body with the given launchers), the stick "czg",
	/// SubControl, the ammo counter and the HUD with its camera orbit.
	/// </summary>
	static GameUI Sea(int weapons = 3)
	{
		PlayerPrefs.SetString("Sub Name", "Shark");
		GameObject body = Obj("Body");
		body.transform.parent = Host.Prefab(Obj("Shark"), "Shark").transform;
		body.AddComponent<BoxCollider>();
		body.AddComponent<WeaponController>().WeaponLists = Enumerable.Range(0, weapons).Select(i =>
		{
			GameObject launcher = Obj("launcher");
			launcher.transform.parent = body.transform;
			return launcher.AddComponent<WeaponLauncher>();
		}).ToArray();
		// AD, home, resum and rest exist so that GameUI's pause and restart steps have objects to
		// show and hide.
		foreach (string name in new[] { "AD", "home", "resum", "rest" }) Obj(name);
		Obj("czg").AddComponent<EasyJoystick>();
		Add<SubControl>();
		Add<scoreShow>().gameObject.AddComponent<AudioSource>();
		GameObject ui = Obj("ui");
		ui.AddComponent<MouseOrbit>();
		ui.AddComponent<AudioSource>();
		ui.AddComponent<levelscore>();
		return Add<GameUI>(ui);
	}

	/// <summary>
	/// Looked up on each use because every test builds its own scene.
	/// </summary>
	static GameObject Body => GameObject.Find("Body");

	[Fact]
	public void StickSteersTheSubTakesTheCameraAndSpinsTheProps()
	{
		rote prop = Obj("prop", "pup").AddComponent<rote>();
		Sea();
		EasyJoystick stick = GameObject.Find("czg").GetComponent<EasyJoystick>();
		SubControl sub = (SubControl)Object.FindObjectOfType(typeof(SubControl));
		MouseOrbit orbit = (MouseOrbit)Object.FindObjectOfType(typeof(MouseOrbit));
		// Holding the stick at (1, 1) for 120 frames must drive both fg and rg to 100, move and
		// turn the Body, and take the camera away from the orbit.
		stick.JoystickAxis = new Vector2(1, 1);
		Frames(120);
		Assert.Equal((100f, 100f), (sub.fg, sub.rg));
		Assert.False(orbit.control);
		Assert.True(Body.transform.position.magnitude > 5 && Body.transform.eulerAngles.y > 5);
		Host.mouseButtons[0] = true;
		Host.Frame();
		// A single frame with the mouse held must drop fg to 99 and set the prop's rz to 99.
		Assert.Equal((99f, 99f), (sub.fg, prop.rz));
		Quaternion turned = prop.transform.rotation;
		stick.JoystickAxis = new Vector2(0.1f, 0);
		Host.Frame();
		Assert.True(orbit.control);
		// A small sideways stick input must hand the camera back without lowering rg below 99.
		Assert.Equal(99, sub.rg);
		Assert.True(prop.transform.rotation != turned);
	}

	[Fact]
	public void DiveGoesBelowMinus150AndFloatingSurfacesPitchingTheNose()
	{
		Sea();
		SubControl sub = (SubControl)Object.FindObjectOfType(typeof(SubControl));
		Host.Frame();
		sub.dive();
		Assert.True(sub.dirvsound.isPlaying);
		// The Body must stay at y 0 for the first 1.9 seconds of the dive and pass -150 within six
		// more, at which point diveboal clears and the depth holds.
		Host.Run(1.9f);
		Assert.Equal(0, Body.transform.position.y);
		Host.Run(6);
		float depth = Body.transform.position.y;
		Assert.True(depth < -150 && !sub.diveboal);
		Host.Run(1);
		Assert.Equal(depth, Body.transform.position.y);
		sub.floating();
		Host.Run(2.5f);
		// An angle of 300 to 359 degrees is a pitch of -60 to -1 degrees, so the nose must tilt
		// while surfacing and settle back to 0 once floatingboal clears.
		Assert.InRange(Body.transform.localEulerAngles.x, 300, 359);
		Host.Run(8);
		Assert.True(Body.transform.position.y > -3 && !sub.floatingboal);
		Host.Run(8);
		Assert.Equal(0, Body.transform.localEulerAngles.x, 1);
	}

	[Fact]
	public void WeaponsFireTheirLaunchersAfterTheirDelays()
	{
		PlayerPrefs.SetInt("ammo", 1);
		GameUI ui = Sea();
		Host.Frame();
		WeaponLauncher[] launchers = Body.GetComponent<WeaponController>().WeaponLists;
		ui.fireT();
		// The torpedo must fire between 0.96 and 1.02 seconds after fireT.
		Host.Run(0.96f);
		Assert.Equal(0, launchers[0].Shots);
		Host.Run(0.06f);
		Assert.Equal(1, launchers[0].Shots);
		ui.fireAntMis();
		Host.Run(0.52f);
		// Two missile presses 0.52 seconds apart must still give only one shot.
		ui.fireAntMis();
		Host.Run(1);
		Assert.Equal(1, launchers[1].Shots);
		ui.fireB();
		// fireB records wn as 1 and hides the boom button at once, fires about 2.1 seconds later,
		// spends the single ammo, and brings the button back within about 8 more seconds.
		Assert.Equal(1, PlayerPrefs.GetInt("wn"));
		Assert.False(ui.boombut.activeSelf);
		Host.Run(2.1f);
		Assert.Equal(1, launchers[2].Shots);
		Host.Run(0.2f);
		Assert.Equal(0, PlayerPrefs.GetInt("ammo"));
		Host.Run(6);
		Assert.True(ui.boombut.activeSelf);
		// With ammo at 0, another fireB must neither shoot nor change wn.
		ui.fireB();
		Host.Run(3);
		Assert.Equal((1, 1), (launchers[2].Shots, PlayerPrefs.GetInt("wn")));
		((SubControl)Object.FindObjectOfType(typeof(SubControl))).floatingboal = true;
		// While floatingboal is set, fireB must play the error sound instead.
		ui.fireB();
		Assert.True(ui.buteror.isPlaying);
	}

	[Fact]
	public void WithOneWeaponTheMissileGivesTheErrorSound()
	{
		GameUI ui = Sea(1);
		Host.Frame();
		// With a single launcher there is no missile slot, so fireAntMis must set ere and play the
		// error sound.
		ui.fireAntMis();
		Host.Run(1);
		Assert.True(ui.buteror.isPlaying && ui.ere);
	}

	[Fact]
	public void PauseMapAndLeave()
	{
		GameUI ui = Sea();
		Host.Frame();
		PlayerPrefs.SetInt("a", 2);
		ui.PauseB();
		Host.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("PAUSE", Host.labels);
		// The saved a of 2 is the destroyed count shown on the pause screen.
		Assert.Contains(" Destroyed Enemy Submarine :  2", Host.labels);
		Assert.NotNull(GameObject.Find("resum"));
		ui.resum();
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("resum") ?? GameObject.Find("AD"));
		MouseOrbit orbit = ui.GetComponent<MouseOrbit>();
		WeaponLauncher launcher = Body.transform.Find("launcher").GetComponent<WeaponLauncher>();
		ui.mapB();
		// mapB toggles between Mode 4, with orbit distance 1500 and launcher HUDs hidden, and Mode
		// 0, with distance 110 and HUDs shown.
		Assert.Equal((4, 1500f), (ui.Mode, orbit.distance));
		Assert.False(launcher.ShowHUD);
		ui.mapB();
		Assert.Equal((0, 110f), (ui.Mode, orbit.distance));
		Assert.True(launcher.ShowHUD);
		ui.rest();
		Assert.NotNull(GameObject.Find("AD"));
		ui.PauseB();
		Host.Frame();
		ui.backhome();
		Assert.Equal(1, Time.timeScale);
		Host.Frame();
		ui.reset();
		Host.Frame();
		// backhome and reset must each load main, and backhome must also restore normal time.
		Assert.Equal(new[] { "main", "main" }, loads);
	}

	[Fact]
	public void AGanHitEndsTheGameOnceAndFinishShowsTheTime()
	{
		PlayerPrefs.SetInt("Shark", 1);
		GameUI ui = Sea();
		levelscore score = ui.GetComponent<levelscore>();
		score.TN = "Leopard";
		Obj("GunPivot");
		GameObject tank = Add<TankInput>(Obj("tank"), t => t.Controller = t.gameObject.AddComponent<TankController>()).gameObject;
		Host.Frame();
		var hit = new Collision { gameObject = Obj("shell", "gan") };
		// The same gan hit arrives twice but must lower point only to -1, so the game ends once.
		Host.Message(tank, "OnCollisionEnter", hit);
		Host.Message(tank, "OnCollisionEnter", hit);
		Assert.Equal(-1, score.point);
		Host.Frame();
		Assert.Contains("GAME OVER", Host.labels);
		Assert.Contains("You lost Shark", Host.labels);
		// On loss the owned Shark flag is cleared, Mode becomes 1 and time slows to 0.1.
		Assert.Equal((1, 0, 0.1f), (ui.Mode, PlayerPrefs.GetInt("Shark"), Time.timeScale));
		score.point = 0;
		Time.timeScale = 1;
		Host.Frame(3725);
		Host.Message(ui.gameObject, "end");
		Host.Frame();
		Assert.Equal(0, Time.timeScale);
		// 3725 seconds are 1 hour, 2 minutes and 5 seconds, hence 01:02:05.
		Assert.Contains("TIME:      01:02:05", Host.labels);
		Assert.Contains("FINISH", Host.labels);
		Assert.Contains("TANK NAME:    Leopard", Host.labels);
	}

	[Fact]
	public void AmmoCounterClimbsAFrameAtATimeAndShowsTwentyIconsThenACount()
	{
		PlayerPrefs.SetInt("ammo", 23);
		PlayerPrefs.SetInt("a", 5);
		scoreShow counter = Add<scoreShow>();
		AudioSource sound = counter.gameObject.AddComponent<AudioSource>();
		Host.Frame();
		// The saved a is reset to 0, and the shown count starts at 1 and climbs one per frame
		// toward the stored 23.
		Assert.Equal((0, 23, 1), (PlayerPrefs.GetInt("a"), counter.scoe, counter.showscoe));
		Assert.True(sound.isPlaying);
		Assert.Single(Host.drawn, i => i.Text == "flyicon");
		Frames(23);
		Assert.False(sound.isPlaying);
		// 23 rounds show as 20 icons plus a "+ 3" label.
		Assert.Equal(20, Host.drawn.Count(i => i.Text == "flyicon"));
		Assert.Contains("+ 3", Host.labels);
		counter.addboom();
		counter.addboom();
		counter.minboom();
		// Two adds and one removal take 23 to 24.
		Assert.Equal(24, PlayerPrefs.GetInt("ammo"));
	}

	[Fact]
	public void TallyLoadsTheCountersAndRevealsTheRowsInStages()
	{
		PlayerPrefs.SetInt("en", 4);
		PlayerPrefs.SetInt("wcru", 9);
		score tally = Add<score>();
		Host.Frame();
		Assert.Equal((4, 9), (tally.en, tally.wcru));
		// A missing eacc key must be written as 0 on start.
		Assert.True(PlayerPrefs.HasKey("eacc") && PlayerPrefs.GetInt("eacc") == 0);
		Assert.Empty(Host.labels);
		Host.Run(1.75f);
		// Nothing shows for 1.75 seconds, then each half second reveals four more labels, from 8
		// up to 24.
		foreach (int rows in new[] { 8, 12, 16, 20, 24 })
		{
			Host.Run(0.5f);
			Assert.Equal(rows, Host.labels.Count);
		}
	}

	[Fact]
	public void BodyInTheTriggerShowsTheReportThatPaysOut()
	{
		GameUI ui = Sea();
		EasyButton report = Obj("report", "Finish").AddComponent<EasyButton>();
		skksk wreck = Add<skksk>();
		Host.Frame();
		Assert.False(report.gameObject.activeSelf);
		Host.Message(wreck.gameObject, "OnTriggerEnter", Body.GetComponent<BoxCollider>());
		Frames(5);
		// Entering the wreck trigger must activate the report button and slide it to a negative
		// offset.
		Assert.True(report.gameObject.activeSelf && report.Offset.x < 0);
		ui.report();
		Host.Frame();
		Assert.Equal((1, 5000), (PlayerPrefs.GetInt("fkti"), PlayerPrefs.GetInt("cash")));
		// Unity's bool conversion of a destroyed object is false, so this checks that report
		// removed its button.
		Assert.False(report);
		Assert.NotNull(GameObject.Find("getashow(Clone)"));
	}

	[Fact]
	public void SalvageShowsTheLinesUnderWaterLiftsLocksAndDocksTheWreck()
	{
		GameObject cam = Obj("Main Camera");
		cam.transform.position = new Vector3(0, 5, 0);
		Obj("alllines");
		hangersuspen hanger = Add<hangersuspen>();
		checklinevisable salvage = Add<checklinevisable>(null, s => s.solimo = 10);
		Host.mouseButtons[0] = true;
		Host.Frame();
		LineRenderer line = GameObject.Find("Line").GetComponent<LineRenderer>();
		// With the camera at y 5 the line stays hidden; at y -5 it shows, and its far end follows
		// the cube at y -9.
		Assert.False(line.enabled);
		hanger.cubeMiddle.transform.position = new Vector3(0, -9, 0);
		cam.transform.position = new Vector3(0, -5, 0);
		Host.Frame();
		Assert.True(line.enabled);
		Assert.Equal(new Vector3(0, -9, 0), line.GetPosition(1));
		Host.Run(120);
		// 500 floating calls must leave lp3 between 11 and 11.5, and 500 dive calls between -81.5
		// and -81, so each direction stops at a limit.
		for (int i = 0; i < 500; i++) salvage.floating();
		Assert.InRange(salvage.lp3.transform.localPosition.y, 11, 11.5f);
		for (int i = 0; i < 500; i++) salvage.dive();
		Assert.InRange(salvage.lp3.transform.localPosition.y, -81.5f, -81);

		GameObject sunk = Obj("sunk141"), locksub = Obj("locksub"), points = Obj("lockpoint");
		Collider wreck = sunk.AddComponent<BoxCollider>();
		inyard yard = Add<inyard>();
		Host.Message(yard.gameObject, "OnTriggerEnter", wreck);
		Assert.False(PlayerPrefs.HasKey("gisy"));
		for (int i = 0; i < 3; i++)
		{
			GameObject point = Obj("point");
			point.transform.parent = points.transform;
			point.AddComponent<checktouchsub>();
			Host.Message(point, "OnTriggerEnter", wreck);
			salvage.lsbm();
			// The wreck is attached to locksub only after the third lock point is touched and lsbm
			// is called.
			Assert.Equal(i == 2, sunk.transform.parent == locksub.transform);
		}
		Assert.True(yard.booleanINtouch);
		Host.Message(yard.gameObject, "OnTriggerEnter", wreck);
		// gisy is written only when the wreck enters the yard after being locked; the first entry
		// leaves it unset.
		Assert.Equal(1, PlayerPrefs.GetInt("gisy"));

		GameObject body = Obj("Body");
		Obj("prop", "pup");
		locateKu ku = Add<locateKu>(null, k => k.sib = null);
		leftyard lift = Add<leftyard>();
		Host.Run(4.9f);
		// By 4.9 seconds the light, spray and hanger must be parented to the Body, while the lift
		// starts rising only after 5 seconds.
		Assert.True(ku.lig.transform.parent == body.transform && ku.partspray.transform.parent == body.transform && ku.hangerSus.transform.parent == body.transform);
		Assert.Equal(0, lift.transform.position.y);
		Host.Run(0.5f);
		Assert.True(lift.transform.position.y > 0);
	}

	[Fact]
	public void BoomDropGivesAmmoAndOpensTheRewardScreenBackToMain()
	{
		SAds ads = Add<SAds>();
		Rigidbody hdan = Obj("hdan").AddComponent<Rigidbody>();
		hdan.useGravity = false;
		addboomUI screen = Add<addboomUI>();
		adboom drop = Add<adboom>();
		enddet end = Add<enddet>();
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("ammo"));
		Host.Message(end.gameObject, "OnTriggerEnter", Obj("Plane").AddComponent<BoxCollider>());
		Assert.True(end.seasound.isPlaying);
		// A Plane contact only plays the sea sound, while a boom contact adds one ammo, opens the
		// reward screen in dMode 1 and pauses time.
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("ammo"), screen.dMode));
		Host.Message(end.gameObject, "OnTriggerEnter", Obj("boom").AddComponent<BoxCollider>());
		Assert.Equal((2, 1, 0f), (PlayerPrefs.GetInt("ammo"), screen.dMode, Time.timeScale));
		Time.timeScale = 1;
		screen.dMode = 0;
		drop.sload();
		Assert.False(drop.stb.activeSelf || screen.backbut.activeSelf);
		Assert.True(hdan.useGravity);
		// sload must hide both buttons, drop hdan under gravity and show one cash ad.
		Assert.Equal(1, ads.CashAdsShown);
		Host.Run(3.9f);
		Assert.Equal(0, screen.dMode);
		Host.Run(0.2f);
		// The back button and reward text appear between 3.9 and 4.1 seconds after sload.
		Assert.True(screen.backbut.activeSelf);
		Assert.Contains("You get one more boom", Host.labels);
		screen.back();
		Host.Frame();
		Assert.Equal("Main", loads.Single());
	}
}
