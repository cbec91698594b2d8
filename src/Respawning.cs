using UnityEngine;

public class Respawning : MonoBehaviour {

	public static Respawning instance;

	// The index of the last respawn point passed.
	public int index;

	void Awake () {
		instance = this;
	}
}
