/*
 * Runs one play session. Start sets the speed to 4 and arms the one-time intro flag "Robot" in
 * PlayerPrefs, and Awake schedules a speed ramp every two seconds. Each frame, Update watches the
 * visibility of TouchToStart, the pause menu and the game-over panel, and the time scale, then
 * toggles UI objects, sends music messages and starts coroutines. The colour methods each leave
 * exactly one of the eight player skin objects active.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class GameEngine : MonoBehaviour
{
private Ray ray;
private RaycastHit rayCastHit;
public Vector2 startPos= new Vector2(0.0f,0.0f);
public GameObject TouchToStart;
public bool inGame = false;
public float nextTime= 0.0f;
public int number= 0;
public GameObject ShootButton;
public float moveSpeed= 0.0f;
public GameObject Spwaners;
public GameObject RobotOnStart;
public GameObject RobotExplodeEffect;
public GameObject Player;
public GameObject GameOver;
public GameObject pauseMenu;
public GameObject GroundAndEnemeySpanwer;
public GameObject touchToStartANIM;
public GameObject MusicSystem;
public GameObject pausebutton;
public GameObject shootbuttonFather;
public GameObject KillWithJumpAninDown;
public GameObject KillWithJumpAnimUP;
public GameObject StopMeters;
public GameObject MeterBackGronud;
public GameObject storeicon;
public GameObject OrangePlayer;
public GameObject BluePlayer;
public GameObject GreyPlayer;
public GameObject PinkPlayer;
public GameObject GoldPlayer;
public GameObject PurplePlayer;
public GameObject GreenPlayer;
public GameObject BlackPlayer;
public GameObject ShowAdObject;
public GameObject bestscoreengine;
/// <summary>
/// Latches on the first game-over frame, so the StartEffects message and turnoffAd run only once.
/// Nothing here sets it back to false.
/// </summary>
private bool gameOverShown = false;
public virtual void InGameIStrue ()
{
// number is a one-shot guard: the first call starts the game and sets it to 1, so later calls do
// nothing.
if(number == 0)
{
inGame = true;
TouchToStart.SetActive(false);
number = 1;
ShootButton.SetActive(true);
Spwaners.SetActive(true);
}
}

public virtual void Awake (){
// Fires first after 2 seconds and then every 2 seconds, even before play starts.
// IncreaseGroundVelocity checks inGame itself.
InvokeRepeating ("IncreaseGroundVelocity", 2, 2);
}

public virtual void IncreaseGroundVelocity ()
{
// The speed grows by 5% per tick, e.g. 4 → 4.2 → 4.41. Because the check runs before the multiply,
// the last step can pass 13, e.g. 12.9 → 13.545.
if(inGame && moveSpeed < 13)
{
moveSpeed *= 1.05f;
Debug.Log("velocity is: " + moveSpeed);
// The cast truncates the speed, so 4.41 is stored as 4.
PlayerPrefs.SetInt("MoveSpeed",(int) moveSpeed);
}
}

public virtual void Start ()
{
moveSpeed = 4;
PlayerPrefs.SetInt("MoveSpeed",(int) moveSpeed);
// Robot stays 1 until the intro block in Update has run once, after TouchToStart is hidden.
PlayerPrefs.SetInt("Robot",1);
}

public virtual void Update ()
{
// Both inner blocks test the same condition. The second one clears the flag, so both coroutines
// start only on the first frame that TouchToStart is hidden.
if(PlayerPrefs.GetInt("Robot") == 1)
{
if(!TouchToStart.active)
{
bestscoreengine.SetActive(true);
storeicon.SetActive(false);
RobotOnStart.SetActive(true);
StartCoroutine(CreateEffectRobot());
}
if(!TouchToStart.active)
{
MeterBackGronud.SetActive(true);
StartCoroutine( jumpHeadAnimfunction());
shootbuttonFather.SetActive(true);
pausebutton.SetActive(true);
MusicSystem.SendMessage("stophappymusic2");
MusicSystem.SendMessage("robotexplode");
touchToStartANIM.SetActive(true);
PlayerPrefs.SetInt("Robot",0);
}
}
// Any time scale below 1, such as the 0 set by the pause button, shows GameOver. The pauseMenu
// check below then hides it again within the same frame.
if(Time.timeScale < 1)GameOver.SetActive(true);
if(pauseMenu.active)
{
KillWithJumpAninDown.SetActive(false);
KillWithJumpAnimUP.SetActive(false);
GameOver.SetActive(false);
}
if(GameOver.active)
{
shootbuttonFather.SetActive(false);
KillWithJumpAnimUP.SetActive(false);
KillWithJumpAninDown.SetActive(false);
if(!gameOverShown)MusicSystem.SendMessage("StartEffects");
ShootButton.SetActive(false);
}
// turnoffAd is started once, on the first frame that GameOver is shown.
if(GameOver.active)
{
// Disabling the collider stops the pause button from receiving clicks while the game-over panel is
// up.
pausebutton.collider.enabled = false;
GroundAndEnemeySpanwer.SetActive(false);
if(!gameOverShown)StartCoroutine( turnoffAd());
gameOverShown = true;
}
}

public virtual IEnumerator CreateEffectRobot ()
{
yield return new WaitForSeconds(0.4f);
RobotExplodeEffect.SetActive(true);
}

public virtual void OnMouseUp ()
{
if(tag == "RetryButton")
{
GameOver.SetActive(false);
Time.timeScale = 1;
}
}

/// <summary>
/// WaitForSeconds uses scaled time, so a pause with time scale 0 delays both steps. The down
/// animation appears at 1.5 s and is replaced by the up animation at 4.0 s.
/// </summary>
public virtual IEnumerator jumpHeadAnimfunction ()
{
yield return new WaitForSeconds(1.5f);
KillWithJumpAninDown.SetActive(true);
yield return new WaitForSeconds(2.5f);
KillWithJumpAninDown.SetActive(false);
KillWithJumpAnimUP.SetActive(true);
}

public virtual void Gameover ()
{
GameOver.SetActive(true);
ShootButton.SetActive(false);
}

/// <summary>
/// RealStoreEngine sends a pinkcat message to its coinSystem object.
/// </summary>
public virtual void pinkcat ()
{
OrangePlayer.SetActive(false);
PinkPlayer.SetActive(true);
GreyPlayer.SetActive(false);
BluePlayer.SetActive(false);
BlackPlayer.SetActive(false);
PurplePlayer.SetActive(false);
GoldPlayer.SetActive(false);
GreenPlayer.SetActive(false);
print("pink");
}

public virtual void orange ()
{
OrangePlayer.SetActive(true);
PinkPlayer.SetActive(false);
GreyPlayer.SetActive(false);
BluePlayer.SetActive(false);
BlackPlayer.SetActive(false);
PurplePlayer.SetActive(false);
GoldPlayer.SetActive(false);
GreenPlayer.SetActive(false);
}

public virtual void greycat ()
{
OrangePlayer.SetActive(false);
PinkPlayer.SetActive(false);
GreyPlayer.SetActive(true);
BluePlayer.SetActive(false);
BlackPlayer.SetActive(false);
PurplePlayer.SetActive(false);
GoldPlayer.SetActive(false);
GreenPlayer.SetActive(false);
}

public virtual void bluecat ()
{
OrangePlayer.SetActive(false);
PinkPlayer.SetActive(false);
GreyPlayer.SetActive(false);
BluePlayer.SetActive(true);
BlackPlayer.SetActive(false);
PurplePlayer.SetActive(false);
GoldPlayer.SetActive(false);
GreenPlayer.SetActive(false);
}

public virtual void blackcat ()
{
OrangePlayer.SetActive(false);
PinkPlayer.SetActive(false);
GreyPlayer.SetActive(false);
BluePlayer.SetActive(false);
BlackPlayer.SetActive(true);
PurplePlayer.SetActive(false);
GoldPlayer.SetActive(false);
GreenPlayer.SetActive(false);
}

public virtual void PurpleCat ()
{
OrangePlayer.SetActive(false);
PinkPlayer.SetActive(false);
GreyPlayer.SetActive(false);
BluePlayer.SetActive(false);
BlackPlayer.SetActive(false);
PurplePlayer.SetActive(true);
GoldPlayer.SetActive(false);
GreenPlayer.SetActive(false);
}

public virtual void GoldCat ()
{
OrangePlayer.SetActive(false);
PinkPlayer.SetActive(false);
GreyPlayer.SetActive(false);
BluePlayer.SetActive(false);
BlackPlayer.SetActive(false);
PurplePlayer.SetActive(false);
GoldPlayer.SetActive(true);
GreenPlayer.SetActive(false);
}

public virtual void GreenCat ()
{
OrangePlayer.SetActive(false);
PinkPlayer.SetActive(false);
GreyPlayer.SetActive(false);
BluePlayer.SetActive(false);
BlackPlayer.SetActive(false);
PurplePlayer.SetActive(false);
GoldPlayer.SetActive(false);
GreenPlayer.SetActive(true);
}

public virtual IEnumerator turnoffAd ()
{
// The integer Random.Range excludes its upper bound, so it yields 1 to 99. Values 76 to 99 pass,
// which is 24 of 99, about 24%.
if (Random.Range(1, 100) > 75)
{
print("adddddd");
// Deactivates ShowAdObject at 0.1 s, 0.6 s and 0.9 s after the start, in scaled time.
yield return new WaitForSeconds(0.1f);
ShowAdObject.SetActive(false);
yield return new WaitForSeconds(0.5f);
ShowAdObject.SetActive(false);
yield return new WaitForSeconds(0.3f);
ShowAdObject.SetActive(false);
}
}

}
