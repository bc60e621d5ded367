/*
 * Opens a pair of gates and brightens the entry lights when a collider named "hero" enters this
 * trigger, then closes and dims them when it leaves. Each trigger event stops any running
 * coroutine before starting GateAccess. GateAccess lerps from the gates' current positions, so a
 * reversal partway through continues from wherever the gates stopped. Awake starts the lights at
 * zero intensity.
 */
using System.Collections;
using UnityEngine;

public class Doorman : MonoBehaviour {

	/// <summary>
	/// Sets how fast the interpolation parameter grows. At 2 and 60 frames per second, i rises
	/// about 0.033 per frame, so a swing takes about half a second.
	/// </summary>
	public float welcome_speed_factor;

	public Transform gate_left;
	public Transform gate_right;
	public Light[] entry_light = new Light[2];

	private void Awake() {
		foreach (Light light in entry_light) {
			light.intensity = 0;
		}
	}

	private void OnTriggerEnter(Collider collider) {
		if (collider.name == "hero") {
			StopAllCoroutines();
			StartCoroutine(GateAccess(true));
		}
	}

	private void OnTriggerExit(Collider collider) {
		if (collider.name == "hero") {
			StopAllCoroutines();
			StartCoroutine(GateAccess(false));
		}
	}

	private IEnumerator GateAccess(bool direction) {
		Vector3 old_pos_gate_left = gate_left.localPosition;
		Vector3 old_pos_gate_right = gate_right.localPosition;

		if (direction) {
			for (var i = 0f; i < 1f; i += Time.deltaTime * welcome_speed_factor) {
				gate_left.localPosition = Vector3.Lerp(old_pos_gate_left,
						new Vector3(1.74f, old_pos_gate_left.y, old_pos_gate_left.z), i);
				gate_right.localPosition = Vector3.Lerp(old_pos_gate_right,
						new Vector3(-1.74f, old_pos_gate_right.y, old_pos_gate_right.z), i);

				foreach (Light light in entry_light) {
					// Each frame starts from the light's current intensity, so the change eases
					// toward 15 rather than moving linearly.
					light.intensity = Mathf.Lerp(light.intensity, 15f, i);
				}

				yield return null;
			}
		} else {
			for (var i = 0f; i < 1f; i += Time.deltaTime * welcome_speed_factor) {
				gate_left.localPosition = Vector3.Lerp(old_pos_gate_left,
						new Vector3(0f, old_pos_gate_left.y, old_pos_gate_left.z), i);
				gate_right.localPosition = Vector3.Lerp(old_pos_gate_right,
						new Vector3(0f, old_pos_gate_right.y, old_pos_gate_right.z), i);

				foreach (Light light in entry_light) {
					light.intensity = Mathf.Lerp(light.intensity, 0f, i);
				}
				yield return null;
			}
		}

		yield return null;
	}
}
