/*
 * Disables each shop collider and enables its matching replacement once that cat's PlayerPrefs key
 * reads 1, and keeps a single player model active. Clicking a tile runs OnMouseUp, which activates
 * the matching player and moves the showWhatPlayer marker to that tile's fixed position. Update
 * then runs every frame to reapply the collider swap and to settle any case where several players
 * are active. Both methods read the same "…cat" keys, and a key that was never saved reads as 0,
 * so an unset cat counts as not owned.
 */
using UnityEngine;

/// <summary>
/// Every field below must be assigned in the inspector, because both methods call into them without
/// null checks and an unassigned one throws on first use.
/// </summary>
[System.Serializable]
public class BoxColliderAfterBoughtEngine : MonoBehaviour
{
	//colliders to enable boxcollider after click
	public GameObject bluecatColliderNEW;
	public GameObject pinkcatColliderNEW;
	public GameObject greycatColliderNEW;
	public GameObject goldcatColliderNEW;
	public GameObject greencatColliderNEW;
	public GameObject blackcatColliderNEW;
	public GameObject purplecatColliderNEW;

	//colliders in the shop
	public GameObject bluecollider;
	public GameObject pinkcollider;
	public GameObject greycollider;
	public GameObject goldcollider;
	public GameObject blackcollider;
	public GameObject greencollider;
	public GameObject purplecollider;

	//players
	public GameObject OrangePlayer;
	public GameObject BluePlayer;
	public GameObject GreyPlayer;
	public GameObject PinkPlayer;
	public GameObject purplePlayer;
	public GameObject goldPlayer;
	public GameObject blackPlayer;
	public GameObject greenPlayer;
	
	/// <summary>
	/// OnMouseUp moves this marker to a fixed world position for each owned cat. Update never moves
	/// it, so it stays where the last owned click put it.
	/// </summary>
	public GameObject showWhatPlayer;

	/// <summary>
	/// This runs on the clicked shop tile, and its tag picks the cat. Blue, pink and gold change the
	/// player only when that cat is owned. Grey, black, purple and green show their player in any
	/// case and move the marker only when owned.
	/// </summary>
	public void OnMouseUp()
	{
		// The tag is fixed per tile, so at most one of these separate ifs matches a click. Each
		// matching branch turns the chosen player on and the other seven off, which leaves
		// Update's pass nothing to settle. Example: tag BLUECAT with bluecat unset reads 0, so the
		// branch is skipped and nothing changes.
		if (tag == "BLUECAT" && PlayerPrefs.GetInt ("bluecat") == 1) {
			showWhatPlayer.transform.position = new Vector3 (-4.61f, 1.95f, -11.97f);
			BluePlayer.SetActive (true);

			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (false);
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (false);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (false);
				
		} 
		if (tag == "PINKCAT" && PlayerPrefs.GetInt ("pinkcat") == 1) {
			BluePlayer.SetActive (false);

			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (false);	
			PinkPlayer.SetActive (true);
			blackPlayer.SetActive (false);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (false);

			showWhatPlayer.transform.position = new Vector3 (3.5f, 1.96f, -11.97f);


		}
		if (tag == "GREYCAT") {

			BluePlayer.SetActive (false);

			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (true);	
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (false);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (false);
			// The ownership test governs only the next statement. Example: tag GREYCAT with
			// greycat at 0 still shows the grey player, but the marker stays where it was.
			if (PlayerPrefs.GetInt("greycat")==1)
			showWhatPlayer.transform.position = new Vector3 (3.5f, -1.45f, -11.97f);

		}
		if (tag == "GOLDCAT" && PlayerPrefs.GetInt ("goldcat") == 1) {
			print ("out");
			
			BluePlayer.SetActive (false);
			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (false);	
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (false);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (false);
			goldPlayer.SetActive (true);
			showWhatPlayer.transform.position = new Vector3 (3.460000f, -3.25f,-14.20089f);
		}
		if (tag == "BLACKCAT") {
			
			BluePlayer.SetActive (false);
			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (false);	
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (true);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (false);
			if (PlayerPrefs.GetInt("blackcat")==1)
			showWhatPlayer.transform.position = new Vector3 (-4.638532f, -3.25f, -14.20089f);
		}
		if (tag == "PURPLECAT") {
			
			BluePlayer.SetActive (false);
			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (false);	
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (false);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (true);
			greenPlayer.SetActive (false);
			// The blank line below does not end the if. The position assignment is still its body,
			// so the marker moves only when purplecat reads 1.
			if (PlayerPrefs.GetInt("purplecat")==1)

			showWhatPlayer.transform.position = new Vector3 (-4.638532f, 0.265625f, -14.20089f);
		}
		if (tag == "GREENCAT") {
			
			BluePlayer.SetActive (false);
			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (false);	
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (false);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (true);
			// As with purple, the assignment after the blank line is this if's body.
			if (PlayerPrefs.GetInt("greencat")==1)

			showWhatPlayer.transform.position = new Vector3 (-4.638532f, -1.54f, -14.20089f);

		}
	}
	
