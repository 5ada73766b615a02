using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Does Unity's part of loading a scene: starts a new world, builds the scene's objects and sets
/// the serialized fields their scripts look up. Each scene is returned as its objects by name.
/// </summary>
public static class Scenes {
	public const int layerEnemy = 8;
	static Dictionary<string, GameObject> scene;

	static GameObject Make(string name, float x = 0, float y = 0, Transform parent = null) {
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, 0);
		// A repeated name replaces the earlier entry, so every name in one scene must be unique to
		// be found.
		scene[name] = o;
		return o;
	}

	static Transform Spot(string name, float x, float y) {
		return Make(name, x, y).transform;
	}

	static GameObject Begin() {
		// Reset before anything is made, so each scene starts in a new world.
		Engine.Reset();
		// Make writes into this dictionary, so it must be replaced before the first Make.
		scene = new Dictionary<string, GameObject>();
		GameObject camera = Make("MainCamera");
		// Camera.main finds the camera by this tag.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		return camera;
	}

	static void AddSoundManager(GameObject o) {
		Engine.Set(o.AddComponent<SoundManager>(), "efxSource", o.AddComponent<AudioSource>());
	}

	/// <summary>A map; the first one has the tutorial.</summary>
	public static Dictionary<string, GameObject> Map(int mapIndex) {
		// A child at the camera's local origin; VibrateCamera shakes this localPosition, and a
		// test expects it back there.
		GameObject zoom = Make("CameraZoomMove", 0, 0, Begin().transform);
		zoom.AddComponent<Camera>();
		Engine.Set(zoom.AddComponent<VibrateCamera>(), "transCameraVibrate", zoom.transform);

		GameObject game = Make("GameController");
		GameController controller = game.AddComponent<GameController>();
		controller.mapIndex = mapIndex;
		// Engine.Set takes name and value pairs, and each name must match the script's field as
		// spelled. The tests rely on 150 money: an upgrade of 200 is out of reach, one of 100 is
		// not.
		Engine.Set(controller, "money", 150, "tra_PosAddFireCracker", Spot("AddGunSpot", -2, -1));
		Engine.Set(game.AddComponent<ButtonGame>(), "speedFireFight", 5f);
		game.AddComponent<UiGame>();
		AddSoundManager(game);

		// Three enemies within 4 of the tutorial; the third stands on its third check point.
		float[] hearts = { 50, 120, 300 };
		Vector3[] places = { new Vector3(1, 0, 0), new Vector3(-1, 1, 0), new Vector3(2, 1, 0) };
		for (int i = 0; i < 3; i++) {
			GameObject enemy = Make("Enemy" + (i + 1), places[i].x, places[i].y);
			// Must stay the layer in the tutorial's layerMaskEnemy, 1 << 8 = 256.
			enemy.layer = layerEnemy;
			enemy.AddComponent<Collider2D>();
			enemy.AddComponent<Enemy>().heart = hearts[i];
		}
		GameObject enemyShadow = Make("EnemyShadow");
		// Enemy1 at (4, 3) puts the shadow at (4, 2.8), posShadow below its parent.
		Engine.Set(enemyShadow.AddComponent<Shadow>(), "parent", scene["Enemy1"].transform, "shadow", enemyShadow.transform, "posShadow", new Vector3(0, 0.2f, 0));

		GameObject hand = Make("Hand");
		hand.AddComponent<Animator>();
		hand.SetActive(false);
		Tutorial tutorial = Make("Tutorial").AddComponent<Tutorial>();
		tutorial.obj_Hand = hand;
		Engine.Set(tutorial, "layerMaskEnemy", (LayerMask)(1 << layerEnemy),
			"lis_TraCheckEnemy", new List<Transform> { Spot("CheckPoint1", -3, 2), Spot("CheckPoint2", 0, 2), Spot("CheckPoint3", 2, 1) },
			"tra_PosUpdate", Spot("UpdateSpot", 3, -2), "tra_PosHellfire", Spot("HellfireSpot", 3, -3),
			"tra_TargetWeakest", Spot("WeakestSpot", -3, -3), "tra_Fly", Spot("FlySpot", 0, -4), "tra_FlyMove", Spot("FlyMoveSpot", 2, -1),
			"radiusCheckEnemy", 1.5f, "speedMoveHand", 4f);

		Engine.Set(Make("TutorialVideo").AddComponent<TutorialVideo>(), "obj_NoteSetting", Make("NoteSetting"),
			"obj_NoteGetMoney", Make("NoteGetMoney"), "obj_NoteGetHelth", Make("NoteGetHelth"));

		MenuButtonParameter menu = Make("MenuButtonParameter").AddComponent<MenuButtonParameter>();
		string[] texts = { "textDamage", "textDamageNumber", "textSpeedFireNumber", "textDamageUp", "textDamageUpNumber",
			"textSpeedFireNumberUp", "textMultilDamageHellfire", "textName", "textPriseSell", "textUpgrade", "textHellFire",
			"textTargetNearest", "textTargetStrongest", "textTargetWeak" };
		foreach (string text in texts) {
			Engine.Set(menu, text, Make(text).AddComponent<TextMesh>());
		}
		List<Sprite> levels = new List<Sprite>();
		// Five levels, as many as each delay array below has entries.
		for (int i = 0; i < 5; i++) {
			levels.Add(new Sprite { name = "Level" + i });
		}
		GameObject level = Make("Level");
		level.AddComponent<SpriteRenderer>();
		GameObject bar = Make("HellfireBar");
		bar.transform.localScale = new Vector3(2, 0.2f, 1);
		// The panel starts at the MenuEnable spot, (0, -8), out of view of a camera of size 5.
		Engine.Set(menu, "posMenuButtonAppear", Spot("MenuAppear", 0, -3), "posMenuButtonEnable", Spot("MenuEnable", 0, -8),
			"speedMoveMenuButton", 20f, "menuButton", Make("MenuPanel", 0, -8),
			"colorTextChose", new Color(1, 1, 0, 1), "colorText", new Color(1, 1, 1, 1),
			"color_TextMuiltilDamage", new Color(1, 0, 0, 1), "color_TextDamageNormal", new Color(0.7f, 0.7f, 0.7f, 1),
			"lis_SpriteLevel", levels, "obj_Level", level, "obj_ScaleHellfire", bar,
			"timeDelayTurnGunEachLevelNormal", new float[] { 0.5f, 0.4f, 0.3f, 0.25f, 0.2f },
			"timeDelayTurnGunEachLevelRocket", new float[] { 1.2f, 1f, 0.9f, 0.8f, 0.7f });

		// The air strike: the dragged object is enabled by the strike button, the plane by the drag.
		GameObject plane = Make("PhaoMayBay");
		Engine.Set(plane.AddComponent<Fly>(), "speed", 8f);
		plane.SetActive(false);
		GameObject planeShadow = Make("PlaneShadow");
		Engine.Set(planeShadow.AddComponent<ShadowFly>(), "parent", plane.transform, "shadow", planeShadow.transform, "posShadow", new Vector3(0.3f, 0.3f, 0));
		GameObject callFly = Make("FlyCallFirst", 0, -4);
		callFly.SetActive(false);
		Engine.Set(callFly.AddComponent<FlyCallFirst>(), "fireCreackObject", plane);

		Make("Background", 10, 2).AddComponent<AnchorPoints>().typeAnchor = TypeAnchor.ScaleAndPointAnchorX;
		GameObject label = Make("Label");
		label.AddComponent<Renderer>();
		label.AddComponent<TextMesh>().text = "Map " + mapIndex;
		label.AddComponent<LayerTextMesh>().SortLayer = 5;
		// A test expects the explosion still there at 1.4 s and gone at 1.6 s.
		Engine.Set(Make("Explosion").AddComponent<TimeDestroy>(), "timeDesTroy", 1.5f);
		return scene;
	}

	/// <summary>The welcome scene; its animation events are sent to "WellCome" by name.</summary>
	public static Dictionary<string, GameObject> Welcome() {
		Begin();
		AddSoundManager(Make("SoundManager"));
		// This name must stay WellCome for the animation events to reach it.
		GameObject welcome = Make("WellCome");
		Engine.Set(welcome.AddComponent<SoundWellComeScenePlay>(), "clipOpenWellCome", new AudioClip { name = "OpenWellCome" },
			"clipCloseWellCome", new AudioClip { name = "CloseWellCome" });
		PlayPaticle play = welcome.AddComponent<PlayPaticle>();
		for (int i = 1; i <= 3; i++) {
			GameObject particle = Make("Particle" + i);
			particle.SetActive(false);
			Engine.Set(play, "particle" + i, particle.AddComponent<ParticleSystem>());
		}
		return scene;
	}
}
