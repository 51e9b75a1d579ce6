using UnityEngine;

    [System.Serializable]
	public class Animated2 : MonoBehaviour {
    	
		public  float uvAnimationTileX = 0.5f;
		public  float uvAnimationTileY = 0.5f;
		public  int framesPerSecond = 5;
		
		
		// Update is called once per frame
	    public void Update (){
		  // Calculate index
		    int index = ((int)(Time.time * framesPerSecond));
		 // repeat when exhausting all frames
		    index= (int)(index % (uvAnimationTileX * uvAnimationTileY));
		  // Size of every tile
		    Vector2 size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		 
		  // split into horizontal and vertical index
		    float uIndex = (index % uvAnimationTileX);
		    float vIndex =  (int)(index / uvAnimationTileX);
		 
		  // build offset
		  // v coordinate is the bottom of the image in opengl so we need to invert.
		    Vector2 offset = new Vector2 (uIndex * size.x, (1.0f - size.y) - vIndex * size.y) ;
		 
		    renderer.material.SetTextureOffset ("_MainTex", offset);
		    renderer.material.SetTextureScale ("_MainTex", size);
  			 
	    }
	    public void Main (){}
	    	
	}
