/*
 * Runs the labyrinth example end to end. `Run` replaces standard input with a script of commands,
 * captures standard output and calls `Main`, which rebuilds the scene. Each test then checks the
 * printed text. Because the scene is a static list that outlives `Main`, a test can also look up
 * the objects left behind.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests {
	/// <summary>
	/// Three `OnTriggerExit` messages pick up Key, Coin and Map. The first test expects a fourth
	/// item, Lamp, to be refused.
	/// </summary>
	const string ThreeItems = "OnTriggerExit Key\nOnTriggerExit Coin\nOnTriggerExit Map\n";

	// what the example prints for these lines
	static string Run(string lines) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader(lines));
		Labyrinth.Main();
		return output.ToString();
	}

	[Fact]
	public void CollectUntilBagIsFull() {
		// Key has already been picked up, so `Find` no longer matches it and `Main` prints "No
		// object Key".
		Assert.EndsWith("The inventory is full\nNo object Key\n", Run(ThreeItems + "OnTriggerExit Lamp\nOnTriggerExit Key\n"));
		PositionController player = GameObject.Find("Player").GetComponent<PositionController>();
		Assert.Equal("Coin", player.GetObjectsInBag(1).name);
		Assert.Same(player.transform, player.GetObjectsInBag(0).transform.parent);
	}

	[Fact]
	public void Finish() {
		string output = Run(ThreeItems + "wait 13\n");
		// Splitting gives one more piece than there are matches, so 4 means Bravo was shown in
		// three frames.
		Assert.Equal(4, output.Split("Shows Bravo").Length);
		Assert.DoesNotContain("LoadLevel", output);
		Assert.Equal(new Vector3(-50, -50, -50), GameObject.Find("doorStart").transform.position);
		Assert.Equal(GameObject.Find("doorStart").transform.position, GameObject.Find("doorFinish").transform.position);
		// One more second, 14 waits instead of 13, reaches the end of the level.
		Assert.EndsWith("LoadLevel end\n", Run(ThreeItems + "wait 14\n"));
	}

	[Fact]
	public void Bag() {
		string output = Run("OnTriggerExit Key\nHideBag Bag\nwait 1\nShowBag Bag\nwait 1\n");
		// The timer box sits at 964,5 and its label at 974,10. After one second the label reads
		// 01:29. The bag's buttons then show Key's icon followed by an empty slot.
		Assert.Contains("Label 974,10 01:30\nBox 964,5 Time\nLabel 974,10 01:29\nButton 15,11 KeyIcon\nButton 200,11 EmptySlot\n", output);
	}

	[Fact]
	public void TimerCountsDown() {
		string output = Run("wait 90\n");
		// Before any wait, the 90-second count prints as 01:30.
		Assert.Contains("Box 964,5 Time\nLabel 974,10 01:30\n", output);
		Assert.Contains("One Minute Left\nLabel 974,10 01:00\n", output);
		Assert.EndsWith("LoadLevel end\nLabel 974,10 00:00\n", output);
		Assert.DoesNotContain("EndImage", output);
	}

	[Fact]
	public void SignShowsWhileInside() {
		string output = Run("OnTriggerEnter Sign\nwait 1\nOnTriggerExit Sign\nwait 1\n");
		Assert.Equal(new[] { "PlayOneShot SignSound", "Shows SignImage" }, output.Split('\n').Where(line => line.Contains("Sign")));
	}

	[Fact]
	public void WallIsRemoved() {
		Assert.EndsWith("No object Wall\n", Run("OnTriggerEnter Wall\nOnTriggerEnter Wall\n"));
	}

	[Fact]
	public void Replay() {
		Assert.EndsWith("LoadLevel labyrinthkaus1\n", Run("OnTriggerEnter Replay\n"));
	}

	[Fact]
	public void ToggleAlpha() {
		Run("");
		ObjectInfoP key = GameObject.Find("Key").GetComponent<ObjectInfoP>();
		// A half-second frame sets `Time.deltaTime` to 0.5 before `ToggleAlpha` is called.
		MonoBehaviour.Frame(0.5f);
		foreach (float alpha in new[] { 0.5f, 1f, 0.5f, 0f, 0.5f }) {
			key.ToggleAlpha(0.2f, 0.8f);
			Assert.Equal(alpha, key.renderer.material.color.a);
		}
	}
}
