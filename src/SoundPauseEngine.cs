using UnityEngine;

[System.Serializable]
public class SoundPauseEngine : MonoBehaviour {
	public GameObject SoundIconMute;
	public GameObject SoundPlayIcon;
	
	/// <summary>
	/// Both tags give the same result: the mute icon is shown and the play icon is hidden.
	/// </summary>
	public virtual void OnMouseUp () {


		if(tag =="MuteSoundON")
			{
				
				SoundIconMute.SetActive(true);
				
				SoundPlayIcon.SetActive(false);
	        
			};
			
			
			
			if(tag =="PlaySoundON")
			{
				
				SoundIconMute.SetActive(true);
				
				SoundPlayIcon.SetActive(false);
	        
			};
			
			
			
			
	}
}
