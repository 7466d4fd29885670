// Does Unity's part for the menu: builds the menu scene in code, calls Awake, Start and Update, and turns typed lines into presses and taps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using PlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>
	/// Seconds per simulated frame; wait 1 runs Math.Round(1 / 0.02) = 50 frames.
	/// </summary>
	public const float frame = 0.02f;
	public static UIManagerMenu menu;

	/// <summary>
	/// Lengths of the menu's array fields, by field name; Build throws KeyNotFoundException for an
	/// array field of Object type that is missing here.
	/// </summary>
	static readonly Dictionary<string, int> counts = new()
	{
		["arabarenkmaterials"] = 15, ["renkkilitleri"] = 8, ["haritalar"] = 9, ["ulkebutonlar"] = 9,
		["sehirkilitleri"] = 9, ["localizetextler"] = 31, ["dilflags"] = 2,
	};

	/// <summary>
	/// Component added beside the field's own type, so the object in solbuton, for example, answers
	/// GetComponent&lt;Button&gt;().
	/// </summary>
	static readonly Dictionary<string, Type> parts = new()
	{
		["solbuton"] = typeof(Button), ["sagbuton"] = typeof(Button), ["boyabutton"] = typeof(Button),
		["hediyevideobutton"] = typeof(Button), ["inappvideobutton"] = typeof(Button), ["facebookbutton"] = typeof(Button),
		["youtubebutton"] = typeof(Button), ["backbuttonmultiplayer"] = typeof(Button), ["inappbuttonmultiplayer"] = typeof(Button),
		["sehirkilitleri"] = typeof(Image), ["dilbutton"] = typeof(Image), ["touchimage"] = typeof(Image),
		["accimage"] = typeof(Image), ["ulkebutonlar"] = typeof(Image), ["aracfiyatlaritextobject"] = typeof(Text),
		["countdownmultiplayer"] = typeof(Text), ["musicobject"] = typeof(AudioSource),
	};

	/// <summary>
	/// Fields whose objects start inactive; for an array, every element starts inactive.
	/// </summary>
	static readonly string[] hidden =
	{
		"haritaarkaplan", "menuvideobutton", "waitingimage", "wheelfortune", "inappobject",
		"countdownmultiplayer", "videoimagebuy", "goldimagebuy", "haritalar",
	};

	/// <summary>
	/// The registries are cleared first so that a reload through scene 1 rebuilds the menu from
	/// nothing. Every Awake then runs before any Start, and one frame follows.
	/// </summary>
	public static void Load()
	{
		GameObject.all.Clear();
		MonoBehaviour.all.Clear();
		SceneManager.requested = null;
		var output = Console.Out;
		// Building toggles objects and would print, so output stays muted until the scene stands.
		Console.SetOut(TextWriter.Null);
		Build();
		Console.SetOut(output);
		// Copies of the list are walked because Awake and Start may add components.
		foreach (var script in MonoBehaviour.all.ToList()) script.SendMessage("Awake");
		foreach (var script in MonoBehaviour.all.ToList()) script.SendMessage("Start");
		Frame();
	}

	static void Build()
	{
		menu = new GameObject("menu").AddComponent<UIManagerMenu>();
		foreach (var field in typeof(UIManagerMenu).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Element type for arrays, the field type otherwise; fields that are not Unity
			// objects, such as prices and language codes, are skipped here and set below.
			var type = field.FieldType.GetElementType() ?? field.FieldType;
			if (!typeof(UnityEngine.Object).IsAssignableFrom(type)) continue;
			if (!field.FieldType.IsArray)
			{
				field.SetValue(menu, Make(field.Name, type, field.Name));
				continue;
			}
			var array = Array.CreateInstance(type, counts[field.Name]);
			for (var i = 0; i < array.Length; i++) array.SetValue(Make(field.Name + "[" + i + "]", type, field.Name), i);
			field.SetValue(menu, array);
		}
		// One price per car starting at car 1, so car 2 costs 4000 and car 5 costs 13000.
		menu.arabafiyatlari = new[] { 0, 4000, 7000, 10000, 13000, 20000, 30000, 35000, 50000, 60000, 70000, 90000, 110000, 120000, 150000 };
		menu.dilcodes = new[] { "EN", "TR" };
		foreach (var button in new[] { menu.hediyevideobutton, menu.inappvideobutton, menu.facebookbutton, menu.youtubebutton })
			button.GetComponent<Button>().interactable = false;
		menu.gerisayimbutton.interactable = false;
		new GameObject("kilitresmi") { tag = "kilitresmi" };
		new GameObject("admobads") { tag = "admobads" }.AddComponent<AdmobAds>();
		for (var i = 1; i <= 2; i++)
		{
			new GameObject("far" + i) { tag = "farlar" }.AddComponent<LensFlare>();
			new GameObject("lightbeam" + i) { tag = "lightbeam" }.AddComponent<MeshRenderer>().enabled = false;
		}
		// Engine sounds motorsesi1 to motorsesi15; menuaracsesleri plays motorsesleri[car - 1].
		new GameObject("menuaracsesleri").AddComponent<menuaracsesleri>().motorsesleri =
			Enumerable.Range(1, 15).Select(i => new GameObject("motorsesi" + i).AddComponent<AudioSource>()).ToArray();
		var cars = Enumerable.Range(1, 15).Select(i => new GameObject("araba" + i)).ToArray();
		foreach (var car in cars.Skip(1)) car.SetActive(false);
		new GameObject("clicksolsag").AddComponent<clicksolsag>().arabalar = cars;
	}

	/// <summary>
	/// Types that are neither components nor GameObject, such as Sprite or Material, become named
	/// assets with no object. All others get a new GameObject, hidden or given an extra part by
	/// field name, which array elements share.
	/// </summary>
	static UnityEngine.Object Make(string name, Type type, string field)
	{
		if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
		{
			var asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}
		var gameObject = new GameObject(name);
		gameObject.SetActive(!hidden.Contains(field));
		if (parts.TryGetValue(field, out var part)) gameObject.AddComponent(part);
		return type == typeof(GameObject) ? gameObject : gameObject.AddComponent(type);
	}

	public static void Frame()
	{
		Time.Advance(frame);
		// Update reaches only scripts whose own object is active; due timed calls and coroutines
		// run after it, and a scene request is handled last.
		foreach (var script in MonoBehaviour.all.ToList())
			if (script.gameObject.activeSelf) script.SendMessage("Update");
		MonoBehaviour.RunDue();
		NextScene();
	}

	static void NextScene()
	{
		// Only scene 1, the menu itself, is rebuilt; any other index is reported and dropped.
		if (SceneManager.requested == 1) Load();
		else if (SceneManager.requested != null) Console.WriteLine("scene " + SceneManager.requested + " is not part of this menu");
		SceneManager.requested = null;
	}

	public static void Do(string line)
	{
		var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		switch (word[0])
		{
			case "tap":
				// The touch lasts exactly one frame, so an Update reading touchCount sees it once.
				Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
				Frame();
				Input.touches = new Touch[0];
				break;
			case "wait":
				// Seconds become whole frames, rounded: wait 0.5 is 25 frames and wait 21 is 1050.
				for (var i = Math.Round(double.Parse(word[1], CultureInfo.InvariantCulture) / frame); i > 0; i--) Frame();
				break;
			case "slider":
				((Slider)typeof(UIManagerMenu).GetField(word[1]).GetValue(menu)).value = float.Parse(word[2], CultureInfo.InvariantCulture);
				break;
			case "join":
				RealTime.Join();
				break;
			default:
				// Any other word names a public method declared on UIManagerMenu, and the
				// following words are converted to its parameter types in order, so arabadegistir
				// 3 passes the int 3. Exceptions come out unwrapped for Program to print, and a
				// scene request from the press is handled at once.
				var method = typeof(UIManagerMenu).GetMethod(word[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					?? throw new ArgumentException("no such button: " + word[0]);
				var args = method.GetParameters().Select((p, i) => Convert.ChangeType(word[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
				method.Invoke(menu, BindingFlags.DoNotWrapExceptions, null, args, null);
				NextScene();
				break;
		}
	}
}
