/*
 * xUnit tests that build a fresh Scene, feed it key strings frame by frame, and check the hero,
 * door gates, entry light and spinner against values that follow from the fixed 0.02 second frame.
 */
using UnityEngine;
using Xunit;

public class SceneTests {

	[Fact]
	public void DoorOpensForTheHeroAlone() {
		Scene scene = new();
		Doorman door = scene.door;
		// Sent directly, so Scene's z check is skipped and only the name sets it apart from the
		// hero.
		door.SendMessage("OnTriggerEnter", new Collider { name = "dog" });
		scene.Frame("");
		Assert.Equal(0, door.gate_left.localPosition.x);
		Assert.Equal(0, door.entry_light[1].intensity);

		// At 0.1 a frame, the hero enters the trigger at z -3.1 on frame 31 and stands at -5 after
		// frame 50.
		for (var frame = 0; frame < 75; frame++) {
			scene.Frame(frame < 50 ? "UpArrow" : "");
		}
		Assert.InRange(door.gate_left.localPosition.x, 1.6f, 1.74f);
		Assert.InRange(door.gate_right.localPosition.x, -1.74f, -1.6f);
		Assert.Equal(15, door.entry_light[1].intensity);

		for (var frame = 0; frame < 75; frame++) {
			scene.Frame("DownArrow");
		}
		Assert.InRange(door.gate_left.localPosition.x, -0.1f, 0.1f);
		Assert.InRange(door.gate_right.localPosition.x, -0.1f, 0.1f);
		Assert.Equal(0, door.entry_light[1].intensity, 0.001f);
	}

	[Fact]
	public void ArrowKeysDriveTheHero() {
		Scene scene = new();
		Transform hero = scene.hero.transform;
		scene.Frame("UpArrow RightArrow");
		Assert.Equal(-0.1f, hero.localPosition.z, 0.001f);
		Assert.Equal(1.8f, hero.eulerAngles.y, 0.001f);
		scene.Frame("LeftArrow");
		Assert.Equal(0, hero.eulerAngles.y, 0.001f);
	}

	[Fact]
	public void SpinnerTurnsByItsDegreesASecond() {
		Scene scene = new();
		scene.Frame("");
		scene.Frame("");
		// 45 degrees a second times 0.02 seconds gives 0.9 per frame, so two frames give 1.8.
		Assert.Equal(1.8f, scene.spinner.transform.eulerAngles.y, 0.001f);
	}
}
