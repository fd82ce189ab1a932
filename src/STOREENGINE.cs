/*
 * Runs a character shop where each button's tag names a colour. A click either unlocks that colour
 * when the saved AllCoins count is above its threshold or places needmoremoney beside the button.
 * It then selects the colour if its PlayerPrefs flag, such as pinkcat, is 1. Unlocks notify
 * coinSystem and, for most colours, _scripts by SendMessage. Update reads the same flags every
 * frame to swap each owned colour's price objects for its TEXT object, keeps pink selected while
 * WhatColor is 1, and hides single characters when needmoremoney sits at one of several fixed
 * points.
 */
using UnityEngine;

[System.Serializable]
public class STOREENGINE : MonoBehaviour {
	/// <summary>
	/// There is one character per colour. Every selection step below sets all eight and turns
	/// exactly one on; the short-of-coins step turns on only OrangePlayer and leaves the rest as
	/// they were.
	/// </summary>
	public GameObject OrangePlayer;
	public GameObject BluePlayer;
	public GameObject GreyPlayer;
	public GameObject PinkPlayer;
	public GameObject BlackPlayer;
	public GameObject GOLDPlayer;
	public GameObject GREENPlayer;
	public GameObject PURPLEPlayer;
	/// <summary>
	/// It receives a lowercase message named after the colour, such as pinkcat, on every unlock,
	/// and also from Update while WhatColor is 1.
	/// </summary>
	public GameObject coinSystem;

	/// <summary>
	/// These are the price objects per colour, each paired with a TEXT object that replaces them
	/// once the colour is owned; Update reapplies that swap every frame from the saved flags.
	/// </summary>
	public GameObject bluecoins;	
	public GameObject BLUETEXT;
	public GameObject pinkcoins;	
	public GameObject pinkTEXT;
	public GameObject greycoins;	
	public GameObject greyTEXT;

	public GameObject PURPLETEXT;	
	public GameObject PURPLECoins;	
	public GameObject GREENTEXT;	
	public GameObject GREENCoins;	
	public GameObject BLACKTEXT;	
	public GameObject BLACKCoins;	
	public GameObject GOLDTEXT;	
	public GameObject GOLDCoins;
	
	/// <summary>
	/// Each is hidden with the matching price objects on unlock, and by Update while that colour's
	/// flag is 1.
	/// </summary>
	public GameObject GREENpixelcoin;
	public GameObject PURPLEpixelcoin;
	public GameObject BLACKpixelcoin;
	public GameObject GOLDpixelcoin;
	public GameObject bluepixelcoin;
	public GameObject pinkpixelcoin;
	public GameObject greypixelcoin;
	/// <summary>
	/// It is moved to a fixed point per colour and shown when a colour is selected, and hidden
	/// whenever coins are short for a click.
	/// </summary>
	public GameObject showWhatPlayer;
	/// <summary>
	/// It is moved to a point per colour and shown when coins are short; Update also reads its
	/// position to decide which character to hide.
	/// </summary>
	public GameObject needmoremoney;
	/// <summary>
	/// It receives messages for the grey, gold, black, purple and green unlocks, for orange
	/// selections, and for pink from Update; blue sends it nothing.
	/// </summary>
	public GameObject _scripts;
	
	public virtual void Start () {
	
	}
	
