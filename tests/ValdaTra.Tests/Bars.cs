/*
 * Builds .bar files and temporary folders for the UI tests. Make writes a zip holding a manifest,
 * an optional signature entry and two assets whose digests match their contents, unless the change
 * callback alters them. Digest gives the SHA-512 form the manifest lists: URL-safe Base64 without
 * padding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace ValdaTra.Tests {
	/// <summary>
	/// Writes .bar files: a zip with META-INF/MANIFEST.MF listing each asset with its SHA-512 digest.
	/// </summary>
	static class Bars {
		public static string Make(string dir, string file, string package, string version, string extraManifest = "",
			bool signed = true, Action<Dictionary<string, string>, StringBuilder> change = null) {
			var assets = new Dictionary<string, string> { { "native/bin/" + package, "binary of " + package }, { "native/icon.png", "icon " + version } };
			var manifest = new StringBuilder();
			manifest.AppendLine("Package-Name: " + package);
			manifest.AppendLine("Package-Version: " + version);
			manifest.Append(extraManifest);
			foreach (var asset in assets) {
				manifest.AppendLine("Archive-Asset-Name: " + asset.Key);
				manifest.AppendLine("Archive-Asset-SHA-512-Digest: " + Digest(asset.Value));
			}
			// change runs after the digest lines are written, so an asset it adds or alters
			// without a matching manifest line will fail verification, which
			// VerifiesAndExtractsABar relies on.
			change?.Invoke(assets, manifest);
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, file);
			using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create)) {
				Add(zip, "META-INF/MANIFEST.MF", manifest.ToString());
				if (signed)
					Add(zip, "META-INF/RDK.EC", "signature");
				foreach (var asset in assets)
					Add(zip, asset.Key, asset.Value);
			}
			return path;
		}

		public static string Digest(string content) {
			// '=' padding is dropped and '/' and '+' become '_' and '-'.
			using (SHA512 sha = SHA512.Create())
				return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(content))).TrimEnd('=').Replace('/', '_').Replace('+', '-');
		}

		public static void Add(ZipArchive zip, string name, string content) {
			using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open()))
				w.Write(content);
		}

		public static string TempDir() {
			// Each call makes a new folder under TestFiles named by a fresh GUID, so files from
			// different calls do not collide.
			string dir = Path.Combine(FormHelpers.TestFiles, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}
	}
}
