using UnityEngine;

/// <summary>
/// Purchases: product 0 is the full game (the buy wall), product 1 the walk help. Only a paid
/// answer from the store unlocks and saves, the same way the cheat codes in scMenu do.
/// </summary>
public class scPg : MonoBehaviour {

	public scSave _scSave;

	public void payment(int product){
		if(product == 0 && Billing.Store.Purchase("fullgame")){
			_scSave.SVfullgame = 1;
			_scSave.saveBuy();
			_scSave.LoadBuy();
		}
		if(product == 1 && Billing.Store.Purchase("walkhelp")){
			_scSave.SVwalkhelp = 1;
			_scSave.saveBuy();
			_scSave.LoadBuy();
		}
	}
}
