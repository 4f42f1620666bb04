/*
 * Destroys its own object as soon as anything enters its trigger.
 */
using UnityEngine;

public class doorKill : MonoBehaviour {

	
	
	void OnTriggerEnter () {
		Destroy(gameObject);
	}
}
