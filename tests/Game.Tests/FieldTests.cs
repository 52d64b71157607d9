/*
 * Scene tests for the game's scripts build objects on the stubbed engine with the Stage helpers
 * Obj and Add, then step it with Host.Frame, Host.Run or Frames. Each test then checks the
 * resulting transforms, destroyed objects, drawn GUI items, labels, saved settings and requested
 * levels. Input reaches the scripts only through Host state set between steps: mouse buttons and
 * axes, keys, tilt, clicks and a control value that GUI sliders return. Objects made with
 * Host.Prefab act as originals that scripts copy, so assertions look for copies named with
 * (Clone). The ads test resets the host before each of its rounds, since engine state such as
 * PlayerPrefs is static.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class FieldTests : Stage
{
	/// <summary>
	/// Every TankInput under test needs its Controller, so the setup callback adds a TankController
	/// on the same tank object and links it; tests read the drive values back through
	/// input.Controller.
	/// </summary>
	static TankInput Tank() => Add<TankInput>(Obj("tank"), t => t.Controller = t.gameObject.AddComponent<TankController>());

	[Fact]
	public void TankPickerSwapsOnAReleaseOncePerCentringAndWraps()
	{
		Transform pivot = Obj("pivot").transform;
		pivot.position = new Vector3(5, 0, 0);
		EasyJoystick stick = Obj("switch").AddComponent<EasyJoystick>();
		Obj("PS").AddComponent<ParticleSystem>();
		// Ten tank originals, T0 to T9, are handed to the picker in this order, and the drawn
		// names must follow that order.
		TankController[] tanks = Enumerable.Range(0, 10).Select(i => Host.Prefab(Obj("T" + i)).AddComponent<TankController>()).ToArray();
		GameGUI picker = Add<GameGUI>(null, g => { g.Tanks = tanks; g.PivotPoint = pivot; });
		Host.Frame();
		Assert.Equal(tanks.Select(t => t.name), Host.drawn.Select(i => i.Text));
		// Here x + width must lie between width and Screen.width, which means x is not negative
		// and the right edge does not pass the screen's width.
		Assert.All(Host.drawn, i => Assert.InRange(i.Rect.x + i.Rect.width, i.Rect.width, Screen.width));
		// The tank shown first is T0, placed at the pivot's (5, 0, 0).
		Assert.Equal(pivot.position, GameObject.Find("T0").transform.position);
		stick.JoystickAxis = new Vector2(-1, 0);
		// The first push left and release still leave T0 shown; a swap only comes once a frame has
		// run with the stick centred, as at 730.
		Host.Click(null);
		Assert.NotNull(GameObject.Find("T0"));
		stick.JoystickAxis = new Vector2();
		Host.Frame();
		stick.JoystickAxis = new Vector2(-1, 0);
		Host.Click(null);
		Host.Click(null);
		// Two releases after a single centring make only one step: left from T0 wraps to T9 and
		// does not go on to T8.
		Assert.Null(GameObject.Find("T0") ?? GameObject.Find("T8"));
		Assert.NotNull(GameObject.Find("T9"));
		stick.JoystickAxis = new Vector2();
		Host.Frame();
		stick.JoystickAxis = new Vector2(1, 0);
		// Pushing right from T9 wraps back round to T0.
		Host.Click(null);
		Assert.NotNull(GameObject.Find("T0"));
		// load starts the picker's sound at once, but the level request appears only after the
		// next frame, because Application.LoadLevel waits for the end of the frame; loads must
		// then hold level1 and nothing else.
		picker.load();
		Assert.True(picker.audio.isPlaying);
		Host.Frame();
		Assert.Equal("level1", loads.Single());
	}

	[Fact]
	public void TankInputDrivesBrakesAndAimsByTiltOutsideTheDeadZones()
	{
		Transform turret = Obj("TurretPivot").transform, gun = Obj("GunPivot").transform;
		TankInput input = Tank();
		Host.Frame();
		input.goback = 1;
		input.lr = -1;
		Host.keys.Add(KeyCode.B);
		Host.Frame();
		// With goback 1, lr −1 and the B key held, the controller gets Vertical 1, Horizontal −1
		// and WheelBreak 1, and the tank stays at the origin.
		Assert.Equal((1f, -1f, 1f), (input.Controller.Vertical, input.Controller.Horizontal, input.Controller.WheelBreak));
		Assert.Equal(Vector3.zero, input.transform.position);
		Host.keys.Clear();
		// Once B is released, the same drive moves the tank forward along +z within one frame.
		Host.Frame();
		Assert.True(input.transform.position.z > 0);
		Host.acceleration = new Vector3(0.1f, 0.1f, 0);
		// A tilt of 0.1 on both axes lies inside the dead zones, so five frames leave turret and
		// gun unrotated.
		Frames(5);
		Assert.True(turret.rotation == Quaternion.identity && gun.localRotation == Quaternion.identity);
		Host.acceleration = new Vector3(0.5f, 0.5f, 0);
		// At a tilt of 0.5, one frame turns the turret by 2.5° and the gun by 1.2°.
		Host.Frame();
		Assert.Equal(2.5f, turret.eulerAngles.y, 2);
		Assert.Equal(1.2f, gun.localEulerAngles.x, 2);
		// Thirty more frames would give the gun 31 × 1.2 = 37.2°, but its pitch stops at 20.
		Frames(30);
		Assert.Equal(20, gun.localEulerAngles.x, 2);
		Host.acceleration = new Vector3(0.9f, -0.5f, 0);
		// After 40 frames at this tilt the turret reads 77.5, which is 31 × 2.5, the turn from the
		// 31 frames at tilt 0.5. The gun's 355 is a pitch of −5 read in the 0–360 range.
		Frames(40);
		Assert.Equal(77.5f, turret.eulerAngles.y, 2);
		Assert.Equal(355, gun.localEulerAngles.x, 2);
	}

	[Fact]
	public void SightFiresOncePerReloadZoomsSwitchesVisionAndReadsTheRange()
	{
		Obj("TurretPivot");
		Obj("GunPivot");
		Obj("CamGun");
		// The cameras come in the order Camblack, CamGreem, CamNomal, and the vision loop below
		// indexes them in that order.
		Camera[] cams = new[] { "Camblack", "CamGreem", "CamNomal" }.Select(n => Obj(n).AddComponent<Camera>()).ToArray();
		TankInput input = Tank();
		// FirePoint sits at the origin with no rotation, and BulletCnt 1 allows one shot per
		// reload.
		rayfire sight = Add<rayfire>(null, r => { r.FirePoint = Obj("FirePoint").transform; r.showaim = true; r.BulletCnt = 1; });
		Host.Frame();
		Assert.Contains("NOTARGET", Host.labels);
		// The wall's box keeps the stub's default size of 1, so a ray from the origin along +z
		// meets its near face at 348.3 − 0.5 = 347.8.
		Obj("wall").AddComponent<BoxCollider>().transform.position = new Vector3(0, 0, 348.3f);
		Host.Frame();
		// The range label drops the fraction, so 347.8 shows as "347  M", followed by the zoom 1x
		// and the vision SV.
		Assert.Equal(new[] { "347  M", "1x", "SV" }, Host.labels);
		// The second shot falls while the first reload runs; two seconds later ReloadingProcess
		// must be near 0.6.
		sight.fire();
		sight.fire();
		Host.Run(2);
		Assert.InRange(sight.ReloadingProcess, 0.55f, 0.65f);
		Host.Run(3.1f);
		// After 3.1 s more the reload is over and openfire is set again; one shot then leaves
		// CurrBullet at 0, and exactly one Bullet(Clone) exists.
		Assert.True(sight.openfire);
		sight.fire();
		Assert.Equal(0, sight.CurrBullet);
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "Bullet(Clone)");
		// Three SCF calls take the zoom once round, from 1x to 6x, then 24, then back to 1x. Each
		// step sets all three cameras' field of view and the input's xSpeed together, for example
		// 33 and 3 for 6x.
		foreach ((float view, float speed, string label) in new[] { (33f, 3f, "6x"), (1f, 1f, "24"), (100f, 10f, "1x") })
		{
			sight.SCF();
			Host.Frame();
			Assert.True(cams.All(c => c.fieldOfView == view) && input.xSpeed == speed);
			Assert.Contains(label, Host.labels);
		}
		// Three SCV calls step the vision through HV, NV and SV. Only the chosen camera gets depth
		// 1: index 0 (Camblack) for HV and index 2 (CamNomal) for SV.
		foreach ((int top, string label) in new[] { (0, "HV"), (1, "NV"), (2, "SV") })
		{
			sight.SCV();
			Host.Frame();
			Assert.Equal(new[] { 0, 1, 2 }.Select(i => i == top ? 1f : 0f), cams.Select(c => c.depth));
			Assert.Contains(label, Host.labels);
		}
	}

	[Fact]
	public void AIpathLeavesNearBodyBobsTurnsAtObstaclesStopsNearBodyAndGoesWhenFar()
	{
		Obj("Body");
		// near is added at the origin, where Body also stands, and it must be gone after the first
		// frame.
		AIpath near = Add<AIpath>();
		GameObject far = Obj("far"), close = Obj("close");
		far.transform.position = new Vector3(0, 0, 1000);
		close.transform.position = new Vector3(0, 0, 50);
		// enemy starts 1000 ahead with mrg 1100, and the wall at z 1200, 50 wide and 10 high, lies
		// in its path.
		AIpath enemy = Add<AIpath>(far, a => { a.mrg = 1100; a.movs = 10; a.bOpenMenu = true; a.fy = 5; a.py = 0.5f; });
		AIpath hunter = Add<AIpath>(close, a => { a.ddmr = 0; a.fttbole = true; a.movs = 10; });
		BoxCollider wall = Obj("wall").AddComponent<BoxCollider>();
		wall.transform.position = new Vector3(0, 0, 1200);
		wall.size = new Vector3(50, 10, 1);
		Host.Frame();
		Assert.False(near);
		var heights = new List<float>();
		// Over 100 frames the enemy's height must swing to about +0.5 and −0.5, matching its py of
		// 0.5.
		for (int i = 0; i < 100; i++)
		{
			Host.Frame();
			heights.Add(enemy.transform.position.y);
		}
		Assert.True(heights.Max() > 0.4f && heights.Max() < 0.6f && heights.Min() < -0.4f && heights.Min() > -0.6f);
		// While the wall is ahead roah is set, and by now the enemy has moved on past z 1015.
		Assert.True(enemy.roah && enemy.transform.position.z > 1015);
		// hunter, 50 from Body and with ddmr 0, has not moved at all.
		Assert.Equal(new Vector3(0, 0, 50), hunter.transform.position);
		// With the wall off, roah clears within five seconds, and within nine more the far enemy
		// is gone while the hunter stays.
		wall.enabled = false;
		Host.Run(5);
		Assert.False(enemy.roah);
		Host.Run(9);
		Assert.False(enemy);
		Assert.True(hunter);
	}

	[Fact]
	public void BowlsenDrivesItsBodyTurnsWithin333AndGoesWhenFar()
	{
		GameObject body = Obj("Body");
		Obj("prop", "pup");
		bowlsen target = Add<bowlsen>(null, b => { b.sib = null; b.movs = 10; b.mrg = 100; });
		BoxCollider wall = Obj("wall").AddComponent<BoxCollider>();
		wall.transform.position = new Vector3(0, 0, 300);
		// A wall 10 000 by 10 000 at z 300 blocks any ray heading forward from near the origin.
		wall.size = new Vector3(1e4f, 1e4f, 1);
		Host.Run(1.1f);
		// After 1.1 s, lig hangs under Body, and the wall at 300, inside the 333 of the test's
		// name, sets roah.
		Assert.True(target.lig.transform.parent == body.transform && target.roah);
		wall.transform.position = new Vector3(0, 0, 2000);
		Host.Run(1);
		// At 2000 the wall no longer counts: roah clears and Body has turned more than 1° about y.
		Assert.True(!target.roah && body.transform.eulerAngles.y > 1);
		wall.transform.position = new Vector3(0, 0, 300);
		Host.Run(1);
		Assert.True(target.roah);
		wall.enabled = false;
		// With the wall off roah clears, and twelve seconds later the bowlsen object is gone.
		Host.Run(1);
		Assert.False(target.roah);
		Host.Run(12);
		Assert.False(target);
	}

	[Fact]
	public void CarrierLaunchesFiveTurningAircraftAndYmzLaunchesRockets()
	{
		Obj("Body");
		GameObject plane = Host.Prefab(Obj("plane", "Enemy"));
		plane.AddComponent<AIpath>();
		GameObject deck = Obj("deck");
		deck.transform.position = new Vector3(0, 0, 1000);
		// With noiat 0, the deck at z 1000 must launch copies of the plane original within 15
		// seconds.
		Add<carrieraircraft>(deck, c => { c.cacobj = plane; c.noiat = 0; });
		Host.Run(15);
		GameObject[] aircraft = GameObject.FindGameObjectsWithTag("Enemy");
		// The count of 5 leaves out the plane original, even though it carries the Enemy tag too.
		Assert.Equal(5, aircraft.Length);
		// Every copy gets fttbole and movs 7, and the first copy is turned, while the original
		// keeps fttbole false; so these settings go to the copies only.
		Assert.All(aircraft, a => Assert.True(a.GetComponent<AIpath>().fttbole && a.GetComponent<AIpath>().movs == 7));
		Assert.True(aircraft[0].transform.rotation != Quaternion.identity);
		Assert.False(plane.GetComponent<AIpath>().fttbole);

		// The rocket original has no gravity, so each rocket's velocity.y is only what the
		// launcher gave it.
		Rigidbody rocket = Host.Prefab(Obj("rocket")).AddComponent<Rigidbody>();
		rocket.useGravity = false;
		ymzL launcher = Add<ymzL>(null, y => y.rocket = rocket.gameObject);
		launcher.gameObject.AddComponent<AudioSource>();
		// For more than six seconds while its AudioSource is silent, ymzL launches nothing; the
		// rockets it does launch are counted as children of the launcher.
		Host.Run(5.6f);
		Assert.Equal(0, launcher.transform.childCount);
		Host.Run(0.6f);
		Assert.Equal(0, launcher.transform.childCount);
		launcher.audio.Play();
		Host.Frame();
		Assert.True(launcher.audio.isPlaying);
		// Once the sound plays, five seconds bring between 2 and 8 rockets, each climbing at 450
		// to 650.
		Host.Run(5);
		Assert.InRange(launcher.transform.childCount, 2, 8);
		foreach (Transform r in launcher.transform) Assert.InRange(r.rigidbody.velocity.y, 450, 650);
	}

	[Fact]
	public void ScannerTurnsItsCarSteeperNearAWallAndTheCrasherKillsCars()
	{
		car auto = Add<car>(Obj("car", "beCrash"));
		rayastcScan scan = Add<rayastcScan>(null, s => { s.rotAng = 60; s.scanRate = 30; });
		scan.transform.parent = auto.transform;
		Host.Frame();
		// With nothing near, one frame gives collideDetect 1 and roatAng 5.
		Assert.Equal((1, 5f), (auto.collideDetect, auto.roatAng));
		BoxCollider wall = Obj("wall").AddComponent<BoxCollider>();
		// A wall face 4.5 to the car's left (centre x −5, 1 thick) makes the next frame steer more
		// steeply, with roatAng between 12.5 and 30.
		wall.transform.position = new Vector3(-5, 0, 0);
		wall.size = new Vector3(1, 50, 50);
		Host.Frame();
		Assert.InRange(auto.roatAng, 12.5f, 30);
		// Moved out to x −20, the wall leaves roatAng as it was, while the car keeps driving along
		// +z with a yaw above 0.
		wall.transform.position = new Vector3(-20, 0, 0);
		float angle = auto.roatAng;
		Host.Frame();
		Assert.Equal(angle, auto.roatAng);
		Assert.True(auto.transform.position.z > 0 && auto.transform.eulerAngles.y > 0);
		GameObject crasher = Add<Crasher>().gameObject;
		// The Crasher gets triggers from the untagged wall and from the car's own box, and a
		// collision from a second beCrash car. After the frame the wall is kept and both cars are
		// destroyed.
		Host.Message(crasher, "OnTriggerEnter", wall);
		Host.Message(crasher, "OnTriggerEnter", auto.gameObject.AddComponent<BoxCollider>());
		car other = Add<car>(Obj("car", "beCrash"));
		Host.Message(crasher, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
		Host.Frame();
		Assert.True(wall && !auto && !other);
	}

	[Fact]
	public void BulletsSetOffDamageAndContactsAndBrokenJointsExplode()
	{
		amDamage target = Add<amDamage>();
		target.gameObject.AddComponent<Damage>().Effect = Host.Prefab(Obj("effect"));
		GameObject rock = Obj("rock"), bullet = Obj("bullet", "Bullet");
		// A trigger from an untagged rock leaves the target whole.
		Host.Message(target.gameObject, "OnTriggerEnter", rock.AddComponent<BoxCollider>());
		Host.Frame();
		Assert.True(target);
		// A trigger from an object tagged Bullet destroys both target and bullet, and the effect
		// original is copied, as the stub Damage.Active does before destroying its object.
		Host.Message(target.gameObject, "OnTriggerEnter", bullet.AddComponent<BoxCollider>());
		Host.Frame();
		Assert.False(target || bullet);
		Assert.NotNull(GameObject.Find("effect(Clone)"));

		// boom is registered as a resource under the path boom, so a script can load it by name.
		Host.Prefab(Obj("boom"), "boom");
		bing hanging = Add<bing>();
		hanging.gameObject.AddComponent<AudioSource>();
		CharacterJoint joint = hanging.gameObject.AddComponent<CharacterJoint>();
		joint.connectedBody = Obj("hook").AddComponent<Rigidbody>();
		// While the joint holds its hook the hanging object stays; once connectedBody is null it
		// is gone within a second, leaving a boom copy.
		Host.Run(1);
		Assert.True(hanging);
		joint.connectedBody = null;
		Host.Run(1);
		Assert.False(hanging);
		Assert.NotNull(GameObject.Find("boom(Clone)"));

		colliderDet shell = Add<colliderDet>(null, d => d.explosionPrefab = Host.Prefab(Obj("blast")).transform);
		// The shell sits at x 1000, far from the contact point, so the blast's position shows
		// where the blast was placed.
		shell.transform.position = new Vector3(1000, 0, 0);
		var contact = new ContactPoint { point = new Vector3(1, 2, 3), normal = Vector3.right };
		Host.Message(shell.gameObject, "OnCollisionEnter", new Collision { gameObject = rock, contacts = new[] { contact } });
		Host.Frame();
		Assert.False(shell);
		Transform blast = GameObject.Find("blast(Clone)").transform;
		// The blast copy stands at the contact point (1, 2, 3), with its up axis along the contact
		// normal.
		Assert.Equal((contact.point, Vector3.right), (blast.position, blast.up));
	}

	[Fact]
	public void HitFlashPicksItsShinesByThePlayersHpAndGoesAfterThreeSeconds()
	{
		DamageManager player = Obj("player", "Player").AddComponent<DamageManager>();
		Obj("Main Camera", "MainCamera").AddComponent<Camera>();
		// All six textures are named shine, so the drawn items can be counted by that name.
		Texture[] shine = Enumerable.Range(0, 6).Select(i => new Texture2D(8, 8) { name = "shine" }).ToArray();
		Host.screenWidth = 1280;
		// HP 50 draws all six shines, 200 draws two and 500 draws one. A fresh hitS is added each
		// round, and it must be gone 3.1 seconds later.
		foreach ((int hp, int shines) in new[] { (50, 6), (200, 2), (500, 1) })
		{
			player.HP = hp;
			hitS flash = Add<hitS>(null, h => h.shine = shine);
			Host.Frame();
			Assert.Equal(shines, Host.drawn.Count(i => i.Text == "shine"));
			Rect info = Host.drawn.Single(i => i.Text == "UAinfo").Rect;
			// The UAinfo label is centred at 960, three quarters of the 1280 screen width.
			Assert.Equal(960, info.x + info.width / 2);
			Assert.True(flash.tsh > 0);
			Host.Run(3.1f);
			Assert.False(flash);
		}
	}

	[Fact]
	public void CameraShakesJitterAndSettle()
	{
		CameraShake bounce = Add<CameraShake>();
		camshake2 jitter = Add<camshake2>(null, c => c.isShake = true);
		GameObject screen = Obj("screen");
		Camera view = screen.AddComponent<Camera>();
		Add<camshake3>(screen, c => c.isShake = true);
		var rects = new List<Rect>();
		var spots = new List<Vector3>();
		// Over 52 frames, the first 50 must give the camera rect 10 to 21 distinct values, and the
		// full rect (0, 0, 1, 1) must come back within the last seven.
		for (int i = 0; i < 52; i++)
		{
			Host.Frame();
			rects.Add(view.rect);
			spots.Add(jitter.transform.position);
		}
		Assert.True(System.Math.Abs(bounce.ShakeY) < 2);
		Assert.InRange(rects.Take(50).Distinct().Count(), 10, 21);
		Assert.Contains(new Rect(0, 0, 1, 1), rects.Skip(45));
		// camshake2 keeps its object's x between −0.75 and 0.25, never at zero, for 49 frames,
		// then reaches zero within the last seven.
		Assert.True(spots.Take(49).All(p => p.x >= -0.75f && p.x <= 0.25f && p != Vector3.zero));
		Assert.Contains(Vector3.zero, spots.Skip(45));

		GameObject player = Obj("player", "Player"), manage = Obj("manage", "Manage");
		MouseOrbit orbit = Obj("orbit").AddComponent<MouseOrbit>();
		orbit.target = player.transform;
		karcekl kick = Add<karcekl>();
		kick.transform.position = new Vector3(3, 3, 3);
		// After ckoio and one frame, the orbit camera has dropped its target, and kick sits under
		// player, moved 0.0001 to 0.13 from (3, 3, 3).
		kick.ckoio();
		Host.Frame();
		Assert.Null(orbit.target);
		Assert.InRange(Vector3.Distance(kick.transform.position, new Vector3(3, 3, 3)), 0.0001f, 0.13f);
		Assert.Equal(player.transform, kick.transform.parent);
		// Two seconds later the orbit target is player again, and kick has moved under manage.
		Host.Run(2);
		Assert.Equal(player.transform, orbit.target);
		Assert.Equal(manage.transform, kick.transform.parent);
	}

	[Fact]
	public void GrayscaleSetsItsRampAndTurnsOffWithoutAWorkingShader()
	{
		GrayscaleEffect gray = Add<GrayscaleEffect>(null, g => { g.shader = new Shader(); g.rampOffset = 0.3f; });
		Host.Frame();
		Assert.True(gray.enabled && gray.GetComponent<Camera>());
		// OnRenderImage fills the material, which is read by reflection from ImageEffectBase's
		// non-public material property; _RampTex must be textureRamp and _RampOffset 0.3.
		Host.Message(gray.gameObject, "OnRenderImage", new RenderTexture(8, 8, 0), new RenderTexture(8, 8, 0));
		var material = (Material)typeof(ImageEffectBase).GetProperty("material", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(gray);
		Assert.Equal((gray.textureRamp, 0.3f), (material.GetTexture("_RampTex"), material.GetFloat("_RampOffset")));
		// Each round gives exactly one reason to switch off: no shader with image effects off, an
		// unsupported shader with them on, and a working shader with them off.
		foreach (Shader shader in new[] { null, new Shader { isSupported = false }, new Shader() })
		{
			SystemInfo.supportsImageEffects = shader != null && shader.isSupported == false;
			GrayscaleEffect off = Add<GrayscaleEffect>(null, g => g.shader = shader);
			Host.Frame();
			Assert.False(off.enabled);
		}
	}

	[Fact]
	public void ClickAndDragHelpersMoveTheirObjects()
	{
		Transform a = Obj("a").transform, b = Obj("b").transform;
		b.position = new Vector3(0, 0, 100);
		// mover goes from a at the origin to b, 100 away, at speed 50, which takes 2 s and is
		// covered by Run(2.1).
		lerp mover = Add<lerp>(null, l => { l.startMarker = a; l.endMarker = b; l.speed = 50; });
		mover.gameObject.AddComponent<BoxCollider>();
		playmotion flyer = Add<playmotion>(null, p => { p.a = a; p.b = b; });
		mousedown slider = Add<mousedown>();
		slider.gameObject.AddComponent<BoxCollider>();
		Host.Run(0.5f);
		// Half a second without input leaves both mover and flyer at the origin.
		Assert.Equal(Vector3.zero, mover.transform.position + flyer.transform.position);
		// Pressing mover and dragging for five frames sets it off, while the slider, which is not
		// pressed, keeps z 0.
		Host.Press(mover.gameObject);
		Host.axes["Mouse X"] = 10;
		Host.axes["Mouse Y"] = 100;
		Frames(5);
		Host.Release();
		Host.Run(2.1f);
		Assert.Equal((b.position, b.position, 0f), (mover.transform.position, flyer.transform.position, slider.transform.position.z));
		// flyer also ends at b, and it is turned.
		Assert.True(flyer.transform.rotation != Quaternion.identity);
		Host.axes["Mouse Y"] = 30;
		// Mouse Y is 30 at the press but 0 over the next three frames, so the slider stays put.
		Host.Press(slider.gameObject);
		Host.axes["Mouse Y"] = 0;
		Frames(3);
		Assert.Equal(0, slider.transform.localPosition.z);
		Host.axes["Mouse Y"] = 30;
		Host.Frame();
		// One frame at Mouse Y 30 moves the slider 0.3, that is 0.01 per unit; two more frames
		// would make 0.9, but the position stops at 0.5.
		Assert.Equal(0.3f, slider.transform.localPosition.z, 3);
		Frames(2);
		Assert.Equal(0.5f, slider.transform.localPosition.z);
	}

	[Fact]
	public void TiltAndTimeHelpersTurnAndPlaceTheirObjects()
	{
		GameObject rot = Obj("rot"), body = Obj("Body"), placed = Obj("placed");
		placed.transform.position = new Vector3(10, 10, 10);
		// randrange acts as soon as it is added, with no frame run: x lands within 10 ± 2, y
		// within 10 ± 1, and z moves to 13.
		Add<randrange>(placed, r => { r.offsetposx = 2; r.offsetposy = 1; });
		Vector3 p = placed.transform.position;
		Assert.True(p.x >= 8 && p.x <= 12 && p.y >= 9 && p.y <= 11 && p.z == 13);
		Add<rotdfk>();
		Add<rotlerp>();
		// At a tilt of 0.05, rot stays unturned for ten frames, while Body reaches 18° in those
		// ten frames and 90° after ten more frames and a second.
		Host.acceleration = new Vector3(0.05f, 0, 0);
		Frames(10);
		Assert.True(rot.transform.rotation == Quaternion.identity);
		Assert.Equal(18, body.transform.eulerAngles.y, 2);
		Host.acceleration = new Vector3(0.5f, 0, 0);
		Frames(10);
		// At a tilt of 0.5, rot leans to 5° about z.
		Assert.Equal(5, rot.transform.eulerAngles.z, 2);
		Host.Run(1);
		Assert.Equal(90, body.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void CameraViewShowsThePhoneCameraAndThePhotoPanel()
	{
		usecam view = Add<usecam>();
		view.plane.AddComponent<Renderer>();
		Host.Frame();
		// After a frame the phone camera runs and is the plane's main texture.
		Assert.True(view.mCamera.isPlaying && view.plane.renderer.material.mainTexture == view.mCamera);
		// Three frames with the button held and both mouse axes at 1 take sfd to 6 and sfd2 to −6,
		// 2 per frame; after release, one frame sets sfd back to 0.
		Host.mouseButtons[0] = true;
		Host.axes["Mouse X"] = Host.axes["Mouse Y"] = 1;
		Frames(3);
		Assert.Equal((6f, -6f), (view.sfd, view.sfd2));
		Host.mouseButtons[0] = false;
		Host.axes.Clear();
		Host.Frame();
		Assert.Equal(0, view.sfd);
		// Turning the behaviour off stops the camera at once, with no frame run, because the
		// Behaviour stub calls OnDisable from the enabled setter.
		view.enabled = false;
		Assert.False(view.mCamera.isPlaying);

		webcamUi ui = Add<webcamUi>();
		ui.light.AddComponent<Light>();
		ui.gameObject.AddComponent<AudioSource>();
		// The host's control value of 1.5 is what the GUI slider returns, and it ends up as the
		// light's intensity.
		Host.control = 1.5f;
		Frames(2);
		Assert.Equal(1.5f, ui.light.GetComponent<Light>().intensity);
		// takephoto hides webcamui and drops the cambg background on the next frame; a click then
		// brings webcamui back.
		ui.takephoto();
		Host.Frame();
		Assert.False(ui.webcamui.activeSelf);
		Assert.DoesNotContain(Host.drawn, i => i.Text == "cambg");
		Host.Click(null);
		Assert.True(ui.webcamui.activeSelf);
		// back asks for the Mainmenu level, which appears after one frame.
		ui.back();
		Host.Frame();
		Assert.Equal("Mainmenu", loads.Single());
	}

	[Fact]
	public void StartUpAdsRewardOnlyAFinishedAd()
	{
		foreach (ShowResult result in new[] { ShowResult.Skipped, ShowResult.Failed, ShowResult.Finished })
		{
			// Each round resets the host before adding a fresh AirBase; ammo reads 10 every time,
			// and the private ammobutton is true only after a Finished ad.
			Host.Reset();
			Advertisement.Result = result;
			AirBase airBase = Add<AirBase>();
			Host.Frame();
			Assert.Equal(10, PlayerPrefs.GetInt("ammo"));
			object rewarded = typeof(AirBase).GetField("ammobutton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(airBase);
			Assert.Equal(result == ShowResult.Finished, rewarded);
		}
		// Adding vunglead plays one more ad within a frame and registers the app id checked below.
		int played = Vungle.AdsPlayed;
		Add<vunglead>();
		Host.Frame();
		Assert.Equal(played + 1, Vungle.AdsPlayed);
		Assert.Equal("com.example.game", Vungle.AppIds[0]);
	}

	[Fact]
	public void SliderTestMovesTheAdButton()
	{
		EasyButton ad = Obj("ad").AddComponent<EasyButton>();
		// The EasyButton on the object named ad is moved along x by ebb1, so 42 gives Offset (42,
		// 0).
		Add<easytouchslidertest>(null, t => t.ebb1 = 42);
		Host.Frame();
		Assert.Equal(new Vector2(42, 0), ad.Offset);
	}
}
