// Stand-in for the Unity engine (not Unity's code): saved preferences, web requests and the
// game's bundled resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// Key-value store kept in the file that the PLAYERPREFS_FILE environment variable names
	/// (default: playerprefs.txt in the working folder); Save writes it.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		internal static void Load()
		{
			values = new Dictionary<string, string>();
			if (!File.Exists(Path)) return;
			foreach (string line in File.ReadAllLines(Path))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0) values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
			}
		}

		static Dictionary<string, string> Values
		{
			get { if (values == null) Load(); return values; }
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string v;
			return Values.TryGetValue(key, out v) && int.TryParse(v, out int i) ? i : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string v;
			return Values.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
		public static void SetString(string key, string value) { Values[key] = value; }

		public static void Save()
		{
			File.WriteAllLines(Path, Values.Select(kv => Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value)));
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public readonly byte[] bytes;
		public Texture2D(byte[] bytes) { this.bytes = bytes; }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>Reads the game's own Resources/&lt;path&gt;.* (copied beside the build) as a TextAsset.</summary>
		public static Object Load(string path)
		{
			string dir = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", System.IO.Path.GetDirectoryName(path));
			if (!Directory.Exists(dir)) return null;
			string file = Directory.GetFiles(dir, System.IO.Path.GetFileName(path) + ".*").FirstOrDefault();
			return file == null ? null : new TextAsset { name = System.IO.Path.GetFileName(path), text = File.ReadAllText(file) };
		}
	}

	/// <summary>
	/// An HTTP GET. There is no network here: the WWW_HOSTS environment variable
	/// ("host=port,host=port") points a host name at a port on this machine (plain HTTP), as a hosts
	/// file would; a request to any other host but this machine fails, and error says why.
	/// The frame loop treats a request as one step: reading isDone waits for it to end.
	/// </summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<byte[]> request;

		public WWW(string url)
		{
			try { request = client.GetByteArrayAsync(Redirect(url)); }
			catch (Exception e) { request = Task.FromException<byte[]>(e); }
		}

		internal static string Redirect(string url)
		{
			UriBuilder uri = new UriBuilder(url);
			foreach (string entry in (Environment.GetEnvironmentVariable("WWW_HOSTS") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] pair = entry.Split('=');
				if (pair.Length == 2 && pair[0].Trim() == uri.Host)
				{
					uri.Scheme = "http";
					uri.Host = "127.0.0.1";
					uri.Port = int.Parse(pair[1]);
					return uri.Uri.ToString();
				}
			}
			if (uri.Host != "127.0.0.1" && uri.Host != "localhost")
				throw new HttpRequestException("no network: " + uri.Host + " is not pointed at this machine by WWW_HOSTS");
			return uri.Uri.ToString();
		}

		public bool isDone
		{
			get { try { request.Wait(); } catch (AggregateException) { } return true; }
		}

		public string error
		{
			get { return isDone && request.IsFaulted ? request.Exception.InnerException.Message : null; }
		}

		public byte[] bytes { get { return isDone && !request.IsFaulted ? request.Result : new byte[0]; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
		public Texture2D texture { get { return new Texture2D(bytes); } }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text = ""; }
	public class Image : Behaviour
	{
		float fill = 1f;
		/// <summary>Kept between 0 and 1, as Unity's is.</summary>
		public float fillAmount { get { return fill; } set { fill = System.Math.Clamp(value, 0f, 1f); } }
	}
	public class Button : Behaviour { public bool interactable = true; }
	public class RawImage : Behaviour { public Texture texture; }
}

namespace UnityEngine.SceneManagement { internal static class Namespace { } }
namespace UnityEngine.SocialPlatforms { internal static class Namespace { } }
namespace UnityEngine.Events { internal static class Namespace { } }
