/*
 * Runs the patcher and the DLC manager against the local patch server that PatchTests.ServeZips
 * sets up, then checks what gets loaded or written to disk. The first test steps frames until
 * PatchManager reports completion, then preloads textures. The second steps the clock across
 * DLCManager's check interval and checks that a listed hash decides whether a bundle is kept.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ResourcesManager;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class LoaderTests {
	/// The patch server serving one zip per bundle (name, the file in it), listed with the zip's
	/// MD5 or the given wrong one.
	static void Serve(params (string name, string file, string hash)[] bundles) {
		// The empty third element is the text content for ServeZips; these bundles need only their
		// file names.
		PatchTests.ServeZips(bundles.Select(b => (b.name, b.file, "", b.hash)).ToArray());
	}

	[Fact]
	public void TheTextureLoaderHandsOnAMonsterTextureThePatcherDownloadedElseTheBuiltInOne() {
		EngineHost.Reset();
		Serve(("9001.zip", "9001.png", null));
		bool finished = false;
		PatchManager.Start(() => finished = true);
		// Steps 1/30 s frames and sleeps 5 ms each time, for up to 10 s of real time. If patching
		// never finishes, the assertions below fail instead of the test hanging.
		for (var clock = Stopwatch.StartNew(); !finished && clock.Elapsed < TimeSpan.FromSeconds(10); System.Threading.Thread.Sleep(5))
			EngineHost.Frame(1 / 30f);

		TextureLoader.Preload(new List<int> { 9001 });
		var loader = UnityEngine.Object.FindObjectOfType<TextureLoader>();
		// The downloaded texture keeps its file name "9001.png". Monster 9002 was never served, so
		// the built-in texture named "9002" is used.
		Assert.Equal("9001.png", loader.lastTexture.name);
		TextureLoader.Preload(9002);
		Assert.Equal("9002", loader.lastTexture.name);
	}

	[Fact]
	public void DLCManagerDownloadsItsQueueEveryIntervalAndKeepsABundleWithTheWrongHashOut() {
		EngineHost.Reset();
		Serve(("9003.zip", "9003.png", null), ("9004.zip", "9004.png", "0123456789abcdef0123456789abcdef"));

		DLCManager.CheckForUpdates();
		// Nothing is downloaded after 9 s; another 1.5 s passes the check interval.
		EngineHost.Frame(9f);
		Assert.Null(BundleInfoManager.instance.Get("9003.zip"));
		EngineHost.Frame(1.5f);

		Assert.NotNull(BundleInfoManager.instance.Get("9003.zip"));
		Assert.True(File.Exists(Path.Combine(BundleManager.GetBundlePath("9003.zip"), "9003.png")));
		// The zip listed with a wrong hash is neither recorded in the bundle info nor left in
		// persistentDataPath.
		Assert.Null(BundleInfoManager.instance.Get("9004.zip"));
		Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "9004.zip")));
	}
}
