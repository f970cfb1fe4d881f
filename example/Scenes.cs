using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scenes, built in code from its real components as its scene files did: 0 the menu,
/// 1 the loading screen, 2-7 stages 1-6.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.Scenes[0] = Menu;
		Engine.Scenes[1] = Loading;
		for (int stage = 2; stage <= 7; stage++) Engine.Scenes[stage] = Stage;
	}

	static GameObject[] Menu()
	{
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		Add<SizeGUI>(menu);
		Add<ChekInternet>(menu);
		Add<AdsShow>(menu).appKey = "stand-in";
		Add<AboutStage>(menu);
		Add<AboutAuras>(menu);
		Add<AboutShield>(menu);
		Add<AboutOther>(menu);
		Add<StartBonus>(menu);
		Add<MainMenuS>(menu);
		Add<SelectLeveL>(menu);
		Add<SelectModuL>(menu);
		Add<SelectModuLforLastLvL>(menu);
		Add<Shop>(menu);
		Add<AuraShop>(menu);
		Add<ShieldShop>(menu);
		Add<OtherShop>(menu).Number_Other = 4;
		Add<Help>(menu);
		return new[] { menu };
	}

	static GameObject[] Loading()
	{
		GameObject loading = new GameObject("Loading");
		Add<SizeGUI>(loading);
		Add<LoadScene>(loading);
		return new[] { loading };
	}

	static GameObject[] Stage()
	{
		GameObject stage = new GameObject("Stage");
		Add<SizeGUI>(stage);
		Add<DeadWindow>(stage);
		GameObject music = new GameObject("Music") { tag = "Music_obj" };
		music.AddComponent<AudioSource>();
		GamePause pause = Add<GamePause>(stage);
		pause.Music = music;
		pause.MainCamera_1 = View("MainCamera_1", true);
		pause.MainCamera_2 = View("MainCamera_2", false);
		Add<StatStage>(stage);
		GameObject energy = new GameObject("Energy") { tag = "Energys" };
		Add<Energy>(energy);
		GameObject spawnPoint = new GameObject("Spawn");
		Spawn spawn = Add<Spawn>(spawnPoint);
		spawn.Modul_1 = Module("Modul_1").transform;
		spawn.Modul_2 = Module("Modul_2").transform;
		GameObject rocket = new GameObject("Raketa");
		rocket.AddComponent<Rigidbody>();
		GameObject modul3 = Module("Modul_3");
		Add<Shooting>(modul3).Raketa = rocket;
		spawn.Modul_3 = modul3.transform;
		return new[] { stage, pause.MainCamera_1.gameObject, pause.MainCamera_2.gameObject, music, energy, spawnPoint };
	}

	static Camera View(string name, bool on)
	{
		GameObject view = new GameObject(name);
		Camera camera = view.AddComponent<Camera>();
		camera.enabled = on;
		view.AddComponent<AudioListener>().enabled = on;
		return camera;
	}

	/// <summary>A module prefab: it is put in the scene only when Spawn copies it.</summary>
	static GameObject Module(string name)
	{
		GameObject module = new GameObject(name);
		module.AddComponent<Rigidbody>();
		module.AddComponent<AudioSource>();
		module.AddComponent<ConstantForce>();
		PlayerControl control = Add<PlayerControl>(module);
		control.Majak = new GameObject("Majak");
		control.DushEffect = new GameObject("DushEffect").AddComponent<ParticleSystem>();
		return module;
	}

	/// <summary>
	/// Adds the script and gives each of its public skin, texture and sound fields a blank asset
	/// named after the field: the game's art is missing.
	/// </summary>
	static T Add<T>(GameObject owner) where T : MonoBehaviour, new()
	{
		T script = owner.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			if (field.FieldType == typeof(GUISkin) || field.FieldType == typeof(Texture2D) || field.FieldType == typeof(AudioClip))
			{
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				asset.name = field.Name;
				field.SetValue(script, asset);
			}
		}
		return script;
	}
}
