using UnityEngine;
using System;
using System.Collections;
using System.IO;

/// <summary>
/// On the object tagged "AssetsController": keeps the downloadable files of the next levels saved
/// on this device. The content server's base address comes from the ASSETS_BASE_URL setting
/// (environment variable), the local folder from ASSETS_DIR (default "DownloadedAssets").
/// </summary>
public class AssetsController : MonoBehaviour
{
	/// <summary>
	/// Fetches file number <paramref name="number"/> of the given type (e.g. scene7) unless it is
	/// saved already or <paramref name="forceDownload"/> asks for it anew.
	/// </summary>
	public IEnumerator CheckAsset(bool forceDownload, Enums.TypeOfFilesForDownload type, int number)
	{
		string fileName = type.ToString().ToLower() + number;
		string folder = Environment.GetEnvironmentVariable("ASSETS_DIR") ?? "DownloadedAssets";
		string path = Path.Combine(folder, fileName);
		if (File.Exists(path) && !forceDownload) {
			yield break;
		}

		WWW www = new WWW((Environment.GetEnvironmentVariable("ASSETS_BASE_URL") ?? "").TrimEnd('/') + "/" + fileName);
		yield return www;
		if (!string.IsNullOrEmpty(www.error)) {
			Debug.LogWarning("CheckAsset " + fileName + ": " + www.error);
			yield break;
		}
		Directory.CreateDirectory(folder);
		File.WriteAllBytes(path, www.bytes);
	}
}
