/*
 * Shows a countdown label in the top-right corner each GUI pass and loads the end scene when the
 * remaining whole seconds reach zero.
 */
using UnityEngine;

public class Timer : MonoBehaviour {

	private float startTime;
	
	
	private int restSeconds;
 
	private int roundedRestSeconds;

	private int displaySeconds;

	private int displayMinutes;
	
	public GUITexture endImage;

	public int countDownSeconds;
	 
	public string bagName;

	

	void Start () {
		endImage.enabled = false;
	}
	
	void Awake() {
	    // Awake runs before Start, so the countdown is measured from when this component wakes.
	    startTime = Time.time;
	    
	}
	
	void OnGUI () {
		var curTime = Time.time - startTime;
		GUI.Box(new Rect(Screen.width-60, 5, 50, 30),bagName);
		// Convert.ToInt32 rounds to nearest: with 125 seconds and 10.4 elapsed, 114.6 becomes 115,
		// which is shown as 01:55.
		restSeconds = System.Convert.ToInt32(countDownSeconds - curTime);
		if (restSeconds == 60) {
			print("One Minute Left");
		}
		if (restSeconds == 0) {
			Application.LoadLevel ("end");
		}
		
		roundedRestSeconds = Mathf.CeilToInt(restSeconds);
	   
	    displaySeconds = roundedRestSeconds % 60;
	    
	    displayMinutes = roundedRestSeconds / 60;
	    
	    var timeText = string.Format("{0:00}:{1:00}",displayMinutes,displaySeconds);
		
	    GUI.Label(new Rect(Screen.width-50, 10, 500, 90), timeText);
	}
}
