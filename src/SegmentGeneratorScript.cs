/*
 * Scrolls a pool of child segments left as an endless track. Start makes the first three children
 * active, laid end to end at multiples of segment_lenght, and parks the rest. Each physics step
 * moves the active ones left; when the leading one leaves the view it is recycled behind the last.
 * pause and resume gate movement.
 */
using UnityEngine;
using System.Collections.Generic;

public class SegmentGeneratorScript : MonoBehaviour {
	private bool paused;
	private List<SegmentScript> active_seg = new List<SegmentScript>();
	private List<SegmentScript> inactive_seg = new List<SegmentScript>();
	
	public int segment_lenght = 20;

	public float speed = 60f;

	// Use this for initialization
	void Start () {
		int count = 0;
	
		foreach(SegmentScript seg in gameObject.GetComponentsInChildren<SegmentScript>()){
			if(count < 3){
				active_seg.Add(seg);
				seg.Activate(new Vector3(segment_lenght * count, 0, 0));
				count++;
			}
			else inactive_seg.Add(seg);
		}
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if (paused) return;
		foreach(SegmentScript seg in active_seg){		
			seg.translate(new Vector3(-speed * Time.fixedDeltaTime, 0, 0));

		}

		// With segment_lenght 20 the lead segment is recycled once x drops below -21.
		if(active_seg[0].transform.position.x < -(segment_lenght+1)){
			SegmentScript first = active_seg[0];
			active_seg.RemoveAt(0);
			first.DeActivate();
			inactive_seg.Add(first);
			// Random.Range with int arguments excludes the upper bound, so this picks any inactive
			// segment, the one just parked included.
			int random_index = Random.Range(0,inactive_seg.Count);
			SegmentScript last = inactive_seg[random_index];
			inactive_seg.RemoveAt(random_index);
			// Placed one length past the current last segment, so last at x 39 gives 59.
			Vector3 pos = new Vector3 (active_seg[active_seg.Count-1].transform.position.x + segment_lenght, 0, 0);
			active_seg.Add(last);
			last.Activate(pos);
		}
	}

	public void pause(){
		paused = true;
	}

	public void resume(){
		paused = false;
	}

	public void reset(){
		foreach(SegmentScript seg in active_seg) seg.DeActivate();
		active_seg.Clear();
		inactive_seg.Clear();
		// Start re-collects all children, so the old active and inactive split is fully rebuilt.
		Start();
	}
}
