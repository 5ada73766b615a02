using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The start: builds a scene as Unity would load it and runs its frames.
/// map N SECONDS: map N (the first has the tutorial). welcome SECONDS: the welcome scene, with its
/// animation events sent at 0.5 s, 1 s and 2.5 s of real time.
/// </summary>
public static class Program {
	public static int Main(string[] args) {
		if (args.Length == 3 && args[0] == "map") {
			RunMap(int.Parse(args[1]), float.Parse(args[2]));
		} else if (args.Length == 2 && args[0] == "welcome") {
			RunWelcome(float.Parse(args[1]));
		} else {
			Console.WriteLine("usage: map N SECONDS | welcome SECONDS");
			return 1;
		}
		return 0;
	}

	static void RunMap(int mapIndex, float seconds) {
		Dictionary<string, GameObject> scene = Scenes.Map(mapIndex);
		Engine.Run(seconds);
		GameObject hand = scene["Hand"];
		Console.WriteLine("after " + seconds + " s: timeScale " + Time.timeScale + ", air strike charge " + ButtonGame.instan.percentageFireFight.ToString("F1") + "%");
		if (Tutorial.instan == null) {
			Console.WriteLine("tutorial: gone");
		} else {
			Console.WriteLine("tutorial: hand " + (hand.activeSelf ? "shown at " + hand.transform.position : "hidden") + ", add-gun spot at " + scene["AddGunSpot"].transform.position);
		}
	}

	static void RunWelcome(float seconds) {
		Dictionary<string, GameObject> scene = Scenes.Welcome();
		AudioSource source = scene["SoundManager"].GetComponent<AudioSource>();
		Dictionary<int, string> events = new Dictionary<int, string> { { 30, "SoundOpenWellCome" }, { 60, "PlayPaticle1" }, { 150, "SoundCloseWellCome" } };
		for (int frame = 1; frame <= Math.Round(seconds / Engine.frameTime); frame++) {
			Engine.Frame();
			if (events.TryGetValue(frame, out string name)) {
				scene["WellCome"].SendMessage(name);
				Console.WriteLine(name + ": sound source plays " + (source.clip == null ? "nothing" : source.clip.name));
			}
		}
		ParticleSystem particle1 = scene["Particle1"].GetComponent<ParticleSystem>();
		Console.WriteLine("after " + seconds + " s: timeScale " + Time.timeScale + ", particle1 playing " + particle1.isPlaying + ", simulated " + particle1.time.ToString("F2") + " s");
	}
}
