using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class ScorePoint : MonoBehaviour {

    public AudioClip CoinSound;		
    //if player hit by fish, invoke audio clip as a OnTriggerEnter2D method unit collider disappear.
    IEnumerator OnTriggerEnter2D(Collider2D collider)
    {
         	// PlayClipAtPoint plays on its own temporary source, so the sound outlives the Destroy
         	// that follows.
         	if (collider.tag == "PlayerShark")
       		{	AudioSource.PlayClipAtPoint(CoinSound, transform.position, 0.3f);  
                Destroy(gameObject);	
            } 
		return null;
    }
}
