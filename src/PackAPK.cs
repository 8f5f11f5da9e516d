/*
 * Defines an empty Unity component whose parameterless constructor performs no setup.
 */
using UnityEngine;

public class PackAPK : MonoBehaviour {
    public PackAPK() {
    }
}
