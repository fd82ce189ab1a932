/*
 * Shows BestScore at a fixed spot while PauseMenu is active and hides it otherwise. When gameover
 * is also active, the last check moves it to a second position.
 */
using UnityEngine;

[System.Serializable]
public class WhenPauseBest : MonoBehaviour
{
	public GameObject PauseMenu;
    public GameObject gameover;
	public GameObject BestScore;

	public virtual void Update()
	{
	if (PauseMenu.active)
			{
			BestScore.SetActive(true);
		    BestScore.transform.position = new Vector3(-0.01f, 4.39f, -10.02394f);
			}
		if (PauseMenu.active != true)
			{
			BestScore.SetActive(false);
			}
			if (gameover.active)
			{
			BestScore.transform.position = new Vector3(6.57f, 4.39f, -10.02394f);
			}
	}
}
