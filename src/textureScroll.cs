/*
 * Scrolls the material's texture horizontally by speed per second once TapToStart is inactive,
 * until gameOver stops it. SpeedUp raises speed to 0.3.
 */
using UnityEngine;

[System.Serializable]
public class textureScroll : MonoBehaviour
{
	public float speed = 0.1f;
	public bool moveTexture = true;
	public float offset;
	public GameObject TapToStart;

	public virtual void Update()
	{
	if (TapToStart.active != true && moveTexture == true)
		{
		offset += speed * Time.deltaTime;
        // Subtracting 1 keeps the offset from growing past 1, so for example 1.02 becomes 0.02.
        if (offset > 1)
            offset--;
                Vector2 textureOffset = renderer.material.mainTextureOffset;
                textureOffset.x = offset;
                renderer.material.mainTextureOffset = textureOffset;
		}
	}
	
	public virtual void gameOver()
	{
		moveTexture = false;
	}
	
	public virtual void SpeedUp()
	{
		speed = 0.3f;
	}
}
