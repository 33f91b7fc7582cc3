/*
 * Shows the player's coin total and starts store purchases for numbered coin packages. `GetCoins`
 * maps a button index to a store package ID, reports the choice to analytics, and hands off to
 * `VirtualStore`. When remote config flags a promotion, packages 1 to 4 are swapped for their
 * promo IDs.
 */
using System;
using System.Collections;
using UnityEngine;
using Muneris.AppEvent;
using Muneris.VirtualStore;
using Muneris;

[System.Serializable]
public class CoinsController : MonoBehaviour
{
	public UILabel Coins;
	
	public CoinsController ()
	{
	}
	
	public void Start ()
	{		
	}
	
	public void Update ()
	{
		// Rewritten every frame, so the label follows `Game.Coins` without any explicit
		// notification.
		Coins.text = Game.Coins.ToString();
	}
	
	public void OnFadeTo ()
	{
	}
	
	/// <summary>
	/// Index 0 and 5 to 8 always buy "package" plus the index; 1 to 4 buy "promo" plus the index
	/// when a promotion is active. For example, 2 with a promotion buys "promo2".
	/// </summary>
	public void GetCoins (int iVal)
	{
		// Without network access the call returns before the UI is disabled or anything is
		// reported.
		if (Application.internetReachability == NetworkReachability.NotReachable) return;
		
		// Notifies every component under the object named "HeroTime" before the UI is disabled.
		GameObject.Find("HeroTime").BroadcastMessage("OnBuyCoins");
		Game.Manager.DisableUI();
		
		Hashtable h = new Hashtable();
		
		Debug.Log("iVal "+ iVal);
		bool isPromoEnabled = false;
		
		// The promotion flag comes only from the remote cargo table, where "HasPromotion" must
		// read "1", and it is never read in the editor.
		if (!Application.isEditor) {
			Hashtable conf = Muneris.Muneris.GetCargo();
			if(conf != null && conf.ContainsKey("HasPromotion") && conf["HasPromotion"].ToString() == "1")  isPromoEnabled = true;			
		}
		
		string packageID = string.Empty;
		
		// Indexes outside 0 to 8 fall through to default, where nothing is reported or bought.
		switch (iVal) {
			case 0:
				h.Add("selected", "3600 Coins");
				AppEvents.Report("Coin Shop", h);
				VirtualStore.Purchase("package" + iVal);
				break;
			case 1:
				h.Add("selected", "13500 Coins");
				AppEvents.Report("Coin Shop", h);
				packageID = isPromoEnabled ? "promo1" : "package" + iVal;
				VirtualStore.Purchase(packageID);
				break;
			case 2:
				h.Add("selected", "30000 Coins");
				AppEvents.Report("Coin Shop", h);
				packageID = isPromoEnabled ? "promo2" : "package" + iVal;
				VirtualStore.Purchase(packageID);
				break;
			case 3:
				h.Add("selected", "90000 Coins");
				AppEvents.Report("Coin Shop", h);
				packageID = isPromoEnabled ? "promo3" : "package" + iVal;
				VirtualStore.Purchase(packageID);
				break;
			case 4:
				h.Add("selected", "360000 Coins");
				AppEvents.Report("Coin Shop", h);
				packageID = isPromoEnabled ? "promo4" : "package" + iVal;
				VirtualStore.Purchase(packageID);
				break;				
			case 5: 
				h.Add("selected", "13500 Coins (60% Off)");
				AppEvents.Report("Coin Shop", h);
				VirtualStore.Purchase("package"+iVal);
				break;
			case 6:
				h.Add("selected", "30000 Coins (60% Off)");
				AppEvents.Report("Coin Shop", h);
				VirtualStore.Purchase("package"+iVal);
				break;
			case 7:
				h.Add("selected", "90000 Coins (60% Off)");
				AppEvents.Report("Coin Shop", h);
				VirtualStore.Purchase("package"+iVal);
				break;
			case 8:
				h.Add("selected", "360000 Coins (60% Off)");
				AppEvents.Report("Coin Shop", h);
				VirtualStore.Purchase("package"+iVal);
				break;
			default: //do nothing
				break;
		}
		// Shows an empty ID for indexes 0 and 5 to 8, which pass their IDs straight to `Purchase`
		// without assigning `packageID`.
		Debug.Log("packageID "+ packageID);
	
	}
	
	public void Main ()
	{
	}
}
