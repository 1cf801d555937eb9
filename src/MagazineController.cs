using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shop; shows the player's money on its label.
/// </summary>
public class MagazineController : MonoBehaviour {

	static MagazineController shop;
	public Text moneyText;

	void Awake () {
		shop = this;
	}

	/// <summary>
	/// Shows the current money after an ad reward; does nothing while no shop exists.
	/// </summary>
	public static void RefrashMoneyAfterAD () {
		if (shop != null) {
			shop.moneyText.text = PrefManager.GetIntPref (PrefManager.MagazineMoney).ToString ();
		}
	}
}
