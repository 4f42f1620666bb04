/*
 * Stores up to three collected objects. After the third is stored, it shows a message, moves the
 * doors away and loads the end scene. Slots are created in Start, filled by SaveObjectInInventory
 * and read by the inventory grid through GetObjectsInBag.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public class PositionController : MonoBehaviour {
	
	//HERE FOR BAG
	private Vector2 posBag;
	
	void Start() {
		objectsInBag = new GameObject[3];	
		flagAvailable = new Array();	
		posBag= new Vector2(195,260);
		indexBags = 0;
	}
	
	private Array	flagAvailable;
	private int	indexBags;
	public IEnumerator SaveObjectInInventory(GameObject obj) {
		for(int i=0;i<objectsInBag.Length;i++) {
			if(objectsInBag[i]== null) {
				objectsInBag[i] = obj;
				// Stored objects are hidden and reparented under this controller rather than
				// destroyed.
				obj.transform.localPosition = Vector3.zero;
				obj.active = false;
				obj.transform.parent = transform;
				// Filling index 2, the last of the three slots, starts the ending: 4 seconds of
				// text, then 10 more seconds before the scene change.
				if(i==2){
				 	Text.enabled = true;
				 	yield return new WaitForSeconds (4);
				 	Text.enabled= false;
				 	MoveDoor();
				 	yield return new WaitForSeconds (10);
				 	Application.LoadLevel ("end");
				}
				break;
			}
			
			if(i == objectsInBag.Length-1) {
				Debug.Log("The inventory is full");
				yield return null;
			}
		}
		
		
	}
	public GameObject GetObjectsInBag (int t) {
		return objectsInBag[t];
	}
	
	public void SetObjectInBag(int t,GameObject obj) {
		objectsInBag[t] = obj;
	}
	
	public void MoveDoor(){
		GameObject.Find("doorFinish").transform.position = new Vector3(-50,-50, -50); //to leave the labirinth
		GameObject.Find("doorStart").transform.position = new Vector3(-50,-50, -50);
	}
	
	
	private bool	toggleAllBags;
	
	private GameObject[]	objectsInBag;

	public GUITexture bravo;
	public GUIText Text;
	public Rect	textArea = new Rect(0,0,Screen.width,Screen.height);
}
