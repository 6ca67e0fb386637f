/*
 * Fetches a plist from serverUrl at start and stores its CanRate value in PlayerPrefs. That stored
 * string is the one CheckRating compares with "YES" before showing the rating prompt.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Rating : MonoBehaviour {

	private WWW www ;
	public string serverUrl;
	private Dictionary<string, string> ratingDictionary = new Dictionary<string, string>();
	void Start () {
		StartCoroutine (startRating (serverUrl));
	}

	IEnumerator startRating(string url)
	{
		www = new WWW (url);
		yield return www;
		// On a network error nothing is written, so any previously stored CanRate stays. A
		// response without a CanRate key throws when indexed.
		if (string.IsNullOrEmpty (www.error)) {

			ratingDictionary = manipulateXMLString (www.text);
			PlayerPrefs.SetString ("CanRate", ratingDictionary ["CanRate"]);
		}
	}

	/// <summary>
	/// Parses the same way as the GenericMoreGames parser. Keys come from pieces holding
	/// &lt;/key&gt;, values from pieces holding &lt;/string&gt; or &lt;/integer&gt;, and the two
	/// are matched by position, so "&lt;key&gt;CanRate&lt;/key&gt;&lt;string&gt;YES&lt;/string&gt;"
	/// yields CanRate -&gt; YES.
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
				// Integer values are kept as text, and a piece that also carries </dict> is cut at
				// its first closing tag.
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
		for (int i = 0; i < allKeys.Count; i++) {
			appDictionary.Add (allKeys [i], allValues[i]);
		}

		return appDictionary;
	}


}
