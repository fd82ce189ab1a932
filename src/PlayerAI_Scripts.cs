/*
 * On each click that raycasts onto any collider, sends messages to _Scripts. It sends
 * "InGameIStrue" when the hit is named "JumpButton", plus one character message picked from the
 * stored "What" value. Hits on objects named BLUE, GREY or PINK store 2, 3 or 4 under
 * "WhatPlayer".
 */
using UnityEngine;

[System.Serializable]
public class PlayerAI_Scripts : MonoBehaviour
{
	private Ray ray;
	private RaycastHit rayCastHit;
	public GameObject ShootButtonJUMP;
	public GameObject _Scripts;
	public GameObject ShootButtonDisalbeSprite;

	public virtual void Start()
	{
		// Resets the player choice to 1 and unpauses sprite animation, so PlayAnimOnTimeScale
		// plays at its Speed.
		PlayerPrefs.SetInt("WhatPlayer", 1);
		PlayerPrefs.SetInt("PauseSprite", 0);
		// Sets gravity globally for all rigidbodies, much stronger than Unity's default of -9.81.
		Physics.gravity = new Vector3(0, -50, 0);
	}
	
	public virtual void Update()
	{
	if (Input.GetMouseButtonDown(0))
	  {
		ray =  Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out rayCastHit))
		    {
			if (rayCastHit.transform.name == "JumpButton")
			{
		 _Scripts.SendMessage("InGameIStrue");
			}
		 // Any value outside 1 to 8, including 0 when the key is unset, sends "orange", the same
		 // as 3.
		 if (PlayerPrefs.GetInt("What") != 1 && PlayerPrefs.GetInt("What") != 2 && PlayerPrefs.GetInt("What") != 3 && PlayerPrefs.GetInt("What") != 4 && PlayerPrefs.GetInt("What") != 5 && PlayerPrefs.GetInt("What") != 6 && PlayerPrefs.GetInt("What") != 7 && PlayerPrefs.GetInt("What") != 8)
		 {
		 _Scripts.SendMessage("orange");
		 }
		 if (PlayerPrefs.GetInt("What") == 1)
		 {
		 _Scripts.SendMessage("pinkcat");
		 }
		 if (PlayerPrefs.GetInt("What") == 2)
		 {
		 _Scripts.SendMessage("bluecat");
		 }
		 if (PlayerPrefs.GetInt("What") == 3)
		 {
		 _Scripts.SendMessage("orange");
		 }
		 if (PlayerPrefs.GetInt("What") == 4)
		 {
		 _Scripts.SendMessage("greycat");
		 }
		 if (PlayerPrefs.GetInt("What") == 5)
		 {
		 _Scripts.SendMessage("GreenCat");
		 }
                if (PlayerPrefs.GetInt("What") == 6)
					{
		 _Scripts.SendMessage("PurpleCat");
		 }
                if (PlayerPrefs.GetInt("What") == 7)
					{
		 _Scripts.SendMessage("blackcat");
		 }
                // The default of 1 only applies when the key is missing, and 1 is not 8, so this
                // behaves like the other checks.
                if (PlayerPrefs.GetInt("What", 1) == 8)
					{
		 _Scripts.SendMessage("GoldCat");
		 }
		 
		 if (rayCastHit.transform.name == "BLUE")
		 {
		  PlayerPrefs.SetInt("WhatPlayer", 2);
		 }
		 
		 if (rayCastHit.transform.name == "GREY")
		 {
		  PlayerPrefs.SetInt("WhatPlayer", 3);
		 }
		 
		 if (rayCastHit.transform.name == "PINK")
		 {
		  PlayerPrefs.SetInt("WhatPlayer", 4);
		 }
		 
		 }
		 }
	}
}
