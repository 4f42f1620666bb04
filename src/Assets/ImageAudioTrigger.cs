/*
 * Plays a clip and shows an image while something is inside this trigger, and hides the image on
 * exit.
 */
using UnityEngine;

public class ImageAudioTrigger : MonoBehaviour {
	public GUITexture imagetex;
	
	public AudioClip Saudio;

	void Start () {
		imagetex.enabled = false;
	}
	void OnTriggerEnter () {
		audio.PlayOneShot (Saudio);
		imagetex.enabled = true;
		
	} 
	
	void OnTriggerExit() {
		imagetex.enabled = false;
	
	}
}
