/*
 * Exercises the menu-side scripts through the Stage harness. Each test seeds the PlayerPrefs keys
 * it needs, builds the scene or adds components, and advances time with Host.Frame or Host.Run. It
 * then drives buttons by calling their methods or by Host.Click. Assertions read the HUD text
 * collected in Host.labels, the saved prefs, and the scene names gathered in loads. Because prefs
 * and loads are shared by every script under test, each test checks only the keys and loads it set
 * up itself.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class MenuTests : Stage
{
	[Fact]
	public void StartLoadsSavedProgressAndModeZeroDrawsTheHud()
	{
		// A saved lv of 45 must show as Lv.2, while an unset lv shows as Lv.0 in the next test;
		// the level formula itself lives in main.
		PlayerPrefs.SetInt("lv", 45);
		PlayerPrefs.SetInt("cash", 1200);
		PlayerPrefs.SetInt("gold", 7);
		PlayerPrefs.SetInt("ammo", 3);
		main menu = MainScene.Build();
		Host.Frame();
		// nucNum is the field that mirrors the saved ammo key, so 3 here must come from ammo
		// rather than from gold.
		Assert.Equal((1200, 7, 3), (menu.money, menu.gold, menu.nucNum));
		Assert.Contains("Lv.2", Host.labels);
		Assert.Contains(" 1200", Host.labels);
		Assert.Contains("   3", Host.labels);
		Assert.Contains(" 7", Host.labels);
	}

	[Fact]
	public void StartSavesMissingProgressAsZero()
	{
		MainScene.Build();
		Host.Frame();
		foreach (string key in new[] { "lv", "cash", "gold", "ammo" })
			Assert.True(PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == 0, key);
		Assert.Contains("Lv.0", Host.labels);
	}

	[Fact]
	public void ChoosingALockedSubAndBuyingItWithAnExactBalance()
	{
		// Cash equals the Orca price exactly, so the purchase must be allowed at a zero remainder,
		// leaving 3000 - 3000 = 0.
		PlayerPrefs.SetInt("cash", 3000);
		main menu = MainScene.Build();
		Host.Click(GameObject.Find("Orca"));
		Assert.Equal("Orca", PlayerPrefs.GetString("Sub Name"));
		Assert.Contains(" Own Orca need 3000$", Host.labels);
		menu.buy();
		Host.Frame();
		Assert.Equal((0, 0, 1), (menu.money, PlayerPrefs.GetInt("cash"), PlayerPrefs.GetInt("Orca")));
		Assert.Contains("Congratulation you own Orca", Host.labels);
		Host.Click(GameObject.Find("Orca"));
		Assert.Contains("Orca is ready to go ", Host.labels);
		// The sub is already owned and the balance is now 0, so a second buy must switch to Mode 3
		// and show the shortage text instead of charging again.
		menu.buy();
		Host.Frame();
		Assert.Equal(3, menu.Mode);
		Assert.Contains("You have not enough money  ", Host.labels);
	}

	[Fact]
	public void LaunchMovesTheSubThenSbshowFliesItsBodyUntilFourClicks()
	{
		main menu = MainScene.Build();
		Host.Click(GameObject.Find("Shark"));
		menu.l1();
		Assert.True(menu.ssound.isPlaying && menu.hl.isPlaying);
		// The launch scene must still be pending at 2.4 seconds and have loaded by 2.6 seconds, so
		// the load fires inside that window.
		Host.Run(2.4f);
		Assert.True(GameObject.Find("Shark").transform.position.z > 60);
		Assert.Empty(loads);
		Host.Run(0.2f);
		Assert.Equal("sbshow", loads.Single());
		Obj("Main Camera");
		Obj("show").AddComponent<sbshow>();
		Rigidbody body = GameObject.Find("Body").rigidbody;
		Frames(2);
		Assert.True(body.velocity.y > 0 && body.velocity.z > 0);
		// Four clicks with no target object must be enough to leave sbshow for ls.
		for (int i = 0; i < 4; i++) Host.Click(null);
		Assert.Equal("ls", loads.Last());
	}

	[Fact]
	public void MenuButtonsLoadTheirLevelsPanTheCameraAndLockTheSubs()
	{
		main menu = MainScene.Build();
		Host.Frame();
		Transform cam = GameObject.Find("Main Camera").transform;
		float x = cam.position.x;
		menu.cg();
		// cg shifts the camera by 0.22 along x and cb moves it back by the same step; three
		// decimals allows for float drift.
		Assert.Equal(x + 0.22f, cam.position.x, 3);
		menu.cb();
		Assert.Equal(x, cam.position.x, 3);
		menu.ag();
		Assert.True(menu.gbut.activeSelf);
		Assert.False(GameObject.Find("Shark").GetComponent<BoxCollider>().enabled);
		foreach (string button in new[] { "l0", "ta", "tb", "tc", "td", "back", "rest", "BlackMarket" })
		{
			// Buttons are invoked by name so that one loop covers them all; l0 loads ld0, while
			// back and rest both load Main.
			typeof(main).GetMethod(button).Invoke(menu, null);
			Host.Frame();
		}
		Assert.Equal(new[] { "ld0", "ta", "tb", "tc", "td", "Main", "Main", "BlackMarket" }, loads);
		menu.exit();
		Assert.True(Host.quitAsked);
	}

	[Fact]
	public void AdTipsThenACashAdInTheMenuAndTheMarket()
	{
		Obj("Main Camera");
		Obj("Canvas");
		SAds ads = Add<SAds>();
		BoxCollider item = Obj("item", "GameController").AddComponent<BoxCollider>();
		// dynamic lets the same steps run on main and on market, which expose the same adtips,
		// adbut, Mode, adstart and addcash members without a shared type here.
		foreach (dynamic screen in new object[] { Add<main>(), Add<market>() })
		{
			Host.Frame();
			item.enabled = true;
			// The first adtips call must switch to Mode 5 and disable the item's collider; the
			// next two show and then hide adbut and record sp as 1.
			screen.adtips();
			Assert.Equal(5, screen.Mode);
			Assert.False(item.enabled);
			screen.adtips();
			Assert.True(screen.adbut.activeSelf);
			screen.adtips();
			Assert.False(screen.adbut.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("sp"));
			// sp is cleared so the second screen starts from the same saved state as the first.
			PlayerPrefs.SetInt("sp", 0);
			int shown = ads.CashAdsShown;
			ads.addcoinbutton.SetActive(false);
			screen.adstart();
			Assert.Equal((6, shown + 1), (screen.Mode, ads.CashAdsShown));
			Assert.True(ads.addcoinbutton.activeSelf);
			screen.addcash();
			Assert.Equal(1000, PlayerPrefs.GetInt("cash"));
		}
	}

	[Fact]
	public void BlackMarketItemFliesTheCameraAndBuyTradesGoldForAmmo()
	{
		// Gold 1 cannot cover the price of 3, so the first buy must fail with Mode 3; after a10g
		// the balance is 1 + 10 - 3 = 8 gold.
		PlayerPrefs.SetInt("gold", 1);
		PlayerPrefs.SetInt("lv", 20);
		GameObject cam = Obj("Main Camera");
		Obj("Canvas");
		Obj("sub").AddComponent<choisesub>();
		market shop = Add<market>();
		marketchoise item = Add<marketchoise>(Obj("item", "GameController"));
		item.gameObject.AddComponent<BoxCollider>();
		item.prise = 3;
		item.product = "ammo";
		GameObject cube = Obj("Cube");
		cube.transform.position = new Vector3(0, 0, 50);
		cube.transform.parent = item.transform;
		Host.Frame();
		Assert.Contains("Lv.1", Host.labels);
		Assert.Contains(" 1", Host.labels);
		// A click at x 100 must leave the item unselected with its cube hidden, while the click at
		// x 960 selects it.
		Host.mousePosition = new Vector3(100, 540, 0);
		Host.Click(item.gameObject);
		Assert.False(item.go || cube.activeSelf);
		Host.mousePosition = new Vector3(960, 540, 0);
		Host.Click(item.gameObject);
		Assert.True(cube.activeSelf && item.butbuy.activeSelf);
		Assert.Equal((3, "ammo", 2), (shop.submoney, shop.subna, shop.Mode));
		Host.Run(1);
		Assert.True(cam.transform.position.z > 0);
		shop.buy();
		Assert.Equal(3, shop.Mode);
		shop.a10g();
		shop.buy();
		Host.Frame();
		Assert.Equal((8, 8, 24), (shop.gold, PlayerPrefs.GetInt("gold"), PlayerPrefs.GetInt("ammo")));
		Assert.Contains(" READY ", Host.labels);
		shop.back();
		Host.Frame();
		Assert.Equal("BlackMarket", loads.Single());
	}

	[Fact]
	public void GoldPacksAddTheirGold()
	{
		iapback packs = Add<iapback>();
		// The first pack adds 10 gold, the second and third together add 160, and the three direct
		// methods add 170 more, so the total goes 10, 170, 340.
		packs.selbut1();
		packs.addgold();
		Assert.Equal(10, PlayerPrefs.GetInt("gold"));
		packs.selbut2();
		packs.addgold();
		packs.selbut3();
		packs.addgold();
		Assert.Equal(170, PlayerPrefs.GetInt("gold"));
		packs.a10g();
		packs.a40g();
		packs.a120g();
		Assert.Equal(340, PlayerPrefs.GetInt("gold"));
	}

	[Fact]
	public void RepairingK141CostsSixGold()
	{
		// With 8 gold the repair costs 6 and leaves 2; a second attempt with only 2 gold must show
		// LOCKED and leave the balance unchanged.
		PlayerPrefs.SetInt("gold", 8);
		Obj("sub").AddComponent<choisesub>();
		repair yard = Add<repair>();
		yard.gameObject.AddComponent<BoxCollider>();
		Host.Frame();
		Assert.Contains(" 8", Host.labels);
		Host.Click(yard.gameObject);
		Assert.True(yard.buybut.activeSelf);
		Assert.Contains(" this will cost 6Gold", Host.labels);
		yard.ytb();
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("gold"));
		Assert.Contains(" READY ", Host.labels);
		Assert.True(yard.gobut.activeSelf);
		yard.back();
		Host.Frame();
		// After back, only the gold label may remain on screen.
		Assert.Equal(" 2", Host.labels.Single());
		Host.Click(yard.gameObject);
		yard.ytb();
		Host.Frame();
		Assert.Contains(" LOCKED ", Host.labels);
		Assert.Equal(2, PlayerPrefs.GetInt("gold"));
		Assert.True(yard.bmbut.activeSelf && yard.backbut.activeSelf);
		yard.repairingku();
		Assert.True(yard.spray.activeSelf);
	}

	[Fact]
	public void MissionsShowAboveTheLevelAndLoadTheirScenes()
	{
		EasyButton slider = Obj("button", "Finish").AddComponent<EasyButton>();
		slider.Offset = new Vector2(300, 0);
		// fkti is set but lv is still unset, so no mission may show; after lv is raised to 40,
		// Locate and Salvage appear but Repair does not.
		PlayerPrefs.SetInt("fkti", 1);
		missionchoise missions = Add<missionchoise>();
		Host.Run(4);
		Assert.DoesNotContain("[Locate K-141] ", Host.labels);
		PlayerPrefs.SetInt("lv", 40);
		missions = Add<missionchoise>();
		Host.Run(4.1f);
		Assert.Contains("[Locate K-141] ", Host.labels);
		Assert.Contains("[Salvage K-141] ", Host.labels);
		Assert.DoesNotContain("[Repair K-141] ", Host.labels);
		// The slider must move in from offset 300 to 38 or less within the run.
		Assert.True(slider.Offset.x <= 38 && !missions.clbol);
		foreach (string button in new[] { "ma", "salvma", "repa", "world" })
		{
			typeof(missionchoise).GetMethod(button).Invoke(missions, null);
			Host.Frame();
		}
		Assert.Equal(new[] { "findku", "salvageKu", "repairku", "world" }, loads);
	}

	[Fact]
	public void LevelAndWorldScreensDrawAndTheMapWraps()
	{
		ls levels = Add<ls>();
		worldselect map = Add<worldselect>();
		Add<fcam>();
		Host.mouseButtons[0] = true;
		Host.axes["Mouse X"] = 3;
		Host.Frame();
		// Dragging one frame with Mouse X at 3 must leave xofset at -2197, and one frame at -5
		// must bring it to -2, so the map offset wraps round.
		Assert.Equal(-2197, map.xofset);
		Assert.Equal(new[] { "Logo", "Logo", "Logo2", "picturebg" }, Host.drawn.Select(i => i.Text).OrderBy(t => t));
		Host.axes["Mouse X"] = -5;
		Host.Frame();
		Assert.Equal(-2, map.xofset);
		levels.sw();
		Host.Frame();
		levels.se();
		Host.Frame();
		Assert.Equal(new[] { "ld2", "ld1" }, loads);
	}

	[Fact]
	public void ConnectingScreenLoadsItsLevelAndChecksTheNet()
	{
		worldch screen = Add<worldch>();
		screen.levelname = "world";
		Frames(10);
		// Within ten frames tr must be counting and the connecting label showing, and by 0.3
		// seconds levelname must have loaded.
		Assert.True(screen.tr > 0);
		Assert.Contains("Connecting Internet...", Host.labels);
		Host.Run(0.3f);
		Assert.Equal("world", loads.Single());
		// A loopback listener on a free port answers every connection with a fixed HTTP 200 body,
		// and the loop keeps serving repeated probes.
		var server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		Task.Run(async () =>
		{
			while (true)
				using (TcpClient client = await server.AcceptTcpClientAsync())
				{
					NetworkStream stream = client.GetStream();
					await stream.ReadAsync(new byte[4096]);
					await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok"));
				}
		});
		try
		{
			Assert.Equal("connect  to internet", Probe(((IPEndPoint)server.LocalEndpoint).Port, out checkNet net));
			Assert.True(net.onnet && net.ocs.isPlaying);
			// After the listener stops, the same port refuses connections, so the probe must
			// report the failure text and leave onnet false.
			server.Stop();
			Assert.Equal(" faile to internet", Probe(((IPEndPoint)server.LocalEndpoint).Port, out net));
			Assert.False(net.onnet);
		}
		finally
		{
			// The variable is cleared even when an assertion fails, so later tests do not inherit
			// the local address.
			System.Environment.SetEnvironmentVariable("WWW_HOST", null);
		}
	}

	/// <summary>
	/// Resets the host, points WWW_HOST at the local port and adds checkNet. It then polls for up
	/// to 400 frames with a 10 ms sleep each, about four seconds, until the camera's GUIText is
	/// filled. That text is returned after sp and nsp are checked to be zero.
	/// </summary>
	static string Probe(int port, out checkNet net)
	{
		Host.Reset();
		System.Environment.SetEnvironmentVariable("WWW_HOST", "127.0.0.1:" + port);
		PlayerPrefs.SetInt("sp", 1);
		GUIText text = Obj("Main Camera").AddComponent<GUIText>();
		net = Add<checkNet>();
		for (int i = 0; i < 400 && text.text == ""; i++)
		{
			Host.Frame();
			System.Threading.Thread.Sleep(10);
		}
		// The extra frames let checkNet finish reacting after the text appears, so the pref checks
		// see its final state.
		Frames(5);
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("sp"), PlayerPrefs.GetInt("nsp")));
		return text.text;
	}
}
