// The host's part.
using System;
using System.Linq;
using UnityEngine;

public class Program {
	/// <summary>
	/// Builds a track with the generator on the track object and count child segments, each created
	/// at x = 100 * (i + 1), y = -50 (count 5 gives 100 to 500), so untouched segments can be told
	/// apart by their creation x.
	/// </summary>
	public static SegmentScript[] Track(GameObject track, int count){
		track.AddComponent<SegmentGeneratorScript>();
		SegmentScript[] segments = new SegmentScript[count];
		for(int i = 0; i < count; i++){
			GameObject segment = new GameObject();
			segment.transform.position = new Vector3(100 * (i + 1), -50, 0);
			segment.transform.SetParent(track.transform);
			segments[i] = segment.AddComponent<SegmentScript>();
			// The stub host runs no lifecycle methods, so every segment gets Awake before the
			// track's Start, and each segment's Start comes after it, in the order Unity keeps.
			segment.SendMessage("Awake");
		}
		track.SendMessage("Start");
		Array.ForEach(segments, s => s.gameObject.SendMessage("Start"));
		return segments;
	}

	static void Main(){
		GameObject track = new GameObject();
		SegmentScript[] segments = Track(track, 5);
		SegmentGeneratorScript generator = track.GetComponent<SegmentGeneratorScript>();
		// Prints each segment's x with at most one decimal, such as -1.2 or 40.
		Action<string> log = what => Console.WriteLine(what + ": x " + string.Join(", ", segments.Select(s => s.transform.position.x.ToString("0.#"))));
		log("start");
		for(int frame = 1; frame <= 60; frame++){
			track.SendMessage("FixedUpdate");
			if(frame % 20 == 0) log("frame " + frame);
		}
		generator.pause();
		track.SendMessage("FixedUpdate");
		log("paused");
		generator.resume();
		track.SendMessage("FixedUpdate");
		log("resumed");
		generator.pause();
		generator.reset();
		generator.resume();
		log("reset");

		// By the ring test, only a collider on an object tagged Player scores.
		GameObject player = new GameObject { tag = "Player" };
		PlayerControls controls = player.AddComponent<PlayerControls>();
		Collider2D collider = player.AddComponent<Collider2D>();
		GameObject ring = new GameObject();
		ring.AddComponent<AudioSource>();
		ring.AddComponent<RingScript>();
		// Each pass is an enter then an exit; by the tests a repeated enter without an exit adds
		// nothing, so two passes give a score of 2.
		for(int pass = 0; pass < 2; pass++){
			ring.SendMessage("OnTriggerEnter2D", collider);
			ring.SendMessage("OnTriggerExit2D", collider);
		}
		Console.WriteLine("score: " + controls.score);
		ShareScript.ShareTwitter("I scored " + controls.score + " points!", "example.com/runner", "runner");
		ShareScript.ShareFacebook("example.com/runner?score=" + controls.score);
		ShareScript.ShareFacebook("http://example.com", "http://example.com/ring.png", "Runner", "Score: " + controls.score, "Rings & runs", "http://example.com");
	}
}
