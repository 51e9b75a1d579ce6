/*
 * Sets the material's texture tiling from the object's world scale at start, so an object scaled 3
 * wide tiles about 2 times (3 × 0.667).
 */
using UnityEngine;

[System.Serializable]
public class TilingTexts : MonoBehaviour {
    public float ScaleToTiles=.667f;

	// Use this for initialization
	public void Start () {
        float newScaleX=transform.lossyScale.x*ScaleToTiles;
        Vector2 textureScaleX=renderer.material.mainTextureScale;
        textureScaleX.x=newScaleX;
        renderer.material.mainTextureScale=textureScaleX;
        float newScaleY=transform.lossyScale.y*ScaleToTiles;
        // Reads the scale back so that the X value set above is kept when Y is written.
        Vector2 textureScaleY=renderer.material.mainTextureScale;
        textureScaleY.y=newScaleY;
        renderer.material.mainTextureScale=textureScaleY;
    }

}
