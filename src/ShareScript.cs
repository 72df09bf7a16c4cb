/*
 * Static helpers build share URLs for Facebook and Twitter web dialogs and open them with
 * Application.OpenURL. Each parameter value is URL-escaped and appended in a fixed order.
 */
using UnityEngine;


public class ShareScript : MonoBehaviour {

	private const string AppId = "YOUR_FACEBOOK_APP_ID";
	private const string ShareUrl = "http://www.facebook.com/dialog/feed";
	
	private const string twitterAddress = "http://twitter.com/intent/tweet";

	public static void ShareFacebook(string link, string pictureLink, string name, string caption, string description, string redirectUri){
		// Escaping each value keeps spaces, ampersands or equals signs in captions from splitting
		// the query string.
		Application.OpenURL(ShareUrl +
			"?app_id=" + WWW.EscapeURL(AppId) +
			"&link=" + WWW.EscapeURL(link) +
			"&picture=" + WWW.EscapeURL(pictureLink) +
			"&name=" + WWW.EscapeURL(name) +
			"&caption=" + WWW.EscapeURL(caption) +
			"&description=" + WWW.EscapeURL(description) +
			"&redirect_uri=" + WWW.EscapeURL(redirectUri));
	}

	public static void ShareFacebook(string link){
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=http://"+WWW.EscapeURL(link));
	}

	/// <summary>
	/// lang defaults to en when omitted; every value, related included, is escaped the same way.
	/// </summary>
	public static void ShareTwitter(string text, string url, string related, string lang = "en"){
			Application.OpenURL(twitterAddress +
	                    "?text=" 		+ WWW.EscapeURL(text) +
	                    "&url=" 	+ WWW.EscapeURL(url) +
	                    "&related="	+ WWW.EscapeURL(related) +
	                    "&lang="	+ WWW.EscapeURL(lang));	
		
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
