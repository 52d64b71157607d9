// The host's part for the game's first scene, "Main": it builds the scene as the engine would load
// it and runs frames, reading lines from standard input: "click NAME" clicks that scene object,
// "wait SECONDS" runs that much game time, "exit" ends, and any other word presses the menu button
// that calls the main method of that name. After each line it prints the last frame's labels and
// any level load asked for.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class MainScene
{
	/// <summary>The objects "Main" holds: camera, menu, ad service and two clickable submarines.</summary>
	public static main Build()
	{
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		var menuObject = new GameObject("menu");
		main menu = menuObject.AddComponent<main>();
		menu.buybut = new GameObject("buybut");
		menu.backbut = new GameObject("backbut");
		menu.gobut = new GameObject("gobut");
		menu.restbut = new GameObject("restbut");
		menu.bacliftbut = new GameObject("bacliftbut");
		menu.wad = new GameObject("wad");
		menu.addboom = new GameObject("addboom");
		menu.adbut = new GameObject("adbut");
		menu.bar = new GameObject("bar");
		menu.gbut = new GameObject("gbut");
		menu.ssound = menuObject.AddComponent<AudioSource>();
		menu.hl = new GameObject("hl").AddComponent<AudioSource>();
		menu.Logo = new Texture2D(1200, 800) { name = "Logo" };
		menu.moneyTex = new Texture2D(400, 130) { name = "moneyTex" };
		menu.nucTex = new Texture2D(310, 130) { name = "nucTex" };
		menu.gdTex = new Texture2D(310, 130) { name = "gdTex" };
		new GameObject("SAds").AddComponent<SAds>().addcoinbutton = new GameObject("addcoinbutton");
		Submarine("Shark", 0, -20);
		Submarine("Orca", 3000, 20);
		return menu;
	}

	static void Submarine(string name, int price, float x)
	{
		var sub = new GameObject(name) { tag = "GameController" };
		sub.transform.position = new Vector3(x, 0, 60);
		sub.AddComponent<BoxCollider>();
		sub.AddComponent<choisesub>().prise = price;
		if (Resources.Load(name) != null) return;
		var body = new GameObject("Body");
		body.transform.parent = Host.Prefab(new GameObject(name), name).transform;
		body.AddComponent<Rigidbody>();
	}
}

public static class Program
{
	public static int Main()
	{
		string loaded = null;
		Host.sceneBuilder = level =>
		{
			if (level == "Main") MainScene.Build();
			else loaded = level;
		};
		Application.LoadLevel("Main");
		Host.Frame();
		Host.Frame();
		Show();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
			if (words.Length == 0) continue;
			if (words[0] == "exit") break;
			if (words[0] == "click" && words.Length > 1)
			{
				GameObject target = GameObject.Find(words[1]);
				if (target) Host.Click(target);
				else Console.WriteLine("no object named " + words[1]);
			}
			else if (words[0] == "wait" && words.Length > 1)
			{
				float seconds = float.Parse(words[1], CultureInfo.InvariantCulture);
				for (float t = 0; t < seconds && loaded == null && !Host.quitAsked; t += 0.02f) Host.Frame();
			}
			else
			{
				((main)UnityEngine.Object.FindObjectOfType(typeof(main))).SendMessage(words[0]);
				Host.Frame();
			}
			Show();
			if (loaded != null) { Console.WriteLine("level " + loaded); return 0; }
			if (Host.quitAsked) break;
		}
		Console.WriteLine("quit");
		return 0;
	}

	static void Show()
	{
		foreach (string label in Host.labels.Distinct()) Console.WriteLine("  " + label.Trim());
	}
}
