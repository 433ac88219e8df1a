/*
 * Picks a random airport sprite when the scene starts and scales the renderer so the sprite fills
 * the main orthographic camera's view.
 */
using UnityEngine;



public class change_background : MonoBehaviour
{
	public SpriteRenderer sprite;
    public Sprite[] airport = new Sprite[4];
	private int i;
    public int max_airports = 4;
	
	void Start()
	{
        // The int overload excludes the upper bound, so max_airports must not exceed the airport
        // array's length.
        i = Random.Range(0, max_airports);

        Debug.Log(i);

        sprite.sprite = airport[i];
		var cameraHeight = Camera.main.orthographicSize * 2;
		float cameraWidth = cameraHeight * Screen.width / Screen.height;
		Sprite current = sprite.sprite;
		float spriteWidth = current.textureRect.width / current.pixelsPerUnit;
		float spriteHeight = current.textureRect.height / current.pixelsPerUnit;

		sprite.transform.localScale = new Vector3(cameraWidth / spriteWidth, cameraHeight / spriteHeight);
	}
}
