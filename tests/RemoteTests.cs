/*
 * Tests the remote settings readers by writing plist XML or image bytes to temporary files and
 * passing their file URLs as server URLs, so each fetch reads a local file. Settle steps frames
 * until the fetch coroutines have ended, and the values are then read back from PlayerPrefs and
 * the tile's Image.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Remote settings fetched from plists on this machine through file URLs.
public class RemoteTests : Scene {

	// A 3 by 2 pixel PNG.
	const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAIAAAASFvFNAAAAEElEQVR42mP4z8AAQQxwFgBB0gX7b/EWxwAAAABJRU5ErkJggg==";

	/// <summary>
	/// Writes the bytes to a new temporary file and returns its absolute file URI.
	/// </summary>
	static string FileUrl (byte[] content) {
		string path = Path.GetTempFileName ();
		File.WriteAllBytes (path, content);
		return new Uri (path).AbsoluteUri;
	}

	/// <summary>
	/// Wraps the given key and value entries in one plist dict.
	/// </summary>
	static string Plist (string entries) {
		return FileUrl (System.Text.Encoding.UTF8.GetBytes ("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<plist version=\"1.0\">\n<dict>\n" + entries + "\n</dict>\n</plist>\n"));
	}

	/// <summary>
	/// Each call adds a new Rating object and waits for its fetch.
	/// </summary>
	static void Rate (string url) {
		Add<Rating> ("Rating").serverUrl = url;
		Settle ();
	}

	[Fact]
	public void TileSavesLinksShowsTheImageAndOpensTheGame () {
		string image = FileUrl (Convert.FromBase64String (Png));
		string entries = "";
		// Three Game and Image URL pairs, all pointing at the same image file.
		for (int i = 1; i <= 3; i++)
			entries += "<key>Game" + i + "Url</key>\n<string>https://games.test/" + i + "</string>\n<key>Image" + i + "Url</key>\n<string>" + image + "</string>\n";
		GenericMoreGames tile = Add<GenericMoreGames> ("Tile");
		Image render = tile.gameObject.AddComponent<Image> ();
		tile.mainServerUrl = Plist (entries);
		Settle ();
		for (int i = 1; i <= 3; i++) {
			Assert.Equal ("https://games.test/" + i, PlayerPrefs.GetString ("Game" + i + "Url"));
			Assert.Equal (image, PlayerPrefs.GetString ("Image" + i + "Url"));
		}
		// The first enable had no saved image URL: that download failed and set no sprite.
		Assert.Null (render.overrideSprite);

		// Disabling and re-enabling starts a new fetch, which now reads the saved image URL.
		tile.gameObject.SetActive (false);
		tile.gameObject.SetActive (true);
		Settle ();
		// A width of 3 and height of 2 match the PNG, so the sprite covers the whole texture.
		Assert.Equal (3, render.overrideSprite.rect.width);
		Assert.Equal (2, render.overrideSprite.rect.height);

		// Tile numbers 0 to 2 open Game1 to Game3, and number 3 opens nothing, so openedURL stays
		// null.
		for (int n = 0; n < 4; n++) {
			Application.openedURL = null;
			tile.myNumber = n;
			tile.ImageClicked ();
			Assert.Equal (n < 3 ? "https://games.test/" + (n + 1) : null, Application.openedURL);
		}
	}

	[Fact]
	public void RatingSavesCanRate () {
		Rate (Plist ("<key>CanRate</key>\n<string>YES</string>"));
		Assert.Equal ("YES", PlayerPrefs.GetString ("CanRate"));
	}

	[Fact]
	public void FailedFetchOrMissingKeyKeepsCanRate () {
		PlayerPrefs.SetString ("CanRate", "YES");
		// An empty URL, a file that does not exist and a plist without CanRate each leave the
		// saved YES in place.
		Rate ("");
		Rate (new Uri (Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".plist")).AbsoluteUri);
		Rate (Plist ("<key>Other</key>\n<string>NO</string>"));
		Assert.Equal ("YES", PlayerPrefs.GetString ("CanRate"));
	}

	[Fact]
	public void IntegerValuesPairWithTheirKeys () {
		// Integer entries before and after CanRate must not shift the key and value pairing, so
		// CanRate reads NO.
		Rate (Plist ("<key>Build</key>\n<integer>7</integer>\n<key>CanRate</key>\n<string>NO</string>\n<key>Version</key>\n<integer>3</integer>"));
		Assert.Equal ("NO", PlayerPrefs.GetString ("CanRate"));
	}

	/// <summary>
	/// Sets the two prefs, starts a new CheckRating with its panel hidden, and reports whether one
	/// frame opened the panel.
	/// </summary>
	static bool PromptOpens (string canRate, int alreadyRated) {
		PlayerPrefs.SetString ("CanRate", canRate);
		PlayerPrefs.SetInt ("AlreadyRated", alreadyRated);
		CheckRating check = Add<CheckRating> ("Check");
		check.incentiveRating = new GameObject ("Panel");
		check.incentiveRating.SetActive (false);
		Engine.Step (0.25f);
		return check.incentiveRating.activeSelf;
	}

	[Fact]
	public void PromptOpensUntilRatedAndClickedRewards () {
		// The prompt opens only for YES when the game is not yet rated.
		Assert.True (PromptOpens ("YES", 0));
		Assert.False (PromptOpens ("NO", 0));
		Assert.False (PromptOpens ("YES", 1));

		PlayerPrefs.SetInt ("AlreadyRated", 0);
		PlayerPrefs.SetInt ("coincollected", 500);
		IncentiveRate rate = Add<IncentiveRate> ("Panel");
		// Clicking rates the game, marks it rated, adds 1000 coins to the 500 already saved, and
		// hides the panel.
		rate.Clicked ();
		Assert.Equal ("market://details?id=com.example.policecar.transforbike", Application.openedURL);
		Assert.Equal (1, PlayerPrefs.GetInt ("AlreadyRated"));
		Assert.Equal (1500, PlayerPrefs.GetInt ("coincollected"));
		Assert.False (rate.gameObject.activeSelf);
	}
}
