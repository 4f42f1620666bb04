/*
 * Holds an item's icon and name, hands the item to the inventory's PositionController when
 * something leaves its trigger, and can pulse the material's alpha.
 */
using UnityEngine;

public class ObjectInfoP : MonoBehaviour {

	public Texture iconTexture;
	public string nameOfObj = "Όνομα του αντικειμενου";
	
	
	
	public GameObject inventory;
	void Start () {
		decr = false;
	}
	void OnTriggerEnter () {
	}
	void OnTriggerExit () {
		// The coroutine runs on the controller, so it keeps going after this object is
		// deactivated.
		inventory.GetComponent<PositionController>().StartCoroutine(inventory.GetComponent<PositionController>().SaveObjectInInventory(transform.gameObject));
	}
	private bool	decr;
	public void ToggleAlpha(float	minV,float	maxV) {
		
		Color color = renderer.material.color;
		if ((color.a > minV) && (decr))
			color.a -= 1*Time.deltaTime;
		else
			color.a += Time.deltaTime;
		renderer.material.color = color;
		if (renderer.material.color.a>maxV)
			decr = true;
		else if (renderer.material.color.a<minV)
			decr = false;
	}
}
