/*
 * Awards one point and plays this object's sound when something tagged Player enters the trigger,
 * once per visit; the player leaving re-arms it.
 */
using UnityEngine;

public class RingScript : MonoBehaviour {
	/// <summary>
	/// Blocks repeat awards from extra enter events until the player exits.
	/// </summary>
	private bool point_added;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D collider){
		if(collider.gameObject.tag == "Player"){
			Debug.Log("Enter");
			if(!point_added){
				collider.gameObject.GetComponent<PlayerControls>().AddScore(1);
				point_added = true;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	void OnTriggerExit2D(Collider2D collider){
		Debug.Log("exit");
		if(collider.gameObject.tag == "Player"){
			point_added = false;
		}
	}
}
