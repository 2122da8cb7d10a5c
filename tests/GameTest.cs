using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets its own PlayerPrefs file and fresh static state, and loads its scene through
/// the example's loader.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string prefsFile = Path.GetTempFileName();
	protected SceneLoader scene;

	protected GameTest()
	{
		File.Delete(prefsFile);
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
		Debug.output = null;
		Variables.startGame = Variables.pauseOn = Variables.isZooming = Variables.isMovingZoomedImage = false;
		GeneralSettings.keysToRepeat = new List<string>();
		GeneralSettings.keysToNotRepeat = new List<string>();
		GeneralSettings.keysToRepeatWorldTwo = new List<string>();
		GeneralSettings.keysToNotRepeatWorldTwo = new List<string>();
		GeneralSettings.pointsSum = GeneralSettings.world2PointsSum = 0;
		LanguageManager.choosenLanguage = "_eng";
		Host.Reset();
		GeneralSettings.Load();
	}

	public void Dispose()
	{
		File.Delete(prefsFile);
	}

	protected void Load(string sceneFile)
	{
		scene = SceneLoader.Load(Path.Combine(AppContext.BaseDirectory, "scenes", sceneFile));
	}

	/// <summary>Loads a scene file with one of its lines replaced, e.g. another level.</summary>
	protected void Load(string sceneFile, string line, string replacement)
	{
		string changed = Path.GetTempFileName();
		File.WriteAllText(changed, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "scenes", sceneFile)).Replace(line + "\n", replacement + "\n"));
		scene = SceneLoader.Load(changed);
		File.Delete(changed);
	}

	protected static GameObject Find(string name) { return SceneLoader.Find(name); }

	protected static void Tap(float x, float y)
	{
		Host.Tap(x, y);
		Host.Run(0.1f);
	}

	/// <summary>Taps the hidden object whose list word is shown.</summary>
	protected static void TapWord(string word)
	{
		GameObject item = Host.Objects.First(o => o.activeInHierarchy && o.GetComponent<HiddenObject>() != null && o.GetComponent<HiddenObject>().translatedWord == word);
		Tap(item.transform.position.x, item.transform.position.y);
	}

	protected string[] ListedWords()
	{
		return new[] { "item1text", "item2text", "item3text", "item4text" }.Select(n => Find(n).GetComponent<UnityEngine.UI.Text>().text).Where(t => t != "").ToArray();
	}

	/// <summary>
	/// An HTTP server on a loopback port: respond maps a request path to the body, or to null for a
	/// 404. Requests counts what it was asked.
	/// </summary>
	protected sealed class LocalServer : IDisposable
	{
		readonly System.Net.HttpListener listener = new System.Net.HttpListener();
		public readonly int port = 20000 + new System.Random().Next(20000);
		public int requests;

		public LocalServer(Func<string, string> respond)
		{
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			new System.Threading.Thread(() =>
			{
				while (listener.IsListening)
				{
					try
					{
						System.Net.HttpListenerContext context = listener.GetContext();
						System.Threading.Interlocked.Increment(ref requests);
						string body = respond(context.Request.Url.AbsolutePath);
						context.Response.StatusCode = body == null ? 404 : 200;
						byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body ?? "");
						context.Response.OutputStream.Write(bytes, 0, bytes.Length);
						context.Response.Close();
					}
					catch (System.Net.HttpListenerException) { }
					catch (ObjectDisposedException) { }
				}
			}) { IsBackground = true }.Start();
		}

		public void Dispose() { listener.Close(); }
	}

	/// <summary>Progress as a restart reads it from the saved file.</summary>
	protected static void Restart()
	{
		Host.Reset();
		GeneralSettings.Load();
	}
}
