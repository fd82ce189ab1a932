using UnityEngine;

[System.Serializable]
public class SoundPauseEngine : MonoBehaviour {
	public GameObject SoundIconMute;
	public GameObject SoundPlayIcon;
	
	/// <summary>
	/// MuteSoundON shows the mute icon and hides the play icon; PlaySoundON does the reverse.
	/// </summary>
	public virtual void OnMouseUp () {


		if(tag =="MuteSoundON")
			{
				
				SoundIconMute.SetActive(true);
				
				SoundPlayIcon.SetActive(false);
	        
			};
			
			
			
			if(tag =="PlaySoundON")
			{
				
				SoundIconMute.SetActive(false);
				
				SoundPlayIcon.SetActive(true);
	        
			};
			
			
			
			
	}
}
