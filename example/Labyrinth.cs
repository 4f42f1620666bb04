// The host's part: builds the scene labyrinthkaus1 and feeds it the player's moves.
using System;
using UnityEngine;

/// <summary>
/// Commands arrive on standard input, one per line, and `Main` turns each into frames or messages
/// for the scene that `Build` makes.
/// </summary>
public static class Labyrinth {
	/// <summary>
	/// `Main` reads lines until end of input. A line "wait N" runs N frames of one second each. Any
	/// other line "Method Name" sends `Method` to every script on the active object called `Name`.
	/// </summary>
	public static void Main() {
		Build();
		// A zero-length frame runs `Awake` and `Start` of every live script before any command is
		// read, without moving the clock.
		MonoBehaviour.Frame(0);
		for (string line; (line = Console.ReadLine()) != null; ) {
			string[] words = line.Split(' ');
			if (words[0] == "wait")
				for (int i = int.Parse(words[1]); i > 0; i--)
					MonoBehaviour.Frame(1);
			else if (GameObject.Find(words[1]) is GameObject target)
				target.SendMessage(words[0]);
			else
				Console.WriteLine("No object " + words[1]);
		}
	}

	public static void Build() {
		// Clearing first lets `Main` run again and start from a fresh scene.
		GameObject.scene.Clear();
		PositionController player = Add<PositionController>("Player");
		player.Text = Add<GUIText>("Bravo");
		player.Text.enabled = false;
		AInventoryGrid1 bag = Add<AInventoryGrid1>("Bag");
		bag.transform.parent = player.transform;
		bag.defaultTextureSlot = new Texture { name = "EmptySlot" };
		Timer timer = Add<Timer>("Timer");
		timer.countDownSeconds = 90;
		timer.bagName = "Time";
		timer.endImage = Add<GUITexture>("EndImage");
		foreach (string name in new[] { "Key", "Coin", "Map", "Lamp" }) {
			ObjectInfoP item = Add<ObjectInfoP>(name);
			item.gameObject.AddComponent<Renderer>();
			item.iconTexture = new Texture { name = name + "Icon" };
			item.inventory = player.gameObject;
		}
		new GameObject("doorStart");
		new GameObject("doorFinish");
		Add<doorKill>("Wall");
		ImageAudioTrigger sign = Add<ImageAudioTrigger>("Sign");
		sign.gameObject.AddComponent<AudioSource>();
		sign.imagetex = Add<GUITexture>("SignImage");
		sign.Saudio = new AudioClip { name = "SignSound" };
		Add<replay>("Replay");
	}

	/// <summary>
	/// Creates a named object, which adds itself to the scene, and attaches one new component of
	/// type `T`.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
}
