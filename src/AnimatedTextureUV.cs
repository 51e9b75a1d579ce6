using UnityEngine;

    [System.Serializable]
	public class AnimatedTextureUV : MonoBehaviour {
		
		public  int uvAnimationTileX = 4;
		public  int uvAnimationTileY = 1;
		public  int framesPerSecond = 5;
		
		
		// Update is called once per frame
	    public void Update (){
		  // Calculate index
		    int index = (int)(Time.time * framesPerSecond);
		 // repeat when exhausting all frames
		    index = (index % (uvAnimationTileX * uvAnimationTileY));
		  // Size of every tile
		    Vector2 size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		 
		  // split into horizontal and vertical index
		    int uIndex = index % uvAnimationTileX;
		    // Integer division picks the row; e.g. 4 columns, index 6 gives row 1, column 2.
		    int vIndex = index / uvAnimationTileX;
		 
		  // build offset
		  // v coordinate is the bottom of the image in opengl so we need to invert.
		    Vector2 offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y) ;
		 
		    renderer.material.SetTextureOffset ("_MainTex", offset);
		    renderer.material.SetTextureScale ("_MainTex", size);
  			 
	    }
	    public void Main (){}
	    	
	}