	// Update is called once per frame
	void Update ()
	{

		
		// This runs every frame, so a purchase saved anywhere shows up here on the next frame.
		// Nothing in this class turns a shop collider back on, so the swap only goes one way.
		if (PlayerPrefs.GetInt ("bluecat") == 1) {
			bluecollider.SetActive (false);
			bluecatColliderNEW.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("greycat") == 1) {
			greycollider.SetActive (false);
			greycatColliderNEW.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("pinkcat") == 1) {
			pinkcollider.SetActive (false);
			pinkcatColliderNEW.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("greencat") == 1) {
			greencollider.SetActive (false);
			greencatColliderNEW.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("purplecat") == 1) {
			purplecollider.SetActive (false);
			purplecatColliderNEW.SetActive (true);
		}
		
		if (PlayerPrefs.GetInt ("blackcat") == 1) {
			blackcollider.SetActive (false);
			blackcatColliderNEW.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("goldcat") == 1) {
			goldcollider.SetActive (false);
			goldcatColliderNEW.SetActive (true);
		}
		
		
		// Each block turns every other player off, so the first active player in this order wins:
		// orange, blue, grey, pink, black, gold, purple, green. Example: if orange and green are
		// both active, the orange block disables green, and the green block later finds it
		// inactive and does nothing.
		if (OrangePlayer.active) {
			BluePlayer.SetActive (false);
			OrangePlayer.SetActive (true);
			GreyPlayer.SetActive (false);	
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (false);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (false);
		}

		if (BluePlayer.active) {
			BluePlayer.SetActive (true);
			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (false);	
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (false);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (false);
		}
		if (GreyPlayer.active) {
			BluePlayer.SetActive (false);
			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (true);	
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (false);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (false);
		}
		if (PinkPlayer.active) {
			BluePlayer.SetActive (false);
			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (false);	
			PinkPlayer.SetActive (true);
			blackPlayer.SetActive (false);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (false);
		}
		
		if (blackPlayer.active) {
			BluePlayer.SetActive (false);
			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (false);	
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (true);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (false);
		}
		if (goldPlayer.active) {
			BluePlayer.SetActive (false);
			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (false);	
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (false);
			goldPlayer.SetActive (true);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (false);
		}
		if (purplePlayer.active) {
			BluePlayer.SetActive (false);
			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (false);	
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (false);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (true);
			greenPlayer.SetActive (false);
		}
		if (greenPlayer.active) {
			BluePlayer.SetActive (false);
			OrangePlayer.SetActive (false);
			GreyPlayer.SetActive (false);	
			PinkPlayer.SetActive (false);
			blackPlayer.SetActive (false);
			goldPlayer.SetActive (false);
			purplePlayer.SetActive (false);
			greenPlayer.SetActive (true);
		}
		
	}
}
