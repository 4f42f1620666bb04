/*
 * Draws one row of slot buttons each GUI pass, showing the icon of whatever the parent's
 * PositionController holds in each slot, or the default texture when the slot is empty.
 */
using UnityEngine;

public class AInventoryGrid1 : MonoBehaviour {
	
	public int bagNumber;

	public string bagName;
	public string bagBtnName = "Όνομα κουμπιού";
	public Vector2 posBagBtn = new Vector2(100,50);
	public Texture bagTexture;
	public Texture bagBtnTexture;
	public float slotSize = 180;
	public float spacingBetweenSlots= 5;
	public Texture defaultTextureSlot;
	
	private int numSlots = 3;
	private int offsetBag = 0;

	private bool showBag;
	public Vector2 bagPos= new Vector2(0,0);
	public Vector2 bagLen= new Vector2(200,100);
	
	private Texture tmpTexture;
	
	private PositionController ctrl;
	
	void Start() {
		offsetBag = 0;
		// Needs a PositionController on the parent, because every slot lookup in Bag goes through
		// it.
		ctrl = (PositionController)transform.parent.GetComponent(typeof(PositionController));
		
		ShowBag();
		
	}
	
	
	void	OnGUI() {
		if (showBag)
			Bag(Screen.width-bagPos.x,Screen.height-bagPos.y,bagLen.x,bagLen.y);
	}
	public void ShowBag() {
		showBag = true;
	}
	public void HideBag() {
		showBag = false;
	}

	public void Bag(float	PosX,float	PosY,float	sX,float	sY) {
		
		// OnGUI already passed Screen.width-bagPos.x, so this subtraction cancels out and the
		// group sits at bagPos itself.
		GUI.BeginGroup(new Rect(Screen.width-PosX,Screen.height-PosY,sX,sY));
		 
		for (int j = 0; j < 1; j++){//num slots for vertical 
	 		for (int i = 0; i < numSlots; i++) {//num slots per horizontal
	 			// Only j = 0 runs, so the indices are offsetBag+0 to offsetBag+2, matching the
	 			// controller's three slots.
	 			if(ctrl.GetObjectsInBag(offsetBag+5*j+i) == null){
	 				tmpTexture = defaultTextureSlot;
	 			}else{
	 				tmpTexture = ((ObjectInfoP)ctrl.GetObjectsInBag(offsetBag+5*j+i).GetComponent(typeof(ObjectInfoP))).iconTexture;
	 			}
	 			// With slotSize 180 and spacing 5, slot 1 starts at x = 10+180+10 = 200.
	 			if (GUI.Button(new Rect(10+slotSize*i+spacingBetweenSlots*(i+1), 5+slotSize*j+spacingBetweenSlots*(j+1)+1, slotSize, slotSize), tmpTexture)){
		 			
	 			}
	 		}
	 	}		
		
		GUI.EndGroup();		
	}
}
