// Stand-in for the game engine's web request, texture and sprite: fetches http(s) and file URLs
// for real and decodes PNG or JPEG with StbImageSharp; nothing is drawn.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using StbImageSharp;

namespace UnityEngine {

	public class WWW {
		static HttpClient client = new HttpClient ();
		Task<byte[]> task;

		// An empty or unreachable URL ends with an error; it does not throw.
		public WWW (string url) {
			task = Task.Run (() => {
				Uri uri = new Uri (url);
				return uri.IsFile ? File.ReadAllBytes (uri.LocalPath) : client.GetByteArrayAsync (uri).Result;
			});
		}

		public bool isDone { get { return task.IsCompleted; } }
		public string error { get { return task.IsFaulted ? task.Exception.GetBaseException ().Message : ""; } }
		public byte[] bytes { get { return task.IsFaulted ? new byte[0] : task.Result; } }
		public string text { get { return Encoding.UTF8.GetString (bytes); } }

		// Gives the texture the image's size; leaves it as it was on an error.
		public void LoadImageIntoTexture (Texture2D tex) {
			try {
				ImageResult image = ImageResult.FromMemory (bytes, ColorComponents.RedGreenBlueAlpha);
				tex.width = image.Width;
				tex.height = image.Height;
			} catch (Exception e) {
				Debug.Log ("LoadImageIntoTexture: " + e.Message);
			}
		}
	}

	public class Texture2D : Object {
		public int width, height;

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object {
		public Texture2D texture;
		public Rect rect;

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { texture = texture, rect = rect };
		}
	}
}
