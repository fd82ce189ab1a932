/*
 * Keeps at most one of eight cat objects active, checking every frame. Each block turns off the
 * other seven. When several are active, the first in the order orange, blue, red, purple, green,
 * gold, grey, pink stays on and the rest are disabled.
 */
using UnityEngine;

[System.Serializable]
public class CatVisibilityController : MonoBehaviour
{

	/// <summary>
	/// All eight fields must be assigned, because each is read every frame without a null check.
	/// </summary>
	public GameObject orangecat;
	public GameObject bluecat;
	public GameObject redcat;
	public GameObject purplecat;

	public GameObject greencat;
	public GameObject goldcat;
	public GameObject greycat;
	public GameObject pinkcat;

	void Update ()
	{

		// No cat is ever turned on here, so if all eight are inactive this frame changes nothing.
		// Example: with blue and pink both active, the blue block disables pink, and pink's own
		// check then fails.
		if (orangecat.active) {

			bluecat.SetActive (false);
			redcat.SetActive (false);
			pinkcat.SetActive (false);
			purplecat.SetActive (false);
				
			
			greencat.SetActive (false);
			goldcat.SetActive (false);
			greycat.SetActive (false);
			
			
		}
		if (bluecat.active) {
			orangecat.SetActive (false);
			redcat.SetActive (false);
			pinkcat.SetActive (false);
			purplecat.SetActive (false);
			
			greencat.SetActive (false);
			goldcat.SetActive (false);
			greycat.SetActive (false);
		}
		if (redcat.active) {
			orangecat.SetActive (false);
			bluecat.SetActive (false);
			pinkcat.SetActive (false);
			purplecat.SetActive (false);
				
			greencat.SetActive (false);
			goldcat.SetActive (false);
			greycat.SetActive (false);
				
			
				
		}
		if (purplecat.active) {
			orangecat.SetActive (false);
			bluecat.SetActive (false);
			pinkcat.SetActive (false);
			redcat.SetActive (false);

			greencat.SetActive (false);
			goldcat.SetActive (false);
			greycat.SetActive (false);
		}
		if (greencat.active) {
			orangecat.SetActive (false);
			bluecat.SetActive (false);
			pinkcat.SetActive (false);
			redcat.SetActive (false);
			purplecat.SetActive (false);

			goldcat.SetActive (false);
			greycat.SetActive (false);
		}
		if (goldcat.active) {
			orangecat.SetActive (false);
			bluecat.SetActive (false);
			pinkcat.SetActive (false);
			redcat.SetActive (false);
			purplecat.SetActive (false);
			greencat.SetActive (false);
			greycat.SetActive (false);
		}
		if (greycat.active) {
			orangecat.SetActive (false);
			bluecat.SetActive (false);
			pinkcat.SetActive (false);
			redcat.SetActive (false);
			purplecat.SetActive (false);
			greencat.SetActive (false);
			goldcat.SetActive (false);
		}
		
		if (pinkcat.active) {
			orangecat.SetActive (false);
			bluecat.SetActive (false);
			greycat.SetActive (false);
			redcat.SetActive (false);
			purplecat.SetActive (false);
			greencat.SetActive (false);
			goldcat.SetActive (false);


			
		}

	}
}
