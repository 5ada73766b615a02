using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameTests {
	static readonly Color chose = new Color(1, 1, 0, 1);
	static readonly Color normal = new Color(1, 1, 1, 1);
	Dictionary<string, GameObject> scene;

	Transform At(string name) {
		return scene[name].transform;
	}

	TextMesh Text(string name) {
		return scene[name].GetComponent<TextMesh>();
	}

	/// <summary>Enables the strike's drag object, drags it to world (x, y) and lets go.</summary>
	static void DragAirStrike(Dictionary<string, GameObject> s, float x, float y) {
		s["FlyCallFirst"].SetActive(true);
		// The camera is at the origin with size 5, so a world unit is 48 pixels from the centre.
		Input.mousePosition = new Vector3(427 + 48 * x, 240 + 48 * y, 0);
		// The button is held for one frame to drag and let go on the next.
		Input.buttonHeld = true;
		Engine.Frame();
		Input.buttonHeld = false;
		Engine.Frame();
	}

	[Fact]
	public void AnchorPointsFitTheScreenAspect() {
		foreach (TypeAnchor type in new[] { TypeAnchor.PointAnchor, TypeAnchor.ScaleAndPointAnchorX }) {
			// A fresh scene for each type, so the first type's anchoring doesn't carry into the
			// second.
			scene = Scenes.Map(2);
			Screen.width = 1200;
			At("Background").GetComponent<AnchorPoints>().typeAnchor = type;
			Vector3 before = At("Background").position;
			Engine.Frame();
			float rScale = 1200f / 854;
			Assert.Equal(28.79111f + (before.x - 28.79111f) * rScale, At("Background").position.x, 3);
			// Only ScaleAndPointAnchorX moves y: rScale = 1200 / 854 ≈ 1.405 gives (4.48 - 6.295)
			// / 2 ≈ -0.908.
			float shift = type == TypeAnchor.PointAnchor ? 0 : (4.48f - rScale * 4.48f) / 2;
			Assert.Equal(before.y + shift, At("Background").position.y, 3);
		}
	}

	[Fact]
	public void LayerTextMeshSetsTheSortingOrder() {
		scene = Scenes.Map(2);
		Engine.Frame();
		Assert.Equal(5, scene["Label"].GetComponent<Renderer>().sortingOrder);
	}

	[Fact]
	public void AirStrikeSendsThePlaneToTheRelease() {
		scene = Scenes.Map(2);
		GameObject plane = scene["PhaoMayBay"];
		DragAirStrike(scene, 3, 1);
		Assert.True(plane.activeSelf);
		Vector3 start = plane.transform.position;
		Assert.Equal(-5.12f, start.x, 4);
		Assert.InRange(start.y, -5.12f, 0);
		// The sprite's up axis points at the release point.
		float angle = plane.transform.rotation.eulerAngles.z * Mathf.PI / 180;
		Vector3 toTarget = new Vector3(3, 1, 0) - start;
		Assert.Equal(-Math.Sin(angle), toTarget.x / toTarget.magnitude, 4);
		Assert.Equal(Math.Cos(angle), toTarget.y / toTarget.magnitude, 4);
		Assert.True(plane.GetComponent<Fly>().posWhenClickUp == new Vector3(3, 1, 0));
		// At speed 8, two seconds cover 16, more than the at most about 10.2 from the start to (3,
		// 1).
		Engine.Run(2);
		Assert.True(plane.transform.position == new Vector3(3, 1, 0));
		Assert.False(plane.activeSelf);

		scene = Scenes.Map(2);
		// Let go at (0.3, -4), beside the drag object's start at (0, -4): no plane is sent and the
		// drag object is hidden.
		DragAirStrike(scene, 0.3f, -4);
		Assert.False(scene["FlyCallFirst"].activeSelf);
		Assert.False(scene["PhaoMayBay"].activeSelf);
	}

	[Fact]
	public void UpgradeMenuShowsTheGunAndSlides() {
		scene = Scenes.Map(2);
		Engine.Frame();
		MenuButtonParameter menu = MenuButtonParameter.instan;
		// Level 1 reads 0.4 s from the normal delays and the upgrade shows level 2's 0.3 s; damage
		// 12.347 shows as 12.35.
		menu.ParameterFireCracker("MINIGUN", "TargetWeak", 40, 100, false, 50, false, 1, 12.347f, 15, 1, 0);
		Assert.Equal("MINIGUN", Text("textName").text);
		Assert.Equal("Sell 40$", Text("textPriseSell").text);
		Assert.Equal("Up Level 100$", Text("textUpgrade").text);
		Assert.Equal("Hell Fire 50%", Text("textHellFire").text);
		Assert.Equal("0.4s", Text("textSpeedFireNumber").text);
		Assert.Equal("0.3s", Text("textSpeedFireNumberUp").text);
		Assert.Equal("12.35", Text("textDamageNumber").text);
		Assert.Equal(chose, Text("textUpgrade").color);
		Assert.Equal(chose, Text("textTargetWeak").color);
		Assert.Equal(normal, Text("textTargetNearest").color);
		Engine.Run(2);
		Assert.True(At("MenuPanel").position == At("MenuAppear").position);

		// Level 4 is the last of the five levels.
		menu.ParameterFireCracker("MINIGUN", "TargetWeak", 40, 100, false, 50, false, 4, 20, 20, 1, 0);
		Assert.Equal("Level Max", Text("textUpgrade").text);
		menu.ParameterFireCracker("MINIGUN", "TargetWeak", 40, 100, false, 50, true, 1, 20, 20, 2, 4);
		Assert.Equal(2 * 0.6f, At("HellfireBar").localScale.x, 4);

		GameController.isEndGame = true;
		menu.OnOffMenuButton(1);
		Engine.Run(2);
		Assert.True(At("MenuPanel").position == At("MenuEnable").position);
	}

	[Fact]
	public void UpgradeMenuColoursFollowMoneyUpgradeAndHellfire() {
		scene = Scenes.Map(2);
		Engine.Frame();
		MenuButtonParameter menu = MenuButtonParameter.instan;
		// Money is 150: an upgrade of 200 can't be afforded. Hellfire at 100 and off can be chosen.
		menu.ParameterFireCracker("ROCKET", "TargetNearest", 40, 200, false, 100, false, 1, 20, 20, 1, 0);
		Assert.Equal(normal, Text("textUpgrade").color);
		Assert.Equal(chose, Text("textHellFire").color);
		// An upgrade already running; hellfire short of 100.
		menu.ParameterFireCracker("ROCKET", "TargetNearest", 40, 100, true, 99, false, 1, 20, 20, 1, 0);
		Assert.Equal(normal, Text("textUpgrade").color);
		Assert.Equal(normal, Text("textHellFire").color);
		// Hellfire running.
		menu.ParameterFireCracker("ROCKET", "TargetNearest", 40, 100, false, 100, true, 1, 20, 20, 1, 0);
		Assert.Equal(normal, Text("textUpgrade").color);
		Assert.Equal(normal, Text("textHellFire").color);
	}

	[Fact]
	public void WelcomeParticlesPlayWhileTimeIsFrozen() {
		scene = Scenes.Welcome();
		Engine.Frame();
		// The welcome scene freezes time, yet the particles advance one second per second of Run,
		// so they run on unscaled time.
		Assert.Equal(0, Time.timeScale);
		scene["WellCome"].SendMessage("PlayPaticle1");
		Assert.True(scene["Particle1"].activeSelf && scene["Particle2"].activeSelf && scene["Particle3"].activeSelf);
		ParticleSystem particle1 = scene["Particle1"].GetComponent<ParticleSystem>();
		float simulated = particle1.time;
		Engine.Run(1);
		Assert.Equal(simulated + 1, particle1.time, 3);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void ShadowFollowsItsParent() {
		scene = Scenes.Map(2);
		At("Enemy1").position = new Vector3(4, 3, 0);
		Engine.Frame();
		Assert.True(At("EnemyShadow").position == new Vector3(4, 2.8f, 0));
	}

	[Fact]
	public void ShadowFlyIsPlacedOnceATenthOfASecondAfterStart() {
		scene = Scenes.Map(2);
		At("PhaoMayBay").position = new Vector3(1, 1, 0);
		Engine.Run(0.05f);
		Assert.True(At("PlaneShadow").position == new Vector3(0, 0, 0));
		Engine.Run(0.1f);
		// Placed once, 0.1 s after start, at the plane minus posShadow: (1, 1) - (0.3, 0.3) =
		// (0.7, 0.7). Later moves are not followed.
		Assert.True(At("PlaneShadow").position == new Vector3(0.7f, 0.7f, 0));
		At("PhaoMayBay").position = new Vector3(3, 3, 0);
		Engine.Run(1);
		Assert.True(At("PlaneShadow").position == new Vector3(0.7f, 0.7f, 0));
	}

	[Fact]
	public void WelcomeSoundsPlayTheirClips() {
		scene = Scenes.Welcome();
		AudioSource source = scene["SoundManager"].GetComponent<AudioSource>();
		scene["WellCome"].SendMessage("SoundOpenWellCome");
		Assert.Equal("OpenWellCome", source.clip.name);
		Assert.True(source.isPlaying);
		scene["WellCome"].SendMessage("SoundCloseWellCome");
		Assert.Equal("CloseWellCome", source.clip.name);
	}

	[Fact]
	public void TimeDestroyDestroysOrHidesAfterItsTime() {
		scene = Scenes.Map(2);
		GameObject effect = scene["Explosion"];
		Engine.Run(1.4f);
		// Unity's == makes a destroyed object equal null.
		Assert.False(effect == null);
		Engine.Run(0.2f);
		Assert.True(effect == null);

		scene = Scenes.Map(2);
		effect = scene["Explosion"];
		effect.GetComponent<TimeDestroy>().stypeDes = StypeDes.SetOff;
		Engine.Run(1.6f);
		Assert.False(effect == null);
		Assert.False(effect.activeSelf);
	}

	[Fact]
	public void TutorialLeadsTheFirstMap() {
		scene = Scenes.Map(1);
		Tutorial tutorial = scene["Tutorial"].GetComponent<Tutorial>();
		GameObject hand = tutorial.obj_Hand;
		// The add-gun prompt pauses time between 8.9 and 9.1 seconds in.
		Engine.Run(8.9f);
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.2f);
		Assert.Equal(0, Time.timeScale);
		Assert.True(tutorial.isAddFireCracker);
		Assert.True(hand.activeSelf && hand.transform.position == At("AddGunSpot").position);
		tutorial.ResetFix();
		Assert.Equal(1, Time.timeScale);
		// Three guns placed, past the two after which the add-gun prompt stops.
		ParentFireCreacker.numberFireCrackerCurrent = 3;

		tutorial.ClickIndex(TypeTutorial.Update);
		Engine.Run(0.3f);
		// The hand is not at the spot after 0.3 s, but is there by 0.45 s, when time pauses again.
		Assert.False(hand.transform.position == At("UpdateSpot").position);
		Engine.Run(0.15f);
		Assert.True(hand.activeSelf && hand.transform.position == At("UpdateSpot").position);
		Assert.Equal(0, Time.timeScale);
		tutorial.ClickIndex(TypeTutorial.Updated);
		Assert.False(hand.activeSelf);
		Assert.Equal(1, Time.timeScale);

		ButtonGame.instan.percentageFireFight = 100;
		tutorial.ClickIndex(TypeTutorial.Chosetargeted);
		Engine.Run(1.1f);
		Assert.True(tutorial.isTutorialFinish);
		Assert.Equal(0, Time.timeScale);
		Assert.True(hand.activeSelf);
		float distance = (At("FlyMoveSpot").position - hand.transform.position).magnitude;
		Engine.Run(0.2f);
		// speedMoveHand 4 for 0.2 s moves the hand 0.8 even at timeScale 0.
		Assert.Equal(distance - 0.8f, (At("FlyMoveSpot").position - hand.transform.position).magnitude, 3);
		DragAirStrike(scene, 3, 1);
		Assert.False(hand.activeSelf);
		Assert.Equal(1, Time.timeScale);

		scene = Scenes.Map(2);
		// Map 2 runs no tutorial: after 10 s instan is null and time still runs.
		Engine.Run(10);
		Assert.True(Tutorial.instan == null);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AddGunPromptCountsEnemiesOverTheThresholdForTheGunsPlaced() {
		scene = Scenes.Map(1);
		Engine.Frame();
		// With one gun, an enemy at 10 doesn't count, which leaves two.
		ParentFireCreacker.numberFireCrackerCurrent = 1;
		scene["Enemy1"].GetComponent<Enemy>().heart = 10;
		Engine.Run(9.5f);
		Assert.Equal(1, Time.timeScale);
		scene["Enemy1"].GetComponent<Enemy>().heart = 11;
		Engine.Run(1);
		Assert.Equal(0, Time.timeScale);
		Tutorial.instan.ResetFix();
		// Past two guns it stops, however strong the enemies.
		ParentFireCreacker.numberFireCrackerCurrent = 3;
		for (int i = 1; i <= 3; i++) {
			scene["Enemy" + i].GetComponent<Enemy>().heart = 1000;
		}
		Engine.Run(2);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void DisplayNoteShowsOnlyTheNoteAskedFor() {
		scene = Scenes.Map(2);
		Engine.Frame();
		TutorialVideo.instan.DisplayNote(TypeNote.noteGetMoney);
		Assert.True(scene["NoteGetMoney"].activeSelf);
		Assert.False(scene["NoteSetting"].activeSelf);
		Assert.False(scene["NoteGetHelth"].activeSelf);
	}

	[Fact]
	public void CameraShakesThenRestsForASecond() {
		scene = Scenes.Map(2);
		Transform camera = At("CameraZoomMove");
		Vector3 start = camera.localPosition;
		VibrateCamera vibrate = camera.GetComponent<VibrateCamera>();
		vibrate.ActionVibrate();
		Assert.False(camera.localPosition == start);
		Engine.Run(0.5f);
		Assert.True(camera.localPosition == start);
		vibrate.ActionVibrate();
		// During the second after a shake ends, ActionVibrate does nothing.
		Assert.True(camera.localPosition == start);
		Engine.Run(1);
		vibrate.ActionVibrate();
		Assert.False(camera.localPosition == start);
	}
}
