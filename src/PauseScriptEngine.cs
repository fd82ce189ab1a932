/*
 * One click handler is shared by several buttons and branches on the clicked object's tag. Pause
 * freezes time, shows the menu and moves the meter background, and resume reverses those steps.
 * Retry reloads the scene, and the other tags open web pages or request interstitial ads.
 */
using UnityEngine;
using Chartboost;
[System.Serializable]
public class PauseScriptEngine : MonoBehaviour
{
public GameObject PauseMenu;
public GameObject ShootButton;
public GameObject metersbackground;
public GameObject GameOver;
public virtual void OnMouseUp ()
{
if(tag == "PauseButton")
{
PlayerPrefs.SetInt("PauseSprite",1);
ShootButton.SetActive(false);
// GameEngine.Update shows GameOver whenever the time scale is below 1. Update here hides it while
// PauseMenu is active.
Time.timeScale = 0;
PauseMenu.SetActive(true);
metersbackground.SendMessage("disableboolean");
Vector3 pausedPosition =metersbackground.transform.position;
pausedPosition.y = -0.8309816f;
metersbackground.transform.position = pausedPosition;
}
if(tag == "ResumeButton")
{
metersbackground.SendMessage("runboolean");
Vector3 resumedPosition =metersbackground.transform.position;
resumedPosition.y = 2.799665f;
metersbackground.transform.position = resumedPosition;
PlayerPrefs.SetInt("PauseSprite",0);
ShootButton.SetActive(true);
Time.timeScale = 1;
PauseMenu.SetActive(false);
}
if(tag == "RetryButton")
{
animation.Play("RetryButtonCLICK");
// Time.timeScale is global and survives a level load, so it must be restored before reloading or
// the new scene starts frozen.
Time.timeScale = 1;
Application.LoadLevel("MainGame");
}
if(tag == "DonateButton")
Application.OpenURL("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_HOSTED_BUTTON_ID");
if(tag == "RateUs")
Application.OpenURL("https://play.google.com/store/apps/developer?id=SELRELIX");
if(tag == "ShowAd")
{
Chartboost.CBBinding.showInterstitial(null);
Chartboost.CBBinding.showInterstitial("Default");
print("e1");
}
if(tag == "ShowMoreGames")
{
Chartboost.CBBinding.showInterstitial(null);
Chartboost.CBBinding.showInterstitial("Default");
print("e");
}
}

public virtual void Awake ()
{
}

public virtual void Update ()
{
if(PauseMenu.active)
GameOver.SetActive(false);
}

}
