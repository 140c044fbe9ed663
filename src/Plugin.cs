/*
 * Computes one fingerprint of the installed plugin folder and shows it on the game's score screen.
 * Awake collects every .dll and .deli file, plus every file under a directory path containing
 * resources or legacyvirtualobjects. It hashes each file with MD5, sorts the digests, joins them
 * and hashes that string into the static hash field. It then patches DispatchScore so each score
 * display appends that value.
 */
using BepInEx;
using HarmonyLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace H3VRMod
{
	[BepInPlugin(PluginInfo.GUID, PluginInfo.NAME, PluginInfo.VERSION)]
	[BepInProcess("h3vr.exe")]
    public class Plugin : BaseUnityPlugin
	{
		private static readonly string PLUGINS_DIR = Paths.PluginPath;
		private static string hash;

		public void Awake()
		{
			UnityEngine.Debug.Log("md5r here!");

			List<string> filesToHash = Directory.GetFiles(PLUGINS_DIR, "*.dll", SearchOption.AllDirectories).ToList();
			filesToHash = filesToHash.Concat(Directory.GetFiles(PLUGINS_DIR, "*.deli", SearchOption.AllDirectories).ToList()).ToList();

			List<string> allFiles = Directory.GetFiles(PLUGINS_DIR, "*", SearchOption.AllDirectories).ToList();
			List<string> sussyFiles = new List<string>();

			foreach (string file in allFiles)
			{
				// Each check looks at the whole directory path in lower case, so any folder up the
				// path counts. A file matching both checks, or already listed as a .dll or .deli
				// file, is hashed again.
				if (Path.GetDirectoryName(file).ToLower().Contains("resources")) sussyFiles.Add(file);
				if (Path.GetDirectoryName(file).ToLower().Contains("legacyvirtualobjects")) sussyFiles.Add(file);
			}

			filesToHash = filesToHash.Concat(sussyFiles).ToList();

			UnityEngine.Debug.Log("Hashed files by md5r: " + filesToHash.Count);
			using MD5 md5 = MD5.Create();
			List<string> hashes = new List<string>();
			foreach (string path in filesToHash)
			{
				using (FileStream stream = File.OpenRead(path))
				{
					hashes.Add(BytesToString(md5.ComputeHash(stream)));
				}
			}

			// Sorting makes the combined hash independent of GetFiles order.
			hashes = hashes.OrderBy(x => x).ToList();
			string hashesAsString = string.Join(string.Empty, hashes.ToArray());
			hash = BytesToString(md5.ComputeHash(new UTF8Encoding().GetBytes(hashesAsString)));

			UnityEngine.Debug.Log("Hash of all files: " + hash);

			// Applies the HarmonyPatch methods declared on this class, including the postfix
			// below.
			Harmony.CreateAndPatchAll(typeof(Plugin));
		}
		[HarmonyPostfix]
		[HarmonyPatch(typeof(FistVR.TNH_Manager), "DispatchScore")]
		public static void Patch_DispatchScore(FistVR.TNH_Manager __instance)
        {
			__instance.ScoreDisplay.ScoringLabels[11].text = __instance.ScoreDisplay.ScoringLabels[11].text + ", HASH " + hash;
			// The label is widened and shifted so the longer text fits.
			__instance.ScoreDisplay.ScoringLabels[11].GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 2500f);
			Vector3 scorePos = __instance.ScoreDisplay.ScoringLabels[11].transform.localPosition;
			scorePos.x = 1260f;
			__instance.ScoreDisplay.ScoringLabels[11].transform.localPosition = scorePos;
		}
		/// <summary>
		/// A 16-byte MD5 digest becomes 24 Base64 characters.
		/// </summary>
		public static string BytesToString(byte[] bytes)
		{
			return Convert.ToBase64String(bytes);

		}

	}
}
