/*
 * Plays HappyMusic once on Awake and enables MusicInGamePlay once taptostart is inactive. Its
 * public methods play LoseMusic, stop this AudioSource, or play RobotExplode after half a second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SoundsEngine : MonoBehaviour
{
	public AudioClip LoseMusic;
	public AudioClip HappyMusic;
	public AudioClip RobotExplode;
	public GameObject MusicInGamePlay;
	public GameObject taptostart;
	
	public virtual void Update()
	{
		if (taptostart.active ==  false)
			{
			MusicInGamePlay.SetActive(true);
			}
	}
	
	public virtual void StartEffects()
	{
		audio.PlayOneShot(LoseMusic);
	}
	
	public virtual void Awake()
	{
		audio.PlayOneShot(HappyMusic);
	}
	
	public virtual void stophappymusic()
	{
		audio.Stop();
	}
	
	public virtual IEnumerator robotexplode()
	{
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(RobotExplode);
	}
	
	public virtual void stophappymusic2()
	{
		audio.Stop();
	}
}
