/*
 * Drives a garage menu where the player previews, buys and picks one of five bikes and one of five
 * riders, with all lasting state kept in PlayerPrefs. Button handlers switch which preview objects
 * and buttons are active. The purchase handlers compare the "PUR" balance with a price and open
 * either a confirmation panel or NotEnoughBalance, and the Agree handlers deduct the price and set
 * an ownership flag. Update runs each frame and mirrors the music and ownership flags onto the UI
 * and the balance text, so a purchase shows up there without any direct call. BNext1 to BNext5
 * store the chosen bike and load the Environment scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GarageCode : MonoBehaviour {
/// <summary>
/// Shows the "PUR" balance; Update rewrites it every frame, so text set on it elsewhere is
/// overwritten.
/// </summary>
public Text FullScore;
public AudioClip Click;
/// <summary>
/// Update activates MusicOff and hides MusicOn while "BMON" is 1, and does the reverse while
/// "BMOFF" is 1.
/// </summary>
public GameObject MusicOn;
public GameObject MusicOff;
/// <summary>
/// Confirmation panels for bikes 2 to 5, opened by PurchaseBikeGrey, Yellow, Red and Blue when the
/// balance covers 50, 100, 150 or 200, and closed by the matching Later or Agree method.
/// </summary>
public GameObject PurchasePannel2;
public GameObject PurchasePannel3;
public GameObject PurchasePannel4;
public GameObject PurchasePannel5;
/// <summary>
/// Rider counterparts of the bike panels, opened by the PurchaseBiker methods at a flat price of 50
/// and closed by Later2Biker to Later5Biker or Agree2C to Agree5C.
/// </summary>
public GameObject Purchase2PannelC;
public GameObject Purchase3PannelC;
public GameObject Purchase4PannelC;
public GameObject Purchase5PannelC;

/// <summary>
/// Each SelectBike1 method leaves exactly one of these active, the one whose number matches the
/// bike it previews.
/// </summary>
public GameObject Next1;
public GameObject Next2;
public GameObject Next3;
public GameObject Next4;
public GameObject Next5;

/// <summary>
/// Activated by Update once the matching "P1" to "P4" flag is 1, that is after bikes 2 to 5 are
/// bought; nothing in this class deactivates them.
/// </summary>
public GameObject Next2PP;
public GameObject Next3PP;
public GameObject Next4PP;
public GameObject Next5PP;

/// <summary>
/// Rider counterparts of Next2PP to Next5PP, driven by the "CP1" to "CP4" flags.
/// </summary>
public GameObject Next2PPC;
public GameObject Next3PPC;
public GameObject Next4PPC;
public GameObject Next5PPC;
/// <summary>
/// Shared message panel, opened by FreeCashButton and by every purchase method whose balance check
/// fails, and hidden only by Close.
/// </summary>
public GameObject NotEnoughBalance;
	/// <summary>
	/// Buy buttons for bikes 2 to 5; a SelectBike1 method turns its bike's button on, and Update
	/// turns it off again every frame once that bike is owned.
	/// </summary>
	public GameObject Purchase2;
	public GameObject Purchase3;
	public GameObject Purchase4;
	public GameObject Purchase5;

/// <summary>
/// Buy buttons for riders; each rider handler shows at most one, and Update hides each one once its
/// "CP" flag is 1.
/// </summary>
public GameObject Purchase2C;
public GameObject Purchase3C;
public GameObject Purchase4C;
public GameObject Purchase5C;


/// <summary>
/// Bike1P to Bike5P and Bike1B to Bike5BL are switched together by the SelectBike1 methods, so that
/// one object of each set is active for the previewed bike.
/// </summary>
public GameObject Bike1P;
public GameObject Bike2P;
public GameObject Bike3P;
public GameObject Bike4P;
public GameObject Bike5P;
public GameObject Bike1B;
public GameObject Bike2G;
public GameObject Bike3Y;
public GameObject Bike4R;
public GameObject Bike5BL;

/// <summary>
/// Rider models; the rider handlers, SelectBikerButtonUP and BNext1C to BNext5C each leave exactly
/// one of the five active.
/// </summary>
public GameObject Biker1P;
public GameObject Biker2PG;
public GameObject Biker3SB;
public GameObject Biker4R;
public GameObject Biker5B;
public GameObject FreeCash;
public GameObject SelectBiker;
public GameObject SelectBike;

/// <summary>
/// The Down handler activates SelectBikePannel1 and SelectBikeU and hides SelectBikePannel2 and
/// SelectBikeD; the Up handler does the reverse, so exactly one of each pair is active after either
/// call.
/// </summary>
public GameObject SelectBikePannel1;
public GameObject SelectBikePannel2;

public GameObject SelectBikeD;

public GameObject SelectBikeU;

/// <summary>
/// Same pairing as the bike panels, swapped by SelectBikerButtonDown and SelectBikerButtonUP.
/// </summary>
public GameObject SelectBikerPannel1;
public GameObject SelectBikerPannel2;

public GameObject SelectBikerD;

public GameObject SelectBikerU;

	// Use this for initialization
	void Start () {
	}
/// <summary>
/// Writes both flags so they stay opposite, and Update reads them on its next frame to set "S" and
/// swap the music buttons. Before either method has run, both keys read as 0 and Update leaves the
/// buttons as the scene set them.
/// </summary>
public void MButtonOn(){
	PlayerPrefs.SetInt ("BMOFF", 0);
	PlayerPrefs.SetInt ("BMON", 1);
}
public void MButtonOff(){
	PlayerPrefs.SetInt ("BMOFF", 1);
	PlayerPrefs.SetInt ("BMON", 0);
}


	
/// <summary>
/// Hides FreeCash and the rider select button while the bike list is open, so the rider select
/// button is not shown alongside it.
/// </summary>
public void SelectBikeButtonDown(){
	AudioSource.PlayClipAtPoint (Click,transform.position);
	FreeCash.SetActive (false);
	SelectBiker.SetActive (false);
	SelectBikePannel2.SetActive (false);
	SelectBikeD.SetActive (false);
	SelectBikeU.SetActive (true);
	SelectBikePannel1.SetActive (true);
	}
/// <summary>
/// Closing the list also resets the preview to bike 1: Bike1B and Next1 on, the other coloured
/// bikes and the buy buttons off. It does not touch Next2 to Next5 or Bike1P to Bike5P, so those
/// keep whatever the last SelectBike1 call set.
/// </summary>
public void SelectBikeButtonUP(){
	AudioSource.PlayClipAtPoint (Click,transform.position);
	Next1.SetActive (true);
	Purchase2.SetActive (false);
	Purchase3.SetActive (false);
	Purchase4.SetActive (false);
	Purchase5.SetActive (false);
	Bike1B.SetActive (true);
	Bike2G.SetActive (false);
	Bike3Y.SetActive (false);
	Bike4R.SetActive (false);
	Bike5BL.SetActive (false);
	FreeCash.SetActive (true);
	SelectBiker.SetActive (true);
	SelectBikePannel2.SetActive (true);
	SelectBikeU.SetActive (false);
	SelectBikeD.SetActive (true);
	SelectBikePannel1.SetActive (false);
}
/// <summary>
/// Opens the rider list. It mirrors SelectBikeButtonDown, hiding the bike select button that
/// SelectBikerButtonUP restores.
/// </summary>
public void SelectBikerButtonDown(){
	AudioSource.PlayClipAtPoint (Click,transform.position);
	FreeCash.SetActive (false);
	SelectBike.SetActive (false);
	SelectBikerPannel2.SetActive (false);
	SelectBikerD.SetActive (false);
	SelectBikerU.SetActive (true);
	SelectBikerPannel1.SetActive (true);
}
/// <summary>
/// Closing the rider list resets the preview to the first rider and hides all rider buy buttons, as
/// Pink does, before restoring the closed view.
/// </summary>
public void SelectBikerButtonUP(){
	AudioSource.PlayClipAtPoint (Click,transform.position);
	Biker1P.SetActive (true);
	Biker2PG.SetActive (false);
	Biker3SB.SetActive (false);
	Biker4R.SetActive (false);
	Biker5B.SetActive (false);
	Purchase2C.SetActive (false);
	Purchase3C.SetActive (false);
	Purchase4C.SetActive (false);
	Purchase5C.SetActive (false);
	SelectBike.SetActive (true);
	FreeCash.SetActive (true);
	SelectBikerPannel2.SetActive (true);
	SelectBikerU.SetActive (false);
	SelectBikerD.SetActive (true);
	SelectBikerPannel1.SetActive (false);
}
/// <summary>
/// Each SelectBike1 method turns on the Next button, the bike objects and, except here, the buy
/// button for one index, and turns off the other four. Bike 1 has no buy button, so Purchase2 to
/// Purchase5 are all switched off. Update switches a buy button turned on by these methods off
/// again if that bike is already owned.
/// </summary>
public void SelectBike1Black(){
	AudioSource.PlayClipAtPoint (Click,transform.position);
	Next1.SetActive (true);
	Next2.SetActive (false);
	Next3.SetActive (false);
	Next4.SetActive (false);
	Next5.SetActive (false);
	Purchase2.SetActive (false);
	Purchase3.SetActive (false);
	Purchase4.SetActive (false);
	Purchase5.SetActive (false);
	Bike1B.SetActive (true);
	Bike2G.SetActive (false);
	Bike3Y.SetActive (false);
	Bike4R.SetActive (false);
	Bike5BL.SetActive (false);
	Bike1P.SetActive (true);
	Bike2P.SetActive (false);
	Bike3P.SetActive (false);
	Bike4P.SetActive (false);
	Bike5P.SetActive (false);
}
/// <summary>
/// Index 2: Next2, Purchase2, Bike2G and Bike2P are on. Purchase2 stays visible only while "P1" is
/// not 1.
/// </summary>
public void SelectBike1Grey(){
	AudioSource.PlayClipAtPoint (Click,transform.position);
	Next1.SetActive (false);
	Next2.SetActive (true);
	Next3.SetActive (false);
	Next4.SetActive (false);
	Next5.SetActive (false);
	Purchase2.SetActive (true);
	Purchase3.SetActive (false);
	Purchase4.SetActive (false);
	Purchase5.SetActive (false);
	Bike1B.SetActive (false);
	Bike2G.SetActive (true);
	Bike3Y.SetActive (false);
	Bike4R.SetActive (false);
	Bike5BL.SetActive (false);
	Bike1P.SetActive (false);
	Bike2P.SetActive (true);
	Bike3P.SetActive (false);
	Bike4P.SetActive (false);
	Bike5P.SetActive (false);
}
		/// <summary>
		/// Index 3, whose purchase costs 100 through PurchaseBikeYellow.
		/// </summary>
		public void SelectBike1Yellow(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
			Next1.SetActive (false);
			Next2.SetActive (false);
			Next3.SetActive (true);
			Next4.SetActive (false);
			Next5.SetActive (false);
			Purchase2.SetActive (false);
			Purchase3.SetActive (true);
			Purchase4.SetActive (false);
			Purchase5.SetActive (false);
			Bike1B.SetActive (false);
			Bike2G.SetActive (false);
			Bike3Y.SetActive (true);
			Bike4R.SetActive (false);
			Bike5BL.SetActive (false);
			Bike1P.SetActive (false);
			Bike2P.SetActive (false);
			Bike3P.SetActive (true);
			Bike4P.SetActive (false);
			Bike5P.SetActive (false);
		}
		/// <summary>
		/// Index 4, priced at 150 by PurchaseBikeRed.
		/// </summary>
		public void SelectBike1Red(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
			Next1.SetActive (false);
			Next2.SetActive (false);
			Next3.SetActive (false);
			Next4.SetActive (true);
			Next5.SetActive (false);
			Purchase2.SetActive (false);
			Purchase3.SetActive (false);
			Purchase4.SetActive (true);
			Purchase5.SetActive (false);
			Bike1B.SetActive (false);
			Bike2G.SetActive (false);
			Bike3Y.SetActive (false);
			Bike4R.SetActive (true);
			Bike5BL.SetActive (false);
			Bike1P.SetActive (false);
			Bike2P.SetActive (false);
			Bike3P.SetActive (false);
			Bike4P.SetActive (true);
			Bike5P.SetActive (false);
		}
		/// <summary>
		/// Index 5, priced at 200 by PurchaseBikeBlue.
		/// </summary>
		public void SelectBike1Blue(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
			Next1.SetActive (false);
			Next2.SetActive (false);
			Next3.SetActive (false);
			Next4.SetActive (false);
			Next5.SetActive (true);
			Purchase2.SetActive (false);
			Purchase3.SetActive (false);
			Purchase4.SetActive (false);
			Purchase5.SetActive (true);
			Bike1B.SetActive (false);
			Bike2G.SetActive (false);
			Bike3Y.SetActive (false);
			Bike4R.SetActive (false);
			Bike5BL.SetActive (true);
			Bike1P.SetActive (false);
			Bike2P.SetActive (false);
			Bike3P.SetActive (false);
			Bike4P.SetActive (false);
			Bike5P.SetActive (true);
		}

	/// <summary>
	/// The first rider has no purchase button, so every other rider's button is hidden here.
	/// </summary>
	public void Pink(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Biker1P.SetActive (true);
		Biker2PG.SetActive (false);
		Biker3SB.SetActive (false);
		Biker4R.SetActive (false);
		Biker5B.SetActive (false);
		Purchase2C.SetActive (false);
		Purchase3C.SetActive (false);
		Purchase4C.SetActive (false);
		Purchase5C.SetActive (false);
	}
	/// <summary>
	/// Shows Purchase2C together with Biker3SB; Red, Brown and ParrotGreen pair Purchase3C, 4C and
	/// 5C with Biker4R, Biker5B and Biker2PG in the same way.
	/// </summary>
	public void SkyBlue(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Purchase2C.SetActive (true);
		Purchase3C.SetActive (false);
		Purchase4C.SetActive (false);
		Purchase5C.SetActive (false);
		Biker1P.SetActive (false);
		Biker2PG.SetActive (false);
		Biker3SB.SetActive (true);
		Biker4R.SetActive (false);
		Biker5B.SetActive (false);
		
	}
	public void Red(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Purchase2C.SetActive (false);
		Purchase3C.SetActive (true);
		Purchase4C.SetActive (false);
		Purchase5C.SetActive (false);
		Biker1P.SetActive (false);
		Biker2PG.SetActive (false);
		Biker3SB.SetActive (false);
		Biker4R.SetActive (true);
		Biker5B.SetActive (false);
		
	}
	public void Brown(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Purchase2C.SetActive (false);
		Purchase3C.SetActive (false);
		Purchase4C.SetActive (true);
		Purchase5C.SetActive (false);
		Biker1P.SetActive (false);
		Biker2PG.SetActive (false);
		Biker3SB.SetActive (false);
		Biker4R.SetActive (false);
		Biker5B.SetActive (true);
	}
	public void ParrotGreen(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Purchase2C.SetActive (false);
		Purchase3C.SetActive (false);
		Purchase4C.SetActive (false);
		Purchase5C.SetActive (true);
		Biker1P.SetActive (false);
		Biker2PG.SetActive (true);
		Biker3SB.SetActive (false);
		Biker4R.SetActive (false);
		Biker5B.SetActive (false);
	}

	/// <summary>
	/// Only opens the NotEnoughBalance panel; it changes no balance.
	/// </summary>
	public void FreeCashButton(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		NotEnoughBalance.SetActive (true);
	}
	public void Close(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		NotEnoughBalance.SetActive (false);
	}



	/// <summary>
	/// Reads the balance fresh from "PUR", which is 0 if the key was never set, and opens the
	/// confirmation panel only if the balance covers the price. Example: with 70 stored, 70 &gt;=
	/// 50 opens PurchasePannel2; with 40 stored, NotEnoughBalance opens instead. Nothing is
	/// deducted here; Agree2 does that.
	/// </summary>
	public void PurchaseBikeGrey(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		if (PlayerPrefs.GetInt ("PUR") >= 50)
			PurchasePannel2.SetActive (true);
		else
			NotEnoughBalance.SetActive (true);
	}
	/// <summary>
	/// Same check at 100: a balance of 120 opens PurchasePannel3, and Agree3 would then leave 20.
	/// </summary>
	public void PurchaseBikeYellow(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		if (PlayerPrefs.GetInt ("PUR") >= 100)
			PurchasePannel3.SetActive (true);
		else
			NotEnoughBalance.SetActive (true);
	}
	/// <summary>
	/// At 150, a balance of 120 fails and NotEnoughBalance opens.
	/// </summary>
	public void PurchaseBikeRed(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		if (PlayerPrefs.GetInt ("PUR") >= 150)
			PurchasePannel4.SetActive (true);
		else
			NotEnoughBalance.SetActive (true);
	}
	public void PurchaseBikeBlue(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		if (PlayerPrefs.GetInt ("PUR") >= 200)
			PurchasePannel5.SetActive (true);
		else
			NotEnoughBalance.SetActive (true);
	}

	/// <summary>
	/// Every rider costs 50, so all four rider purchase methods use the same threshold and differ
	/// only in which panel they open.
	/// </summary>
	public void PurchaseBikerParrotGreen(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		if (PlayerPrefs.GetInt ("PUR") >= 50)
			Purchase2PannelC.SetActive (true);
		else
			NotEnoughBalance.SetActive (true);
	}
	public void PurchaseBikerSkyBlue(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		if (PlayerPrefs.GetInt ("PUR") >= 50)
			Purchase3PannelC.SetActive (true);
		else
			NotEnoughBalance.SetActive (true);
	}
	public void PurchaseBikerRed(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		if (PlayerPrefs.GetInt ("PUR") >= 50)
			Purchase4PannelC.SetActive (true);
		else
			NotEnoughBalance.SetActive (true);
	}
	public void PurchaseBikerBrown(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		if (PlayerPrefs.GetInt ("PUR") >= 50)
			Purchase5PannelC.SetActive (true);
		else
			NotEnoughBalance.SetActive (true);
	}




	/// <summary>
	/// Closes the confirmation panel without touching the balance or any flag, so the buy button
	/// stays available.
	/// </summary>
	public void Later2Bike(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		PurchasePannel2.SetActive (false);
	}

	public void Later3Bike(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		PurchasePannel3.SetActive (false);
	}
	public void Later4Bike(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		PurchasePannel4.SetActive (false);
	}
	public void Later5Bike(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		PurchasePannel5.SetActive (false);
	}


	/// <summary>
	/// Rider equivalent of Later2Bike: it only dismisses the panel.
	/// </summary>
	public void Later2Biker(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Purchase2PannelC.SetActive (false);
	}
	
	public void Later3Biker(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Purchase3PannelC.SetActive (false);
	}
	public void Later4Biker(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Purchase4PannelC.SetActive (false);
	}
	public void Later5Biker(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Purchase5PannelC.SetActive (false);
	}




	/// <summary>
	/// Subtracts the price from "PUR" without rechecking it; the only check shown is in
	/// PurchaseBikeGrey, before it opens PurchasePannel2, which this method closes. It then sets
	/// "P1" to 1, and on every later frame Update shows Next2PP and hides Purchase2 because of it.
	/// Example: PUR 70 becomes 20, and FullScore shows 20 on the next Update.
	/// </summary>
	public void Agree2(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		int balance = PlayerPrefs.GetInt ("PUR");
		balance -= 50;
		PlayerPrefs.SetInt ("PUR", balance);
		PlayerPrefs.SetInt ("P1", 1);
		Purchase2.SetActive (false);
		PurchasePannel2.SetActive (false);
		}
	/// <summary>
	/// Bike 3: price 100, flag "P2".
	/// </summary>
	public void Agree3(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		int balance = PlayerPrefs.GetInt ("PUR");
		balance -= 100;
		PlayerPrefs.SetInt ("PUR", balance);
		PlayerPrefs.SetInt ("P2", 1);
		Purchase3.SetActive (false);
		PurchasePannel3.SetActive (false);
	}
	/// <summary>
	/// Bike 4: price 150, flag "P3".
	/// </summary>
	public void Agree4(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		int balance = PlayerPrefs.GetInt ("PUR");
		balance -= 150;
		PlayerPrefs.SetInt ("PUR", balance);
		PlayerPrefs.SetInt ("P3", 1);
		Purchase4.SetActive (false);
		PurchasePannel4.SetActive (false);
	}
	/// <summary>
	/// Bike 5: price 200, flag "P4".
	/// </summary>
	public void Agree5(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		int balance = PlayerPrefs.GetInt ("PUR");
		balance -= 200;
		PlayerPrefs.SetInt ("PUR", balance);
		PlayerPrefs.SetInt ("P4", 1);
		Purchase5.SetActive (false);
		PurchasePannel5.SetActive (false);
	}

	/// <summary>
	/// Besides deducting 50 and setting "CP1", it makes the bought rider the stored choice by
	/// writing the Biker keys one-hot with Biker2 as 1; it does not change which rider model is
	/// active.
	/// </summary>
	public void Agree2C(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		int balance = PlayerPrefs.GetInt ("PUR");
		balance -= 50;
		PlayerPrefs.SetInt ("PUR", balance);
		PlayerPrefs.SetInt ("CP1", 1);
		PlayerPrefs.SetInt ("Biker1", 0);
		PlayerPrefs.SetInt ("Biker2", 1);
		PlayerPrefs.SetInt ("Biker3", 0);
		PlayerPrefs.SetInt ("Biker4", 0);
		PlayerPrefs.SetInt ("Biker5", 0);
		Purchase2PannelC.SetActive (false);
	}
	/// <summary>
	/// Stores "CP2" and makes Biker3 the stored rider.
	/// </summary>
	public void Agree3C(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		int balance = PlayerPrefs.GetInt ("PUR");
		balance -= 50;
		PlayerPrefs.SetInt ("PUR", balance);
		PlayerPrefs.SetInt ("CP2", 1);
		PlayerPrefs.SetInt ("Biker1", 0);
		PlayerPrefs.SetInt ("Biker2", 0);
		PlayerPrefs.SetInt ("Biker3", 1);
		PlayerPrefs.SetInt ("Biker4", 0);
		PlayerPrefs.SetInt ("Biker5", 0);
		Purchase3PannelC.SetActive (false);
	}
	public void Agree4C(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		int balance = PlayerPrefs.GetInt ("PUR");
		balance -= 50;
		PlayerPrefs.SetInt ("PUR", balance);
		PlayerPrefs.SetInt ("CP3", 1);
		PlayerPrefs.SetInt ("Biker1", 0);
		PlayerPrefs.SetInt ("Biker2", 0);
		PlayerPrefs.SetInt ("Biker3", 0);
		PlayerPrefs.SetInt ("Biker4", 1);
		PlayerPrefs.SetInt ("Biker5", 0);
		Purchase4PannelC.SetActive (false);
	}
	public void Agree5C(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		int balance = PlayerPrefs.GetInt ("PUR");
		balance -= 50;
		PlayerPrefs.SetInt ("PUR", balance);
		PlayerPrefs.SetInt ("CP4", 1);
		PlayerPrefs.SetInt ("Biker1", 0);
		PlayerPrefs.SetInt ("Biker2", 0);
		PlayerPrefs.SetInt ("Biker3", 0);
		PlayerPrefs.SetInt ("Biker4", 0);
		PlayerPrefs.SetInt ("Biker5", 1);
		Purchase5PannelC.SetActive (false);
	}


		
	/// <summary>
	/// Each BNext method writes all five Bike keys, so an earlier choice is cleared, and sets
	/// "Restart" to 1, all before LoadLevel switches to the Environment scene by name. Only this
	/// one also resets the rider models to Biker1P.
	/// </summary>
	public void BNext1(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		PlayerPrefs.SetInt ("Restart", 1);
		Biker1P.SetActive (true);
		Biker2PG.SetActive (false);
		Biker3SB.SetActive (false);
		Biker4R.SetActive (false);
		Biker5B.SetActive (false);
		PlayerPrefs.SetInt ("Bike1", 1);
		PlayerPrefs.SetInt ("Bike2", 0);
		PlayerPrefs.SetInt ("Bike3", 0);
		PlayerPrefs.SetInt ("Bike4", 0);
		PlayerPrefs.SetInt ("Bike5", 0);
			Application.LoadLevel ("Environment");
	}
	
	public void BNext2(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		PlayerPrefs.SetInt ("Restart", 1);
		PlayerPrefs.SetInt ("Bike1", 0);
		PlayerPrefs.SetInt ("Bike2", 1);
		PlayerPrefs.SetInt ("Bike3", 0);
		PlayerPrefs.SetInt ("Bike4", 0);
		PlayerPrefs.SetInt ("Bike5", 0);
			Application.LoadLevel ("Environment");
	}
	public void BNext3(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		PlayerPrefs.SetInt ("Restart", 1);
		PlayerPrefs.SetInt ("Bike1", 0);
		PlayerPrefs.SetInt ("Bike2", 0);
		PlayerPrefs.SetInt ("Bike3", 1);
		PlayerPrefs.SetInt ("Bike4", 0);
		PlayerPrefs.SetInt ("Bike5", 0);
				Application.LoadLevel ("Environment");
	}
	public void BNext4(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		PlayerPrefs.SetInt ("Restart", 1);
		PlayerPrefs.SetInt ("Bike1", 0);
		PlayerPrefs.SetInt ("Bike2", 0);
		PlayerPrefs.SetInt ("Bike3", 0);
		PlayerPrefs.SetInt ("Bike4", 1);
		PlayerPrefs.SetInt ("Bike5", 0);
				Application.LoadLevel ("Environment");
	}
	public void BNext5(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		PlayerPrefs.SetInt ("Restart", 1);
		PlayerPrefs.SetInt ("Bike1", 0);
		PlayerPrefs.SetInt ("Bike2", 0);
		PlayerPrefs.SetInt ("Bike3", 0);
		PlayerPrefs.SetInt ("Bike4", 0);
		PlayerPrefs.SetInt ("Bike5", 1);
				Application.LoadLevel ("Environment");
	}




	/// <summary>
	/// Chooses rider 1 without loading a scene: it hides all rider buy buttons, shows Biker1P and
	/// writes Biker1 as the only set Biker key. Unlike BNext1, it touches none of the Bike keys.
	/// </summary>
	public void BNext1C(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Purchase2C.SetActive (false);
		Purchase3C.SetActive (false);
		Purchase4C.SetActive (false);
		Purchase5C.SetActive (false);
		Biker1P.SetActive (true);
		Biker2PG.SetActive (false);
		Biker3SB.SetActive (false);
		Biker4R.SetActive (false);
		Biker5B.SetActive (false);
		PlayerPrefs.SetInt ("Biker1", 1);
		PlayerPrefs.SetInt ("Biker2", 0);
		PlayerPrefs.SetInt ("Biker3", 0);
		PlayerPrefs.SetInt ("Biker4", 0);
		PlayerPrefs.SetInt ("Biker5", 0);
	}
	
	/// <summary>
	/// Stores Biker2 while showing Biker3SB; BNext3C, BNext4C and BNext5C likewise store Biker3,
	/// Biker4 and Biker5 while showing Biker4R, Biker5B and Biker2PG.
	/// </summary>
	public void BNext2C(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Biker1P.SetActive (false);
		Biker2PG.SetActive (false);
		Biker3SB.SetActive (true);
		Biker4R.SetActive (false);
		Biker5B.SetActive (false);
		PlayerPrefs.SetInt ("Biker1", 0);
		PlayerPrefs.SetInt ("Biker2", 1);
		PlayerPrefs.SetInt ("Biker3", 0);
		PlayerPrefs.SetInt ("Biker4", 0);
		PlayerPrefs.SetInt ("Biker5", 0);
	}
	public void BNext3C(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Biker1P.SetActive (false);
		Biker2PG.SetActive (false);
		Biker3SB.SetActive (false);
		Biker4R.SetActive (true);
		Biker5B.SetActive (false);
		PlayerPrefs.SetInt ("Biker1", 0);
		PlayerPrefs.SetInt ("Biker2", 0);
		PlayerPrefs.SetInt ("Biker3", 1);
		PlayerPrefs.SetInt ("Biker4", 0);
		PlayerPrefs.SetInt ("Biker5", 0);
	}
	public void BNext4C(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Biker1P.SetActive (false);
		Biker2PG.SetActive (false);
		Biker3SB.SetActive (false);
		Biker4R.SetActive (false);
		Biker5B.SetActive (true);
		PlayerPrefs.SetInt ("Biker1", 0);
		PlayerPrefs.SetInt ("Biker2", 0);
		PlayerPrefs.SetInt ("Biker3", 0);
		PlayerPrefs.SetInt ("Biker4", 1);
		PlayerPrefs.SetInt ("Biker5", 0);
	}
	public void BNext5C(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		Biker1P.SetActive (false);
		Biker2PG.SetActive (true);
		Biker3SB.SetActive (false);
		Biker4R.SetActive (false);
		Biker5B.SetActive (false);
		PlayerPrefs.SetInt ("Biker1", 0);
		PlayerPrefs.SetInt ("Biker2", 0);
		PlayerPrefs.SetInt ("Biker3", 0);
		PlayerPrefs.SetInt ("Biker4", 0);
		PlayerPrefs.SetInt ("Biker5", 1);
	}


	// Update is called once per frame
	void Update () {
		// Runs every frame, so the UI keeps following PlayerPrefs. "S" is rewritten from the music
		// flags; the two ifs are independent, and when both flags are 0 neither one runs.
		if (PlayerPrefs.GetInt ("BMON") == 1) {
			PlayerPrefs.SetInt ("S", 1);
		
						MusicOn.SetActive (false);
						MusicOff.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("BMOFF") == 1) {
				PlayerPrefs.SetInt ("S", 0);
				
						MusicOn.SetActive (true);
						MusicOff.SetActive (false);
				}


		// Concatenating with "" turns the stored integer into text; a missing key displays 0.
		FullScore.text = "" + PlayerPrefs.GetInt ("PUR");
		// Ownership is reapplied each frame and never undone here, which keeps a bought bike's buy
		// button hidden after a SelectBike1 method turns it back on.
		if (PlayerPrefs.GetInt ("P1") == 1) {
						Next2PP.SetActive (true);
						Purchase2.SetActive (false);
				}
		if (PlayerPrefs.GetInt ("P2") == 1) {
			Next3PP.SetActive (true);
			Purchase3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("P3") == 1) {
			Next4PP.SetActive (true);
			Purchase4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("P4") == 1) {
			Next5PP.SetActive (true);
			Purchase5.SetActive (false);
		}

		// Rider ownership flags, applied the same way to Next2PPC to Next5PPC and Purchase2C to
		// Purchase5C.
		if (PlayerPrefs.GetInt ("CP1") == 1) {
			Next2PPC.SetActive (true);
			Purchase2C.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("CP2") == 1) {
			Next3PPC.SetActive (true);
			Purchase3C.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("CP3") == 1) {
			Next4PPC.SetActive (true);
			Purchase4C.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("CP4") == 1) {
			Next5PPC.SetActive (true);
			Purchase5C.SetActive (false);
		}
	}
	/// <summary>
	/// Requests an AdMob banner at the top centre under the name "defaultBanner" before loading the
	/// MainMenu scene.
	/// </summary>
	public void Back(){
		AudioSource.PlayClipAtPoint (Click,transform.position);
		admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
		Application.LoadLevel ("MainMenu");
				}
}
