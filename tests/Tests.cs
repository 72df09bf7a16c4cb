/*
 * Builds scenes with Program.Track and stub GameObjects, drives them by sending FixedUpdate and
 * trigger messages, and asserts on segment positions, scores and printed URLs. Opened captures
 * whatever a share call writes to the console, where the stub's OpenURL sends URLs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Tests {
	static float X(SegmentScript s) => s.transform.position.x;

	[Theory, InlineData(3), InlineData(5)]
	public void TrackScrollsAndRecyclesPastTheLeftEdge(int count){
		GameObject track = new GameObject();
		SegmentScript[] segments = Program.Track(track, count);
		Assert.Equal(new float[]{ 0, 20, 40 }, segments.Take(3).Select(X));
		for(int frame = 1; frame <= 18; frame++){
			track.SendMessage("FixedUpdate");
			// Frame 18 is left out, where segment 0 is expected to be recycled; before that it
			// moves 1.2 left per step, e.g. -12 at frame 10.
			if(frame < 18) Assert.Equal(-1.2f * frame, X(segments[0]), 3);
		}
		// A recycled segment should sit 20 beyond segment 2, keeping the 20-unit spacing the track
		// starts with.
		float next = X(segments[2]) + 20;
		Assert.Contains(segments, s => Math.Abs(X(s) - next) < 0.001f);
		// Counts segments still at 100 * (i + 1), the x Track gave them: count - 3, so 0 for 3 and
		// 2 for 5.
		Assert.Equal(count - 3, Enumerable.Range(0, count).Count(i => X(segments[i]) == 100 * (i + 1)));
		segments[0].DeActivate();
		// Deactivating puts segment 0 back at 100, where Track created it.
		Assert.Equal(100, X(segments[0]));
	}

	[Fact]
	public void PauseStopsTheTrackAndResumeMovesIt(){
		GameObject track = new GameObject();
		SegmentScript[] segments = Program.Track(track, 3);
		SegmentGeneratorScript generator = track.GetComponent<SegmentGeneratorScript>();
		generator.pause();
		track.SendMessage("FixedUpdate");
		// A paused step leaves segment 0 at 0; one step after resume moves it to -1.2.
		Assert.Equal(0, X(segments[0]));
		generator.resume();
		track.SendMessage("FixedUpdate");
		Assert.Equal(-1.2f, X(segments[0]), 4);
	}

	[Fact]
	public void ResetPutsTheTrackBackAsStartLeftIt(){
		GameObject track = new GameObject();
		SegmentScript[] segments = Program.Track(track, 5);
		for(int frame = 0; frame < 40; frame++) track.SendMessage("FixedUpdate");
		track.GetComponent<SegmentGeneratorScript>().reset();
		// After 40 steps, reset restores the layout Track left, and the next step shows the track
		// moving again at 1.2 per step.
		Assert.Equal(new float[]{ 0, 20, 40, 400, 500 }, segments.Select(X));
		track.SendMessage("FixedUpdate");
		Assert.Equal(-1.2f, X(segments[0]), 4);
	}

	[Fact]
	public void RingGivesThePlayerOnePointAPass(){
		GameObject ring = new GameObject();
		AudioSource sound = ring.AddComponent<AudioSource>();
		ring.AddComponent<RingScript>();
		GameObject player = new GameObject { tag = "Player" }, other = new GameObject();
		PlayerControls controls = player.AddComponent<PlayerControls>(), otherControls = other.AddComponent<PlayerControls>();
		Collider2D collider = player.AddComponent<Collider2D>();
		ring.SendMessage("OnTriggerEnter2D", collider);
		// The first enter plays the sound; a second enter before an exit leaves the score at 1.
		Assert.True(sound.isPlaying);
		ring.SendMessage("OnTriggerEnter2D", collider);
		Assert.Equal(1, controls.score);
		ring.SendMessage("OnTriggerExit2D", collider);
		ring.SendMessage("OnTriggerEnter2D", collider);
		Assert.Equal(2, controls.score);
		// An untagged object with its own controls gains nothing.
		ring.SendMessage("OnTriggerEnter2D", other.AddComponent<Collider2D>());
		Assert.Equal(0, otherControls.score);
	}

	static string Opened(Action share){
		StringWriter opened = new StringWriter();
		Console.SetOut(opened);
		share();
		// Trim drops the newline WriteLine adds.
		return opened.ToString().Trim();
	}

	[Fact]
	public void ShareOpensTwitterAndFacebookWithEscapedText(){
		Assert.Equal("http://twitter.com/intent/tweet?text=2+%26+more&url=a.b%2Fr%3Fs%3D2&related=me&lang=en",
			Opened(() => ShareScript.ShareTwitter("2 & more", "a.b/r?s=2", "me")));
		Assert.Equal("https://www.facebook.com/sharer/sharer.php?u=http://a.b%2Fr%3Fs%3D2%26t",
			Opened(() => ShareScript.ShareFacebook("a.b/r?s=2&t")));
	}

	[Fact]
	public void FeedDialogEscapesEveryValueUnderItsKey(){
		// Each value is escaped under its own key, e.g. n m becomes n+m and r#s becomes r%23s.
		Assert.Equal("http://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link=a%3Fb&picture=p%2Fq&name=n+m&caption=c%26d&description=d%3De&redirect_uri=r%23s",
			Opened(() => ShareScript.ShareFacebook("a?b", "p/q", "n m", "c&d", "d=e", "r#s")));
	}
}
