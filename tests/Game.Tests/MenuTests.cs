using UnityEngine;
using Xunit;

public class MenuTests : Stage
{
	[Fact]
	public void StartLoadsSavedProgressAndModeZeroDrawsTheHud()
	{
		PlayerPrefs.SetInt("lv", 45);
		PlayerPrefs.SetInt("cash", 1200);
		PlayerPrefs.SetInt("gold", 7);
		PlayerPrefs.SetInt("ammo", 3);
		main menu = MainScene.Build();
		Host.Frame();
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
}
