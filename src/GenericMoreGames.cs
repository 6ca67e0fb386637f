/*
 * Fills one promo image slot, picked by myNumber (0, 1 or 2), and opens the matching game link
 * when clicked. On enable it starts two things at once: fetching a plist from mainServerUrl and
 * saving its game and image URLs to PlayerPrefs, and downloading this slot's image from the URL
 * already saved there. A freshly fetched image URL is therefore only used on a later enable.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class GenericMoreGames : MonoBehaviour {

	private Image render;
	public int myNumber;
	private WWW www;

	public string mainServerUrl = "https://config.example/App1.plist";
	private Dictionary<string, string> gamesDictionary = new Dictionary<string, string>();

	void Awake()
	{
	}

	void OnEnable()
	{
		
		StartCoroutine (GetUrl (mainServerUrl));
		if (myNumber == 0) 
		{
			StartCoroutine (downloadImg (PlayerPrefs.GetString ("Image1Url")));
		} 
		else if (myNumber == 1) 
		{
			StartCoroutine (downloadImg (PlayerPrefs.GetString ("Image2Url")));

		} 
		else if (myNumber == 2) 
		{
			StartCoroutine (downloadImg (PlayerPrefs.GetString ("Image3Url")));
		}
		// This is set after the coroutines start. That works because downloadImg only reads render
		// after its download has yielded.
		render = GetComponent<Image>();
	}



	// Update is called once per frame
	void Update () {

	}

	IEnumerator GetUrl(string url)
	{
		www = new WWW (url);
		yield return www;
		if (string.IsNullOrEmpty (www.error)) {

			gamesDictionary = manipulateXMLString (www.text);
			// All six keys must be in the parsed plist. If one is missing, the indexer throws and
			// the keys after it are not saved.
			PlayerPrefs.SetString ("Game1Url", gamesDictionary ["Game1Url"]);
			PlayerPrefs.SetString ("Game2Url", gamesDictionary ["Game2Url"]);
			PlayerPrefs.SetString ("Game3Url", gamesDictionary ["Game3Url"]);
			PlayerPrefs.SetString ("Image1Url", gamesDictionary ["Image1Url"]);
			PlayerPrefs.SetString ("Image2Url", gamesDictionary ["Image2Url"]);
			PlayerPrefs.SetString ("Image3Url", gamesDictionary ["Image3Url"]);
		}
	}

	/// <summary>
	/// Splits the text on the &lt;key&gt;, &lt;string&gt; and &lt;integer&gt; opening tags. Pieces
	/// holding &lt;/key&gt; become keys, and pieces holding &lt;/string&gt; or &lt;/integer&gt;
	/// become values. For example, "&lt;key&gt;A&lt;/key&gt;&lt;string&gt;x&lt;/string&gt;" splits
	/// into "", "A&lt;/key&gt;" and "x&lt;/string&gt;", which gives A -&gt; x.
	/// </summary>
	private Dictionary<string, string> manipulateXMLString(string xmlString)
	{
		List<string> allKeys = new List<string> ();
		List<string> allValues = new List<string> ();
		Dictionary<string, string> appDictionary = new Dictionary<string, string> ();

		string item = string.Empty;
		string itemValue = string.Empty;

		string[] splitContent = xmlString.Split (new string[]{"<key>","<string>","<integer>"},System.StringSplitOptions.None);


		foreach (string str in splitContent) {
			if (str.Contains ("</key>")) {
				item = str.Replace ("</key>", string.Empty);
				item = item.Trim ();

				allKeys.Add (item);
			}
			if (str.Contains ("</string>")) {
				// A value piece that also holds </dict> is cut at its first closing tag. If that
				// tag starts the piece (end is 0), no value is added.
				if (str.Contains ("</dict>")) {
					int end = str.IndexOf ("</");
					string subItem = str;
					if (end > 0) {
						subItem = subItem.Substring (0, end);
						subItem = subItem.Trim ();
						allValues.Add (subItem);
					}
				} else {
					itemValue = str.Replace ("</string>", string.Empty);
					itemValue = itemValue.Trim ();
					allValues.Add (itemValue);
				}
			} else if (str.Contains ("</integer>")) {
				if (str.Contains ("</dict>")) {
					int end = str.IndexOf ("</");
					string subItem = str;
					if (end > 0) {
						subItem = subItem.Substring (0, end);
						subItem = subItem.Trim ();
						allValues.Add (subItem);
					}
				} else {
					itemValue = str.Replace ("</integer>", string.Empty);
					itemValue = itemValue.Trim ();
					allValues.Add (itemValue);
				}
			}
		}
		// Keys and values are matched by index. Fewer values than keys makes this throw, and so
		// does a repeated key.
		for (int i = 0; i < allKeys.Count; i++) {
			appDictionary.Add (allKeys [i], allValues[i]);
		}

		return appDictionary;
	}

	/// <summary>
	/// A myNumber outside 0 to 2 opens nothing.
	/// </summary>
	public void ImageClicked()
	{
		if (myNumber == 0) 
		{
			Application.OpenURL(PlayerPrefs.GetString ("Game1Url"));
		} 
		else if (myNumber == 1) 
		{
			Application.OpenURL(PlayerPrefs.GetString ("Game2Url"));

		} 
		else if (myNumber == 2) 
		{
			Application.OpenURL(PlayerPrefs.GetString ("Game3Url"));
		}
	}

	/// <summary>
	/// LoadImageIntoTexture resizes the 1x1 texture to the image size, and the whole texture
	/// becomes a centre-pivoted sprite. On a download error the slot keeps its current sprite.
	/// </summary>
	IEnumerator downloadImg(string url )
	{
		Texture2D texture = new Texture2D (1,1);
		WWW www = new WWW (url);

		yield return www;
		if (!string.IsNullOrEmpty (www.error))
			yield break;
		www.LoadImageIntoTexture (texture);

		Sprite image = Sprite.Create (texture,new Rect (0.0f,0.0f,texture.width,texture.height),new Vector2 (0.5f,0.5f));
		render.overrideSprite = image;
	}




}
