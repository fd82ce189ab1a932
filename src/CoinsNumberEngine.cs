/*
 * Tracks a run's distance and coins alongside the saved totals. Each frame Update writes the saved
 * best score and coin total to text. While neither the pause menu nor tap-to-start is active, it
 * advances the meter counter. Once GameOver is active, it saves a new best and calls
 * gameoverstopmeters, which activates tap-to-start and so stops further counting. The cat methods
 * spend from the saved "AllCoins" total and set a flag key for each cat.
 */
using UnityEngine;

[System.Serializable]
public class CoinsNumberEngine : MonoBehaviour
{
	public int CoinsNumber;
	public TextMesh CoinsText;
	/// <summary>
	/// Distance counted in frames. It rises by one on each counting frame and is compared against
	/// highScore at game over.
	/// </summary>
	private int MeterNumber;
	public TextMesh MetersText;
	public TextMesh NumberOfCoinsText;
	public GameObject taptostart;
	public bool StartMeterBoolean;
	public GameObject pauseMenu;
	public GameObject GameOver;
	public TextMesh best;
	public bool debug;
	public GameObject BackGroundMeter;
	public GameObject BestScore;

	public GameObject grey;
	public GameObject orange;
	public GameObject blue;
	public GameObject pinkcat1;
	

	
	public void Awake()
	{

	}

	void Start()
	{
		if (debug)
			PlayerPrefs.SetInt("highScore", 0);
	}
	
	// Update is called once per frame
	void Update()
	{
		
		best.text = " " + PlayerPrefs.GetInt ("highScore").ToString ();
		NumberOfCoinsText.text = " " + PlayerPrefs.GetInt ("AllCoins").ToString ();
		// UpdateMeters runs before the flag is set here. If the flag starts false, a run's first
		// frame counts nothing. Example: frames 1, 2 and 3 show nothing, 0 and 1.
		if (!pauseMenu.active && !taptostart.active) {
			BestScore.SetActive(false);
			
			UpdateMeters ();
			
			StartMeterBoolean = true;
				
		}
		if (pauseMenu.active)
		StartMeterBoolean = false;


		// This block runs on every frame while GameOver is active, and each repeat finds the same
		// values already stored.
		if (GameOver.active) {
				BestScore.SetActive(true);
				if (MeterNumber > PlayerPrefs.GetInt ("highScore")) {
					PlayerPrefs.SetInt ("highScore", MeterNumber);
					best.text = " " + MeterNumber;
				} else
					best.text = " " + PlayerPrefs.GetInt ("highScore").ToString ();

				if (!debug) {
					checkHighScore ();
					if (MeterNumber > PlayerPrefs.GetInt ("TEST"))
						PlayerPrefs.SetInt ("vricscore",  MeterNumber);
				}
			
				StartMeterBoolean = false;
				gameoverstopmeters ();
				
			}
		
		
		CoinsText.text = " " + CoinsNumber;
			
			
			
	}
	
	public void AddNuMBER()
	{
		// Raises the run's count and the saved total together. The run count only feeds CoinsText.
		CoinsNumber++;
		PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") + 1);

	
	}
	
	public void UpdateMeters()
	{
		if (StartMeterBoolean) {
			MetersText.text = string.Empty + MeterNumber.ToString();
			MeterNumber++;
				
		}
		
	}
	
	public void gameoverstopmeters()
	{
			
		// Hiding the renderer before activating keeps tap-to-start invisible, while its active
		// state still blocks the counting branch in Update.
		taptostart.renderer.enabled = false;
		taptostart.SetActive(true);
		StartMeterBoolean = false;
		Vector3 position = BackGroundMeter.transform.position;
		position.y = -0.8309816f;
		BackGroundMeter.transform.position = position;
		
	}

	public void disableboolean()
	{
		StartMeterBoolean = false;
	}
	
	public void runboolean()
	{
		StartMeterBoolean = true;
	}

	public void checkHighScore()
	{
		int score = PlayerPrefs.GetInt("highScore", 0);
		
		if (MeterNumber > score)
			PlayerPrefs.SetInt("highScore", MeterNumber);
	}


	public void pinkcat()
	{
		print ("DFShsghfgh");

		if (PlayerPrefs.GetInt("1") ==0){
			
			PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") - 20);
			
			PlayerPrefs.SetInt("1", 1);

		}

		
	}
	
	public void bluecat()
	{
		print ("DFShsghfgh");
		PlayerPrefs.SetInt ("AllCoins", PlayerPrefs.GetInt("AllCoins") - 20);

		PlayerPrefs.SetInt("2", 1);
			
	}
	
	
	public void greycat()
	{
		// The flag key makes the charge happen once. Example: with AllCoins at 120 and key "3" at
		// 0, this leaves 20 and sets "3" to 1, and a second call changes nothing.
		if (PlayerPrefs.GetInt ("3")==0){
			
			PlayerPrefs.SetInt ("AllCoins", PlayerPrefs.GetInt("AllCoins") - 100);
			
			PlayerPrefs.SetInt ("3", 1);
			
				
		}
		
	}
	
	public void greencat()
	{
		if (PlayerPrefs.GetInt ("4")==0){
			
			PlayerPrefs.SetInt ("AllCoins", PlayerPrefs.GetInt("AllCoins") - 100);
			
			PlayerPrefs.SetInt ("4", 1);
			
				
		}
	}
	
	public void blackcat()
	{
		if (PlayerPrefs.GetInt ("5")==0){
			
			PlayerPrefs.SetInt ("AllCoins", PlayerPrefs.GetInt("AllCoins") - 250);
			print ("DFShsghfgh");
			
			PlayerPrefs.SetInt ("5", 1);
			
				
		}
	}
	
	public void goldcat()
	{
		if (PlayerPrefs.GetInt ("6")==0){
			
			PlayerPrefs.SetInt ("AllCoins", PlayerPrefs.GetInt("AllCoins") - 500);
			
			PlayerPrefs.SetInt ("6", 1);
			
				
		}

	}

	public void purplecat()
	{
		if (PlayerPrefs.GetInt ("7")==0){
			
			PlayerPrefs.SetInt ("AllCoins", PlayerPrefs.GetInt("AllCoins") - 50);
				
			PlayerPrefs.SetInt ("7", 1);
				
		}
		
	}

}
