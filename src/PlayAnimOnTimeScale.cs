/*
 * Cycles a SpriteRenderer through newSprites, advancing one frame once more than animationSpeed
 * seconds pass since the last advance. A stored "PauseSprite" of 1 sets a 1000-second interval,
 * holding the current frame; 0 restores Speed.
 */
using UnityEngine;

[System.Serializable]
    public class PlayAnimOnTimeScale : MonoBehaviour
    {
        public Sprite[] newSprites;
        public int index;
        
        public float animationSpeed;
		public float Speed;

        public float lastTime;

public PlayAnimOnTimeScale()
{
animationSpeed = 0.05f;
            
}

        public virtual void Start()
        {
			
        }

        public virtual void Update()
        {
        if (PlayerPrefs.GetInt("PauseSprite") == 1)
			{
			animationSpeed = 1000;
			}
		if (PlayerPrefs.GetInt("PauseSprite") == 0)
			{
			animationSpeed = Speed;
			}
        changeSprite();
        }

        public virtual void changeSprite()
        {
		// The frame is assigned before the time check, so a new index first shows on the next
		// Update.
		GetComponent<SpriteRenderer>().sprite = newSprites[index];

            if (Time.time <= lastTime + animationSpeed)
                return;
            index++;

            index %= newSprites.Length;// one index increment for each new time
            lastTime = Time.time;
        }

}
