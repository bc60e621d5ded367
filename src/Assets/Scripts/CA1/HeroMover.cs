/*
 * Moves and turns its object from arrow-key input every frame. Both are scaled by frame time, so
 * the speeds are per second, not per frame.
 */
using UnityEngine;

public class HeroMover : MonoBehaviour {

    public float motion_speed;
    public float rotation_speed;

    private void Start() {
    }

    private void Move() {
        float motion = Time.deltaTime * motion_speed;

        if (Input.GetKey(KeyCode.UpArrow)) {
            // Up translates along local negative z and Down along positive z.
            transform.Translate(Vector3.forward * -motion);
        }

        if (Input.GetKey(KeyCode.DownArrow)) {
            transform.Translate(Vector3.forward * motion);
        }
    }

    private void Turn() {
        float rotation = Time.deltaTime * rotation_speed;

        if (Input.GetKey(KeyCode.RightArrow)) {
            transform.Rotate(Vector3.up * rotation);
        }
        if (Input.GetKey(KeyCode.LeftArrow)) {
            transform.Rotate(Vector3.up * -rotation);
        }
    }

    private void Update() {
        Move();
        Turn();
    }
}
