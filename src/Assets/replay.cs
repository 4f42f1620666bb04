/*
 * Loads the scene named labyrinthkaus1 when anything enters its trigger.
 */
using UnityEngine;

public class replay : MonoBehaviour {

	void Start () {
	
	}
	
	void OnTriggerEnter () {
		Application.LoadLevel("labyrinthkaus1");
	}
	
	void Update () {
	
	}
}