	/// <summary>
	/// Each tagged branch runs three steps in order: unlock if coins are above the threshold, show
	/// needmoremoney if not, then select the character if its PlayerPrefs flag is 1. An unlock
	/// in the first step therefore also satisfies the third.
	/// </summary>
	public virtual void OnMouseUp () {
		// A button has one tag, so a click runs at most one of the eight branches below.
		if( tag =="PINKCAT"  )
	{	
	
		// More than 19 means 20 or more coins. The next check is its exact complement, so with 19
		// coins only the fallback runs and with 20 only the unlock runs, unless a handler changes
		// AllCoins in between.
		if( PlayerPrefs.GetInt("AllCoins") > 19)
		{	
			print("010100101");
			
			// Only pink sets WhatColor, and nothing in this class sets it back, so from here on
			// Update forces pink every frame.
			PlayerPrefs.SetInt("pinkcat", 1);
			PlayerPrefs.SetInt("WhatColor", 1);
			
			pinkpixelcoin.SetActive(false);
			pinkcoins.SetActive(false);
			pinkTEXT.SetActive(true);
			
			// SendMessage runs the receiver's handler before returning. If that handler lowers
			// AllCoins to 19 or less, the fallback below also runs on this same click, and the
			// selection step then reselects pink because pinkcat is already 1.
			coinSystem.SendMessage("pinkcat");
			
		}
		
		
		// This falls back to showing the orange character and moves needmoremoney onto this button.
		if( PlayerPrefs.GetInt("AllCoins") <= 19)
		{
			// Only OrangePlayer is turned on here; whatever character was shown stays active
			// unless the selection step below or Update turns it off.
			OrangePlayer.SetActive(true);
			needmoremoney.transform.position = new Vector3 (3.56f, 2.32f, -11.96f);
			needmoremoney.SetActive(true);
			showWhatPlayer.SetActive(false);
		}
		
		// This step checks the flag, not the coins, so an owned colour is selected on every click
		// even when too few coins are left.
		if(PlayerPrefs.GetInt("pinkcat") == 1 )
		{
			PlayerPrefs.SetInt("pinkcat", 1);
			
			OrangePlayer.SetActive(false);			
			GreyPlayer.SetActive(false);			
			BluePlayer.SetActive(false);			
			PinkPlayer.SetActive(true);
			
			BlackPlayer.SetActive(false);			
			PURPLEPlayer.SetActive(false);
			GOLDPlayer.SetActive(false);			
			GREENPlayer.SetActive(false);			
			
	
			showWhatPlayer.transform.position = new Vector3 (3.56f, 2.32f, -11.96f);
			showWhatPlayer.SetActive(true);
		
		}
		
	}
	
	// Blue's unlock leaves WhatColor alone and sends nothing to _scripts. Blue.cs records its own
	// purchase under other keys ("blue", "2", "What"); this branch reads only bluecat.
	if( tag =="BLUECAT"  )
	{	
	
		if( PlayerPrefs.GetInt("AllCoins") > 19)
		{	
		
			PlayerPrefs.SetInt("bluecat", 1);
			bluepixelcoin.SetActive(false);
			bluecoins.SetActive(false);
			BLUETEXT.SetActive(true);
			OrangePlayer.SetActive(false);			
			PinkPlayer.SetActive(false);			
			GreyPlayer.SetActive(false);			
			BluePlayer.SetActive(true);
			BlackPlayer.SetActive(false);			
			PURPLEPlayer.SetActive(false);
			GOLDPlayer.SetActive(false);			
			GREENPlayer.SetActive(false);			

			coinSystem.SendMessage("bluecat");
			
		}
		
		if( PlayerPrefs.GetInt("AllCoins") <= 19)
		{
			OrangePlayer.SetActive(true);
			needmoremoney.transform.position = new Vector3 (-4.52f, 2.37f, -11.96f);
			needmoremoney.SetActive(true);
			showWhatPlayer.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("bluecat") == 1 )
		{
			BlackPlayer.SetActive(false);			
			PURPLEPlayer.SetActive(false);
			GOLDPlayer.SetActive(false);			
			GREENPlayer.SetActive(false);			
			OrangePlayer.SetActive(false);			
			GreyPlayer.SetActive(false);			
			BluePlayer.SetActive(true);			
			PinkPlayer.SetActive(false);			
	
			showWhatPlayer.transform.position = new Vector3 (-4.52f, 2.37f, -11.96f);
			showWhatPlayer.SetActive(true);
		
		}
		
		print("1");
		
	}
	
	if( tag =="GREYCAT"  )
	{	
	
		// More than 109 means at least 110 coins: with 110 this unlocks grey, with 109 the
		// fallback runs.
		if( PlayerPrefs.GetInt("AllCoins") > 109)
		{
			
			PlayerPrefs.SetInt("greycat", 1);
			BlackPlayer.SetActive(false);			
			PURPLEPlayer.SetActive(false);
			GOLDPlayer.SetActive(false);			
			GREENPlayer.SetActive(false);			
			greycoins.SetActive(false);
			greyTEXT.SetActive(true);
			OrangePlayer.SetActive(false);			
			PinkPlayer.SetActive(false);			
			GreyPlayer.SetActive(true);			
			BluePlayer.SetActive(false);			
			
			
			coinSystem.SendMessage("greycat");
			greypixelcoin.SetActive(false);
			
			// SendMessage matches method names case-sensitively. _scripts gets greycat here but
			// capitalised names such as GoldCat and PurpleCat for other colours, so each string
			// must match its handler exactly.
			_scripts.SendMessage("greycat");
			
		}
		
		if( PlayerPrefs.GetInt("AllCoins") <= 109)
		{
			OrangePlayer.SetActive(true);
			needmoremoney.transform.position = new Vector3 (3.49f, -1.03f, -11.96f);
			needmoremoney.SetActive(true);
			showWhatPlayer.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("greycat") == 1 )
		{
			BlackPlayer.SetActive(false);			
			PURPLEPlayer.SetActive(false);
			GOLDPlayer.SetActive(false);			
			GREENPlayer.SetActive(false);			
			OrangePlayer.SetActive(false);			
			GreyPlayer.SetActive(true);			
			BluePlayer.SetActive(false);			
			PinkPlayer.SetActive(false);			

			showWhatPlayer.transform.position = new Vector3 (2.75f, -6.3f, -11.96f);
			showWhatPlayer.SetActive(true);
		
		}
		
	}
	
	// Orange is free: with no coin check or flag, it always becomes the shown character and sends
	// orange to _scripts, but nothing to coinSystem.
	if( tag =="ORANGECAT"  )
	{	
		_scripts.SendMessage("orange");
			
		BlackPlayer.SetActive(false);			
		PURPLEPlayer.SetActive(false);
		GOLDPlayer.SetActive(false);			
		GREENPlayer.SetActive(false);			
			
		showWhatPlayer.transform.position = new Vector3 (3.54f, 0.57f, -11.96f);
		OrangePlayer.SetActive(true);	
		PinkPlayer.SetActive(false);			
		GreyPlayer.SetActive(false);			
		BluePlayer.SetActive(false);			
		showWhatPlayer.SetActive(true);
		}
	
	if( tag =="GOLDCAT"  )
	{	
	
		// More than 499 means at least 500 coins.
		if( PlayerPrefs.GetInt("AllCoins") > 499)
		{
			PlayerPrefs.SetInt("goldcat", 1);
			GOLDpixelcoin.SetActive(false);
			GOLDCoins.SetActive(false);
			GOLDTEXT.SetActive(true);
			OrangePlayer.SetActive(false);			
			PinkPlayer.SetActive(false);			
			GreyPlayer.SetActive(false);			
			BluePlayer.SetActive(false);
			BlackPlayer.SetActive(false);			
			PURPLEPlayer.SetActive(false);
			GOLDPlayer.SetActive(true);			
			GREENPlayer.SetActive(false);			
	
			coinSystem.SendMessage("goldcat");
			
			_scripts.SendMessage("GoldCat");
			
		}
		
		if( PlayerPrefs.GetInt("AllCoins") <= 499)
		{   
            print("out");
			OrangePlayer.SetActive(true);
			needmoremoney.transform.position = new Vector3 (3.54f, -2.88f, -14.20089f);
			needmoremoney.SetActive(true);
			showWhatPlayer.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("goldcat") == 1 )
		{
			PlayerPrefs.SetInt("goldcat", 1);
			
			OrangePlayer.SetActive(false);			
			GOLDTEXT.SetActive(true);
			GreyPlayer.SetActive(false);			
			BluePlayer.SetActive(false);			
			PinkPlayer.SetActive(false);			
	
			BlackPlayer.SetActive(false);			
			PURPLEPlayer.SetActive(false);
			GOLDPlayer.SetActive(true);			
			GREENPlayer.SetActive(false);			
			
			showWhatPlayer.transform.position = new Vector3 (3.54f, -2.88f, -14.20089f);
			showWhatPlayer.SetActive(true);
            print("out");
			
		}
		
	}
	
	if( tag =="BLACKCAT"  )
	{	
	
		// More than 209 means at least 210 coins.
		if( PlayerPrefs.GetInt("AllCoins") > 209)
		{
			PlayerPrefs.SetInt("blackcat", 1);
			BLACKpixelcoin.SetActive(false);
			BLACKCoins.SetActive(false);
			BLACKTEXT.SetActive(true);
			OrangePlayer.SetActive(false);			
			PinkPlayer.SetActive(false);			
			GreyPlayer.SetActive(false);			
			BluePlayer.SetActive(false);			
			BlackPlayer.SetActive(true);			
			PURPLEPlayer.SetActive(false);
			GOLDPlayer.SetActive(false);			
			GREENPlayer.SetActive(false);			
	
			coinSystem.SendMessage("blackcat");
			
			_scripts.SendMessage("blackcat");
			
		}
		
		if( PlayerPrefs.GetInt("AllCoins") <=209)
		{
			OrangePlayer.SetActive(true);
			needmoremoney.transform.position = new Vector3 (-5.2f, -8.05f, -14.20089f);
			needmoremoney.SetActive(true);
			showWhatPlayer.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("blackcat") == 1 )
		{
			PlayerPrefs.SetInt("blackcat", 1);
			
			OrangePlayer.SetActive(false);			
			GreyPlayer.SetActive(false);			
			BluePlayer.SetActive(false);			
			PinkPlayer.SetActive(false);			
	
			BlackPlayer.SetActive(true);			
			PURPLEPlayer.SetActive(false);
			GOLDPlayer.SetActive(false);			
			GREENPlayer.SetActive(false);			
			
			showWhatPlayer.transform.position = new Vector3 (-5.2f, -8.05f, -14.20089f);
			showWhatPlayer.SetActive(true);
		
		}
		
		}
	
	if( tag =="PURPLECAT"  )
	{	
	
		// More than 89 means at least 90 coins.
		if( PlayerPrefs.GetInt("AllCoins") > 89)
		{
			PlayerPrefs.SetInt("purplecat", 1);
			PURPLEpixelcoin.SetActive(false);
			PURPLECoins.SetActive(false);
			PURPLETEXT.SetActive(true);
			OrangePlayer.SetActive(false);			
			PinkPlayer.SetActive(false);			
			GreyPlayer.SetActive(false);			
			BluePlayer.SetActive(false);			
			BlackPlayer.SetActive(false);			
			PURPLEPlayer.SetActive(true);
			GOLDPlayer.SetActive(false);			
			GREENPlayer.SetActive(false);			
	
			coinSystem.SendMessage("purplecat");
			
			_scripts.SendMessage("PurpleCat");
			
		}
		
		if( PlayerPrefs.GetInt("AllCoins") <=89)
		{
			OrangePlayer.SetActive(true);
			needmoremoney.transform.position = new Vector3 (-4.52f, 0.57f, -11.96f);
			needmoremoney.SetActive(true);
			showWhatPlayer.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("purplecat") == 1 )
		{
			PlayerPrefs.SetInt("purplecat", 1);
			
			OrangePlayer.SetActive(false);			
			GreyPlayer.SetActive(false);			
			BluePlayer.SetActive(false);			
			PinkPlayer.SetActive(false);			
	
			BlackPlayer.SetActive(false);			
			PURPLEPlayer.SetActive(true);
			GOLDPlayer.SetActive(false);			
			GREENPlayer.SetActive(false);			
			
			showWhatPlayer.transform.position = new Vector3 (-4.52f, 0.57f, -11.96f);
			showWhatPlayer.SetActive(true);
		
		}
		
		}
	
	if( tag =="GREENCAT"  )
	{	
		
		
		// More than 169 means at least 170 coins.
		if( PlayerPrefs.GetInt("AllCoins") > 169)
			{
				
				PlayerPrefs.SetInt("greencat", 1);
				GREENpixelcoin.SetActive(false);
				// GREENCoins is left on here; Update hides it once greencat is 1.
				GREENTEXT.SetActive(true);
				OrangePlayer.SetActive(false);			
				PinkPlayer.SetActive(false);			
				GreyPlayer.SetActive(false);			
				BluePlayer.SetActive(false);			
				BlackPlayer.SetActive(false);			
				PURPLEPlayer.SetActive(false);
				GOLDPlayer.SetActive(false);			
				GREENPlayer.SetActive(true);			
	
				coinSystem.SendMessage("greencat");
				
				_scripts.SendMessage("GreenCat");
				
			}
			
			if( PlayerPrefs.GetInt("AllCoins") <=169)
			{
				OrangePlayer.SetActive(true);
				needmoremoney.transform.position = new Vector3 (-4.52f, -1.13f, -11.96f);
				needmoremoney.SetActive(true);
				showWhatPlayer.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("greencat") == 1 )
			{
				print("21");
			
				PlayerPrefs.SetInt("greencat", 1);
				
				OrangePlayer.SetActive(false);			
				GreyPlayer.SetActive(false);			
				BluePlayer.SetActive(false);			
				PinkPlayer.SetActive(false);			
				GREENTEXT.SetActive(true);
				BlackPlayer.SetActive(false);			
				PURPLEPlayer.SetActive(false);
				GOLDPlayer.SetActive(false);			
				GREENPlayer.SetActive(true);			
		
				showWhatPlayer.transform.position = new Vector3 (-4.52f, -1.13f, -11.96f);
				showWhatPlayer.SetActive(true);
			
			}
		
		}
	
	
	}
	
