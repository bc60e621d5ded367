/*
 * Spins its object each frame by rot_dirs degrees per second about each axis.
 */
using UnityEngine;

public class RotationHelper : MonoBehaviour {

    public Vector3 rot_dirs;

    private void Update() {
        transform.Rotate(rot_dirs * Time.deltaTime);
    }
}
