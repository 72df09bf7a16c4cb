/*
 * A track segment that jumps to a given position when activated and back to where it began in the
 * scene when deactivated.
 */
using UnityEngine;

public class SegmentScript : MonoBehaviour {

	public int type;
	private bool is_active;
	public float unit_lenght = 1f;
	private Vector3 inactive_pos = Vector3.zero;
	public static int nTemplates = 3;
	// Use this for initialization
	void Awake () {
		// Recorded in Awake, before any Activate call, so DeActivate always returns the segment
		// here.
		inactive_pos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {

	}

	bool getActive(){
		return is_active;
	}

	public void Activate(Vector3 pos){
		is_active = true;
		transform.position = pos;
	}

	public void DeActivate(){
		is_active = false;
		transform.position = inactive_pos;
	}

	public void translate(Vector3 offset){
		transform.Translate(offset);
	}

}