	 /// <summary>
	 /// Update runs every frame in three parts: it forces pink while WhatColor is 1, refreshes each
	 /// owned colour's price display, then hides single characters by needmoremoney's position.
	 /// </summary>
	 public virtual void Update () {
		
		// While WhatColor is 1, this reselects pink and resends pinkcat to both receivers every
		// frame, so a click on another colour is replaced by pink on the next frame.
		if( PlayerPrefs.GetInt("WhatColor") == 1 )
		{
				
				
				OrangePlayer.SetActive(false);			
				GreyPlayer.SetActive(false);			
				BluePlayer.SetActive(false);			
				PinkPlayer.SetActive(true);
				
				BlackPlayer.SetActive(false);			
				PURPLEPlayer.SetActive(false);
				GOLDPlayer.SetActive(false);			
				GREENPlayer.SetActive(false);			
				
		
				showWhatPlayer.transform.position = new Vector3 (3.56f, 2.32f, -11.96f);
				showWhatPlayer.SetActive(true);
				
				
				
				coinSystem.SendMessage("pinkcat");
				
				_scripts.SendMessage("pinkcat");
		
		}
		
		
		
		
		
		// These checks only swap price objects for TEXT and select no character, so apart from
		// pink through WhatColor, an owned colour still needs a click to be chosen.
		if(PlayerPrefs.GetInt("pinkcat") == 1 )
			{
				pinkpixelcoin.SetActive(false);
				pinkcoins.SetActive(false);
				pinkTEXT.SetActive(true);
			
			}
			
			
		if(PlayerPrefs.GetInt("bluecat") == 1 )
			{
			
				bluepixelcoin.SetActive(false);
				bluecoins.SetActive(false);
				BLUETEXT.SetActive(true);
			
			
			};
			
			
			
		if(PlayerPrefs.GetInt("greycat") == 1 )
			{
			
				greycoins.SetActive(false);
				greyTEXT.SetActive(true);
				greypixelcoin.SetActive(false);
			
			};
		if(PlayerPrefs.GetInt("goldcat") == 1 )
			{
			
				GOLDCoins.SetActive(false);
				GOLDTEXT.SetActive(true);
				GOLDpixelcoin.SetActive(false);
			
			};
		
		if(PlayerPrefs.GetInt("greencat") == 1 )
			{
			
				GREENCoins.SetActive(false);
				GREENTEXT.SetActive(true);
				GREENpixelcoin.SetActive(false);
			
			};
			
		if(PlayerPrefs.GetInt("purplecat") == 1 )
			{
			
				PURPLECoins.SetActive(false);
				PURPLETEXT.SetActive(true);
				PURPLEpixelcoin.SetActive(false);
			
			};
			
		if(PlayerPrefs.GetInt("blackcat") == 1 )
			{
			
				BLACKCoins.SetActive(false);
				BLACKTEXT.SetActive(true);
				BLACKpixelcoin.SetActive(false);
			
			};
		
		
		
		// Vector3 == counts points within about 1e-5 of each other as equal, so each check fires
		// only when needmoremoney stands at that exact point. These hides run after the pink
		// block, so within one frame a hide here wins over it.
		if(needmoremoney.transform.position == new Vector3 (-4.638532f, -1.54f, -14.20089f) )
		{
		GREENPlayer.SetActive(false);
		}
		
		if(needmoremoney.transform.position == new Vector3 (-4.638532f, 0.265625f, -14.20089f) )
		{
		PURPLEPlayer.SetActive(false);
		}
		
		if(needmoremoney.transform.position == new Vector3 (3.46f, -3.25f, -14.20089f) )
		{
		GOLDPlayer.SetActive(false);
		}
		
		if(needmoremoney.transform.position == new Vector3 (-4.638532f, -3.25f, -14.20089f) )
		{
		BlackPlayer.SetActive(false);
		}
		// The z value counts in the comparison too, so a point with the right x and y but another
		// depth hides nothing.
		if(needmoremoney.transform.position == new Vector3 (3.5f, 1.96f, -11.97f) )
		{
		BluePlayer.SetActive(false);
		}
		if(needmoremoney.transform.position == new Vector3 (3.46f, 2.01f, -11.96f) )
		{
		PinkPlayer.SetActive(false);
		}
		if(needmoremoney.transform.position == new Vector3 (3.46f, -1.46f, -11.96f) )
		{
		GreyPlayer.SetActive(false);
		}
		
		
	}
}
