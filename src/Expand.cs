/*
 * Toggles a store item's expanded state by setting the alpha of its info label, button image and
 * buy label. `ProcessPurchase` spawns a processing window under the scene object named
 * "ProcessPanel".
 */
using UnityEngine;

[System.Serializable]
public class Expand : MonoBehaviour {

	public Transform target;
	
	public UILabel Info;
	public UISprite ButtonImage;
	public UILabel BuyLabel;

	public bool isSelected = false;
	public GameObject ProcessWindow; 

	/// <summary>
	/// Guarded by `isSelected`, so repeated calls do nothing until `Close` runs.
	/// </summary>
	public void Open ()
	{
		if(!isSelected){
		Debug.Log("Open");
		isSelected = true;
  		Color infoColor = Info.color;
  		infoColor.a = 255;
  		Info.color = infoColor;
  		Color buttonColor = ButtonImage.color;
  		buttonColor.a = 255;
  		ButtonImage.color = buttonColor;
  		Color buyColor = BuyLabel.color;
  		buyColor.a = 255;
  		BuyLabel.color = buyColor;
		}
	}
	
	/// <summary>
	/// Runs unconditionally and hides all three widgets by zeroing their alpha.
	/// </summary>
	public void Close ()
	{
		Debug.Log("Close");
		isSelected = false;
		Color infoColor = Info.color;
		infoColor.a = 0;
		Info.color = infoColor;
  		Color buttonColor = ButtonImage.color;
  		buttonColor.a = 0;
  		ButtonImage.color = buttonColor;
  		Color buyColor = BuyLabel.color;
  		buyColor.a = 0;
  		BuyLabel.color = buyColor;
	}
	
	/// <summary>
	/// The scale is set after parenting because assigning `transform.parent` keeps the world
	/// transform, which would otherwise alter the window's local scale.
	/// </summary>
	public void ProcessPurchase ()
	{
  		GameObject popupPurchase = (GameObject) Instantiate(ProcessWindow, Vector3.zero,Quaternion.identity);
		popupPurchase.transform.parent = GameObject.Find("ProcessPanel").transform;
		popupPurchase.transform.localScale = new Vector3(1, 1, 1);
			
	}
	public void Main () {
	}
}
