/*
 * Drives the bundle patcher against a served folder of generated zips and checks what reaches the
 * data folder and which errors and failure signals it raises. Each test resets the engine and
 * calls Serve or ServeZips, which build a fresh temp tree, point the data path and patch server at
 * it and write the patch list. Patching starts through the download view or PatchManager.Start,
 * and RunUntilFinished pumps engine frames until the completion callback sets finished.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using ResourcesManager;
using UnityEngine;
using Xunit;
using static ResourcesManager.BundleManager;

[Collection("engine")]
public class PatchTests {
	/// <summary>
	/// The handlers that Serve attaches and the asserts share these. xUnit builds a new instance
	/// per test, so each test starts with an empty list and both flags down.
	/// </summary>
	readonly List<BundleDownloader.Error> errors = new List<BundleDownloader.Error>();
	bool finished, failed;

	/// A fresh data folder and a served folder holding the zips (name, content), listed in the
	/// patch list with the given hashes (null: the zip's own MD5).
	void Serve(params (string name, string text, string hash)[] bundles) {
		// Each zip holds one text file named after it. For example, patch_a.zip holds patch_a.txt,
		// which is the path the unzip asserts read.
		ServeZips(bundles.Select(b => (b.name, Path.GetFileNameWithoutExtension(b.name) + ".txt", b.text, b.hash)).ToArray());
		// These are subscribed after ServeZips because its last step resets the patcher's events,
		// which would drop handlers added earlier.
		PatchManager.onError += (error, request) => errors.Add(error);
		PatchManager.onFailed += () => failed = true;
	}

	/// A fresh data folder and a served folder holding one zip per bundle (name, the file in it and
	/// its text), listed in the patch list with the given hash (null: the zip's own MD5).
	internal static void ServeZips(params (string name, string file, string text, string hash)[] bundles) {
		// A new GUID folder per call means files left by an earlier test or pass are never found.
		string root = Path.Combine(Path.GetTempPath(), "PatchTests", Guid.NewGuid().ToString("N"));
		Application.persistentDataPath = Path.Combine(root, "data");
		PatchServer.folder = Path.Combine(root, "server");
		Directory.CreateDirectory(PatchServer.folder);
		Core.Config.Patch_Server_URL = PatchServer.url;
		var items = new List<string>();
		foreach (var b in bundles) {
			string zip = Path.Combine(PatchServer.folder, b.name);
			// The archive is disposed before the MD5 is taken, because a zip's central directory
			// is written only on dispose.
			using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
			using (var writer = new StreamWriter(archive.CreateEntry(b.file).Open()))
				writer.Write(b.text);
			string md5 = Convert.ToHexString(MD5.HashData(File.ReadAllBytes(zip))).ToLowerInvariant();
			items.Add("{\"name\":\"" + b.name + "\",\"hash\":\"" + (b.hash ?? md5) + "\"}");
		}
		// With no bundles, no list file is written, which is how the missing-list test gets its
		// failure.
		if (bundles.Length > 0)
			File.WriteAllText(Path.Combine(PatchServer.folder, ResourcesManager.Resources.latest_patch + ".json"), "{\"items\":[" + string.Join(",", items) + "]}");

		PatchManager.ResetEvents();
	}

	void RunUntilFinished() {
		var clock = Stopwatch.StartNew();
		// Frames are pumped at 30 per second with short sleeps so background download and unzip
		// work can progress. Ten seconds of wall time is the limit before the assert fails.
		while (!finished && clock.Elapsed < TimeSpan.FromSeconds(10)) {
			EngineHost.Frame(1 / 30f);
			System.Threading.Thread.Sleep(5);
		}
		Assert.True(finished);
	}

	[Fact]
	public void TheDownloadViewPatchesTheChangedBundlesCheckedByMd5AndBundleManagerUnzipsThem() {
		EngineHost.Reset();
		Serve(("patch_a.zip", "alpha", null), ("patch_b.zip", "beta", null));
		DownloadManager.instance.OnLoadFinished += () => finished = true;

		// the view as the view controller enters it
		var view = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load<GameObject>("Views/Prefabs/" + ViewIndex.GENERAL_DOWNLOADCONTENT.FilePath()));
		view.GetComponent<General_DownloadContent_View>().OnEnterDidFinish();
		RunUntilFinished();
		BundleManager.Preload(new List<string> { "patch_a.zip", "patch_b.zip" });

		Assert.Empty(errors);
		Assert.False(failed);
		Assert.Equal("alpha", File.ReadAllText(Path.Combine(BundleManager.GetBundlePath("patch_a.zip"), "patch_a.txt")));
		Assert.Equal("beta", File.ReadAllText(Path.Combine(BundleManager.GetBundlePath("patch_b.zip"), "patch_b.txt")));
	}

	[Fact]
	public void SeveralBundlesEndThePatchOnceDoneOrFailed() {
		var exceptions = new List<string>();
		// The first pass serves three bundles with matching hashes. The second gives the middle
		// one a hash that does not match its zip, so the patch must fail and still end exactly
		// once.
		foreach (var wrong in new[] { null, "0123456789abcdef0123456789abcdef" }) {
			EngineHost.Reset();
			Application.RegisterLogCallback((text, stack, type) => { if (type == LogType.Exception) exceptions.Add(text); });
			Serve(("patch_e.zip", "epsilon", null), ("patch_f.zip", "zeta", wrong), ("patch_g.zip", "eta", null));
			int ends = 0;
			PatchManager.Start(() => { ends++; finished = true; });
			RunUntilFinished();
			// Waiting for background work and then running one more frame means a completion
			// queued late would be counted as a second end.
			while (Loom.running > 0)
				System.Threading.Thread.Sleep(5);
			EngineHost.Frame(1 / 30f);

			Assert.Equal(1, ends);
			Assert.Equal(wrong != null, failed);
			finished = failed = false;
		}
		Assert.Empty(exceptions);
	}

	[Fact]
	public void ABundleWithTheWrongMd5IsReportedAsAFailure() {
		EngineHost.Reset();
		Serve(("patch_c.zip", "gamma", "0123456789abcdef0123456789abcdef"));

		PatchManager.Start(() => finished = true);
		RunUntilFinished();

		Assert.True(failed);
		// A hash mismatch is reported with the same error code as a missing list.
		Assert.Equal(BundleDownloader.Error.LIST_NOT_AVAILABLE, errors.First());
		Assert.Equal(PatchManager.Status.IDLE, PatchManager.status);
	}

	[Fact]
	public void AMissingPatchListFailsTheSameWayAndTheNextStartRuns() {
		EngineHost.Reset();
		Serve();

		PatchManager.Start(() => finished = true);
		RunUntilFinished();
		Assert.True(failed);
		Assert.Equal(new[] { BundleDownloader.Error.LIST_NOT_AVAILABLE }, errors);

		// the failure put the patcher back to idle, so a new start runs again
		finished = false;
		// Serve is not called again, so the same handlers stay attached and the second failure
		// adds the second error.
		PatchManager.Start(() => finished = true);
		RunUntilFinished();
		Assert.Equal(2, errors.Count);
	}

	[Fact]
	public void ABundleHeldWithTheListedHashIsNotDownloadedAgain() {
		EngineHost.Reset();
		Serve(("patch_d.zip", "delta", null));
		string zip = Path.Combine(PatchServer.folder, "patch_d.zip");
		BundleInfoManager.instance.Add(new BundleInfo("patch_d.zip", Convert.ToHexString(MD5.HashData(File.ReadAllBytes(zip))).ToLowerInvariant()));
		File.Delete(zip);	// a download would now fail

		PatchManager.Start(() => finished = true);
		RunUntilFinished();

		Assert.Empty(errors);
		// Nothing was downloaded: the held record with the listed hash was enough to skip the
		// bundle.
		Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "patch_d.zip")));
	}
}
