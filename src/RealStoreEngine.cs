/*
 * Drives the skin store. Each frame it reads per-colour ownership flags from PlayerPrefs, and for
 * every owned skin it hides the price and coin icons and shows its text. If "What" names that
 * skin, it moves the selection marker there. While the mouse is held, it raycasts and matches the
 * hit collider's name. Each purchase needs AllCoins above a threshold or prior ownership, and then
 * stores the ownership flag and the "What" index.
 */
using UnityEngine;
[System.Serializable]
public class RealStoreEngine : MonoBehaviour
{
private Ray ray;
private RaycastHit rayCastHit;
public GameObject coinSystem;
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
public GameObject GREENpixelcoin;
public GameObject PURPLEpixelcoin;
public GameObject BLACKpixelcoin;
public GameObject GOLDpixelcoin;
public GameObject bluepixelcoin;
public GameObject pinkpixelcoin;
public GameObject greypixelcoin;
public GameObject showWhatPlayer;
public GameObject needmoremoney;
public GameObject _scripts;
public virtual void Start ()
{
}

public virtual void Update ()
{
// "What" indexes are pink 1, blue 2, orange 3, grey 4, green 5, purple 6, black 7 and gold 8.
// Orange has no ownership flag and no marker block.
if(PlayerPrefs.GetInt("pink") == 1)
{
pinkpixelcoin.SetActive(false);
pinkcoins.SetActive(false);
pinkTEXT.SetActive(true);
if(PlayerPrefs.GetInt("What") == 1)
showWhatPlayer.transform.position = new Vector3(3.56f,2.32f,-11.96f);
}
if(PlayerPrefs.GetInt("blue") == 1)
{
bluepixelcoin.SetActive(false);
bluecoins.SetActive(false);
BLUETEXT.SetActive(true);
if(PlayerPrefs.GetInt("What") == 2)
showWhatPlayer.transform.position = new Vector3(-4.52f,2.37f,-11.96f);
}
if(PlayerPrefs.GetInt("grey") == 1)
{
greycoins.SetActive(false);
greyTEXT.SetActive(true);
greypixelcoin.SetActive(false);
if(PlayerPrefs.GetInt("What") == 4)
showWhatPlayer.transform.position = new Vector3(3.6f,-1.04f,-11.96f);
}
if(PlayerPrefs.GetInt("gold") == 1)
{
GOLDpixelcoin.SetActive(false);
GOLDCoins.SetActive(false);
GOLDTEXT.SetActive(true);
if(PlayerPrefs.GetInt("What") == 8)
showWhatPlayer.transform.position = new Vector3(3.54f,-2.88f,-14.20089f);
}
if(PlayerPrefs.GetInt("purple") == 1)
{
PURPLEpixelcoin.SetActive(false);
PURPLECoins.SetActive(false);
PURPLETEXT.SetActive(true);
if(PlayerPrefs.GetInt("What") == 6)
showWhatPlayer.transform.position = new Vector3(-4.52f,0.57f,-11.96f);
}
if(PlayerPrefs.GetInt("black") == 1)
{
BLACKpixelcoin.SetActive(false);
BLACKCoins.SetActive(false);
BLACKTEXT.SetActive(true);
if(PlayerPrefs.GetInt("What") == 7)
showWhatPlayer.transform.position = new Vector3(-4.41f,-2.81f,-14.20089f);
}
if(PlayerPrefs.GetInt("green") == 1)
{
GREENpixelcoin.SetActive(false);
GREENCoins.SetActive(false);
GREENTEXT.SetActive(true);
if(PlayerPrefs.GetInt("What") == 5)
showWhatPlayer.transform.position = new Vector3(-4.52f,-1.13f,-11.96f);
}
// GetMouseButton is true on every frame the button is held, so the matched branch rewrites the
// same keys on each of those frames.
if(Input.GetMouseButton(0))
{
ray = Camera.main.ScreenPointToRay(Input.mousePosition);
if(Physics.Raycast(ray,out rayCastHit))
{
// "> 19" means at least 20 coins: 20 passes and 19 fails. A skin that is already owned passes at
// any balance.
if(rayCastHit.transform.name == "BOX COLIDER FOR 20 PINK")
if(PlayerPrefs.GetInt("AllCoins") > 19 || PlayerPrefs.GetInt("pink") == 1)
{
PlayerPrefs.SetInt("pink",1);
PlayerPrefs.SetInt("What",1);
// Only the pink branch sends a skin-switch message to coinSystem.
coinSystem.SendMessage("pinkcat");
}
if(rayCastHit.transform.name == "BOX COLIDER FOR 48 BLUE")
if(PlayerPrefs.GetInt("AllCoins") > 49 || PlayerPrefs.GetInt("blue") == 1)
{
PlayerPrefs.SetInt("blue",1);
PlayerPrefs.SetInt("What",2);
}
// Orange has no coin check, so it can always be selected.
if(rayCastHit.transform.name == "BOX COLIDER FOR ORANGE")
PlayerPrefs.SetInt("What",3);
if(rayCastHit.transform.name == "BOX COLIDER FOR 110 GREY")
if(PlayerPrefs.GetInt("AllCoins") > 99 || PlayerPrefs.GetInt("grey") == 1)
{
PlayerPrefs.SetInt("grey",1);
PlayerPrefs.SetInt("What",4);
}
if(rayCastHit.transform.name == "BOX COLIDER FOR 170 GREEN")
if(PlayerPrefs.GetInt("AllCoins") > 99 || PlayerPrefs.GetInt("green") == 1)
{
PlayerPrefs.SetInt("green",1);
PlayerPrefs.SetInt("What",5);
}
if(rayCastHit.transform.name == "BOX COLIDER FOR 90 purple")
if(PlayerPrefs.GetInt("AllCoins") > 49 || PlayerPrefs.GetInt("purple") == 1)
{
PlayerPrefs.SetInt("purple",1);
PlayerPrefs.SetInt("What",6);
}
if(rayCastHit.transform.name == "BOX COLIDER FOR 210 BLACK")
if(PlayerPrefs.GetInt("AllCoins") > 249 || PlayerPrefs.GetInt("black") == 1)
{
PlayerPrefs.SetInt("black",1);
PlayerPrefs.SetInt("What",7);
}
if(rayCastHit.transform.name == "BOX COLIDER FOR 500 GOLD")
if(PlayerPrefs.GetInt("AllCoins") > 499 || PlayerPrefs.GetInt("gold") == 1)
{
PlayerPrefs.SetInt("gold",1);
PlayerPrefs.SetInt("What",8);
}
}
}
}

}
