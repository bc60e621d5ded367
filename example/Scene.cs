// Plays Unity's part: makes the CA1 scripts, holds keys, runs frames, fires the door's trigger.
using UnityEngine;

public class Scene {

	public HeroMover hero = new() { motion_speed = 5, rotation_speed = 90 };
	public Doorman door = new() { welcome_speed_factor = 2, gate_left = new(), gate_right = new(), entry_light = [new(), new()] };
	public RotationHelper spinner = new() { rot_dirs = new(0, 45, 0) };
	/// <summary>
	/// Holds the hero's trigger state from the previous frame, so enter and exit are sent only when
	/// it changes.
	/// </summary>
	private bool hero_in_trigger;

	public Scene() {
		// Sent once, before any frame, much as Unity calls Awake.
		door.SendMessage("Awake");
	}

	public void Frame(string keys) {
		// Keys are space-separated KeyCode names, and an empty line holds none. A name that is not
		// a KeyCode makes Enum.Parse throw.
		Input.held = keys.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>).ToHashSet();
		hero.Tick();
		door.Tick();
		spinner.Tick();
		// The trigger spans z between -7 and -3. For example, z -3.1 gives 1.9 < 2, so the result
		// is true, and it differs from the flag only on a crossing.
		if (Math.Abs(hero.transform.localPosition.z + 5) < 2 != hero_in_trigger) {
			hero_in_trigger = !hero_in_trigger;
			door.SendMessage(hero_in_trigger ? "OnTriggerEnter" : "OnTriggerExit", new Collider { name = "hero" });
		}
	}

	public static void Main() {
		Scene scene = new();
		// Each input line is one frame, until end of input.
		for (string keys; (keys = Console.ReadLine()) != null;) {
			scene.Frame(keys);
			Console.WriteLine($"{scene.hero.transform.localPosition.z:F2} {scene.hero.transform.eulerAngles.y:F1} "
					+ $"{scene.door.gate_left.localPosition.x:F2} {scene.door.entry_light[0].intensity:F2} {scene.spinner.transform.eulerAngles.y:F1}");
		}
	}
}
