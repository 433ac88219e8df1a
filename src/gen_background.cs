/*
 * Every frame sets the renderer's sprite to back and scales it to fill the main orthographic
 * camera's view.
 */
using UnityEngine;

public class gen_background : MonoBehaviour {

    public SpriteRenderer sprite;

    public Sprite back;

    
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        sprite.sprite = back;
        var cameraHeight = Camera.main.orthographicSize * 2;
        float cameraWidth = cameraHeight * Screen.width / Screen.height;
        Sprite current = sprite.sprite;
        // Size in world units is pixels divided by pixels per unit, so a 1024-pixel-wide texture
        // at 100 per unit is 10.24 units wide.
        float spriteWidth = current.textureRect.width / current.pixelsPerUnit;
        float spriteHeight = current.textureRect.height / current.pixelsPerUnit;

        sprite.transform.localScale = new Vector3(cameraWidth / spriteWidth, cameraHeight / spriteHeight);
    }
}
