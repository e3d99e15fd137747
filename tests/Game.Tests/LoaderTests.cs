using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using ResourcesManager;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class LoaderTests {
	/// A fresh data folder and a served folder holding one zip per bundle (name, file in it), listed
	/// in the patch list with the zip's MD5, or the given wrong one.
	static void Serve(params (string name, string file, string hash)[] bundles) {
		string root = Path.Combine(Path.GetTempPath(), "LoaderTests", Guid.NewGuid().ToString("N"));
		Application.persistentDataPath = Path.Combine(root, "data");
		PatchServer.folder = Path.Combine(root, "server");
		Directory.CreateDirectory(PatchServer.folder);
		Core.Config.Patch_Server_URL = PatchServer.url;
		var items = new List<string>();
		foreach (var b in bundles) {
			string zip = Path.Combine(PatchServer.folder, b.name);
			using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
				archive.CreateEntry(b.file);
			string md5 = Convert.ToHexString(MD5.HashData(File.ReadAllBytes(zip))).ToLowerInvariant();
			items.Add("{\"name\":\"" + b.name + "\",\"hash\":\"" + (b.hash ?? md5) + "\"}");
		}
		File.WriteAllText(Path.Combine(PatchServer.folder, ResourcesManager.Resources.latest_patch + ".json"), "{\"items\":[" + string.Join(",", items) + "]}");
		PatchManager.ResetEvents();
	}

	[Fact]
	public void TheTextureLoaderHandsOnAMonsterTextureThePatcherDownloadedElseTheBuiltInOne() {
		EngineHost.Reset();
		Serve(("9001.zip", "9001.png", null));
		bool finished = false;
		PatchManager.Start(() => finished = true);
		for (var clock = Stopwatch.StartNew(); !finished && clock.Elapsed < TimeSpan.FromSeconds(10); System.Threading.Thread.Sleep(5))
			EngineHost.Frame(1 / 30f);

		TextureLoader.Preload(new List<int> { 9001 });
		var loader = UnityEngine.Object.FindObjectOfType<TextureLoader>();
		Assert.Equal("9001.png", loader.lastTexture.name);
		TextureLoader.Preload(9002);
		Assert.Equal("9002", loader.lastTexture.name);
	}

	[Fact]
	public void DLCManagerDownloadsItsQueueEveryIntervalAndKeepsABundleWithTheWrongHashOut() {
		EngineHost.Reset();
		Serve(("9003.zip", "9003.png", null), ("9004.zip", "9004.png", "0123456789abcdef0123456789abcdef"));

		DLCManager.CheckForUpdates();
		EngineHost.Frame(9f);
		Assert.Null(BundleInfoManager.instance.Get("9003.zip"));
		EngineHost.Frame(1.5f);

		Assert.NotNull(BundleInfoManager.instance.Get("9003.zip"));
		Assert.True(File.Exists(Path.Combine(BundleManager.GetBundlePath("9003.zip"), "9003.png")));
		Assert.Null(BundleInfoManager.instance.Get("9004.zip"));
		Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "9004.zip")));
	}
}
