/*
 * Tool picker for the inventory. Each frame, all seven slot sprites are reset to white and any
 * hovered slot turns cyan. A left click in the same frame over a slot makes its paired GameObject
 * the inventory's current object. Other scripts compare currentObject with their required object
 * to allow an action.
 */
using UnityEngine;

public class selectInventoryObject : MonoBehaviour {
	
	public Inventory theInventory;
	
	public MouseOverObjectScript unarmed;
	public GameObject unarmedObject;
	
	public MouseOverObjectScript screwDriver;
	public GameObject screwDriverObject;
	
	public MouseOverObjectScript blowTorch;
	public GameObject blowTorchObject;
	
	public MouseOverObjectScript wireCutter;
	public GameObject wireCutterObject;

	public MouseOverObjectScript coins;
	public GameObject coinsObject;

	public MouseOverObjectScript ticket;
	public GameObject ticketObject;

	public MouseOverObjectScript key;
	public GameObject keyObject;

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {


		// Resetting first means a highlight lasts only while its slot is hovered; without it a
		// slot would stay cyan after the cursor leaves.
		unarmed.GetComponent<SpriteRenderer> ().color = Color.white;
		screwDriver.GetComponent<SpriteRenderer> ().color = Color.white;
		blowTorch.GetComponent<SpriteRenderer> ().color = Color.white;
		wireCutter.GetComponent<SpriteRenderer> ().color = Color.white;
		coins.GetComponent<SpriteRenderer> ().color = Color.white;
		ticket.GetComponent<SpriteRenderer> ().color = Color.white;
		key.GetComponent<SpriteRenderer> ().color = Color.white;

		if (unarmed.IsMouseOvered == true) {
			unarmed.GetComponent<SpriteRenderer> ().color = Color.cyan;
			
			// GetMouseButtonDown is true only on the frame the button goes down, so holding it
			// does not reselect. If two slots report hover at once, the later check in this order
			// wins, for example key over ticket.
			if(Input.GetMouseButtonDown(0) == true){
				theInventory.currentObject = unarmedObject;
			}
		} 
		
		if (screwDriver.IsMouseOvered == true) {
			screwDriver.GetComponent<SpriteRenderer> ().color = Color.cyan;
			
			if(Input.GetMouseButtonDown(0) == true){
				theInventory.currentObject = screwDriverObject;
			}
		}
		
		if (blowTorch.IsMouseOvered == true) {
			blowTorch.GetComponent<SpriteRenderer> ().color = Color.cyan;
			
			if(Input.GetMouseButtonDown(0) == true){
				theInventory.currentObject = blowTorchObject;
			}
		}
		
		if (wireCutter.IsMouseOvered == true) {
			wireCutter.GetComponent<SpriteRenderer> ().color = Color.cyan;
			
			if(Input.GetMouseButtonDown(0) == true){
				theInventory.currentObject = wireCutterObject;
			}
		}

		if (coins.IsMouseOvered == true) {
			coins.GetComponent<SpriteRenderer> ().color = Color.cyan;
			
			if(Input.GetMouseButtonDown(0) == true){
				theInventory.currentObject = coinsObject;
			}
		}

		if (ticket.IsMouseOvered == true) {
			ticket.GetComponent<SpriteRenderer> ().color = Color.cyan;
			
			if(Input.GetMouseButtonDown(0) == true){
				theInventory.currentObject = ticketObject;
			}
		}

		if (key.IsMouseOvered == true) {
			key.GetComponent<SpriteRenderer> ().color = Color.cyan;
			
			if(Input.GetMouseButtonDown(0) == true){
				theInventory.currentObject = keyObject;
			}
		}

	}
}
