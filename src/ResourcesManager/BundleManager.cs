using System.Collections.Generic;
using UnityEngine;
using System;
using System.IO;
using Ionic.Zip;
using Ionic.Zlib;

namespace ResourcesManager {
	/// <summary>
	/// Manages downloading and unpacking game resource bundles
	/// </summary>
	public class BundleManager {
		
		/// <summary>
		/// Downloads are always zip files, checked against the given hash. On failure, onError
		/// receives an Error and the URLRequest. Timeout is in seconds and defaults to 60.
		/// </summary>
		public class BundleDownloader {
			
			/// <summary>
			/// NONE comes first, so default(Error) is NONE.
			/// </summary>
			public enum Error {
				NONE,			      // No error
				USER_CANCELLED,		   // Reserved
				HASH_ERROR,            // Hash mismatch
				DOWNLOAD_ERROR,        // Cannot download resource at any retry
				DISK_FULL,             // Storage exhausted
				UNKNOWN,               // Unknwon error
				LIST_NOT_AVAILABLE     // The patch list or a patch could not be had
			};
			
			/// <summary>
			/// Download a bundle from url. Downloaded bundle will always be a zip file.
			/// </summary>
			/// <param name='hash'>
			/// Hash.
			/// </param>
			/// <param name='onSuccess'>
			/// On success.
			/// </param>
			/// <param name='onError'>
			/// On error.
			/// </param>
			/// <param name='slient'>
			/// Disable any loading bar / progress seen by users.
			/// </param>
			/// <param name='timeout'>
			/// Timeout in second(s).
			/// </param>
			public static void DownloadBundle(string url, string encryptedName, string hash, Action onSuccess, Action<Error, URLRequest> onError, bool slient = false, int timeout = 60) {
				managedDownloader.HttpDownload(url, _ZipPath(encryptedName), (error, request, text) => {
					if (error != Error.NONE)
						onError(error, request);
					else if (!HashUtils.haveSameMd5ByExpected(_ZipPath(encryptedName), hash)) {
						_RemoveZip(encryptedName);
						onError(Error.HASH_ERROR, request);
					}
					else {
						Save(encryptedName, hash);
						onSuccess();
					}
				});
			}
		}
		
		public class BundleDatabase {
			
			/// <summary>
			/// Holds the encrypted name to hash entries. It starts null, so it must be loaded
			/// before any lookup.
			/// </summary>
			static Dictionary<string, string> localBundleHash = null;
			
			public static void Init() {
				_LoadDatabase();
			}
			
			/// <summary>
			/// Sets the bundle hash identified by name
			/// </summary>
			/// <param name='encryptedName'>
			/// Encrypted name of the bundle
			/// </param>
			/// <param name='hash'>
			/// Hash of the bundle which the data is expected to be compared with
			/// </param>
			public static void SetBundleHash(string encryptedName, string hash) {
				localBundleHash[encryptedName] = hash;
				_CommitDatabase();
			}

			/// <summary>
			/// Counterpart of SetBundleHash, keyed by the same encrypted name.
			/// </summary>
			public static void RemoveBundleHash(string encryptedName) {
				
			}
			
			/// <summary>
			/// Loads the database from filesystem into memory
			/// </summary>
			static void _LoadDatabase() {
				localBundleHash = new Dictionary<string, string>();
				foreach (var info in BundleInfoManager.instance.ToList())
					localBundleHash[info.Name] = info.Hash;
			}
			
			/// <summary>
			/// Writes the entries into the bundle record the patcher keeps (BundleInfoManager).
			/// </summary>
			static void _CommitDatabase() {
				foreach (var kvp in localBundleHash)
					BundleInfoManager.instance.Add(new BundleInfo(kvp.Key, kvp.Value));
				BundleInfoManager.instance.Save();
			}
		}
		
		/// <summary>
		/// Extracts zip files from OS storage
		/// </summary>
		class ZipUtility {

			public static void UnzipFile(string path, string destination, string password = "") {
				using (var zip = ZipFile.Read(path)) {
					if (!string.IsNullOrEmpty(password))
						zip.Password = password;
					zip.ExtractAll(destination, ExtractExistingFileAction.OverwriteSilently);
				}
			}
		}
		
		/// <summary>
		/// Read/Write a bundle from/to Runtime files
		/// </summary>
		class StorageUtility {
				
				/// <summary>
				/// Where unpacked bundles are kept, one folder each.
				/// </summary>
				public static string path { get { return Path.Combine(Application.persistentDataPath, "Bundles"); } }

				public static void EnsureStoragePath() {
					Directory.CreateDirectory(path);
				}

				public static void RemoveStoragePath() {
				}
		}
		
		public static void Init() {
			StorageUtility.EnsureStoragePath();
			BundleDatabase.Init();
		}

		/// <summary>
		/// Save bundle file / bundle hash information into filesystem
		/// </summary>
		/// <param name='encryptedName'>
		/// Encrypted name.
		/// </param>
		/// <param name='content'>
		/// Content.
		/// </param>
		public static void Save(string encryptedName, string hash, byte[] content = null) {
			if (content != null)
				File.WriteAllBytes(_ZipPath(encryptedName), content);
			BundleDatabase.SetBundleHash(encryptedName, hash);
		}
		
		/// <summary>
		/// Preload an unpacked bundle into memory
		/// </summary>
		/// <param name='name'>
		/// Name of the bundle to be preloaded
		/// </param>
		public static void Preload(string name) {
			_UnzipBundle(name);
		}
		
		/// <summary>
		/// Preload unpacked bundles into memory
		/// </summary>
		/// <param name='names'>
		/// Name of the bundles to be preloaded
		/// </param>
		public static void Preload(List<string> names) {
			foreach (var name in names)
				Preload(name);
		}

		public static void WipeData () {
		}
		
		static void _UnzipBundle(string name) {
			ZipUtility.UnzipFile(_ZipPath(name), GetBundlePath(name));
		}
		
		static void _RemoveZip(string name){
			File.Delete(_ZipPath(name));
		}
		
		static void _RemoveBundle(string name){
			
		}

		/// <summary>
		/// Where a downloaded bundle's zip is (where the patcher writes it).
		/// </summary>
		static string _ZipPath(string name) {
			return Application.persistentDataPath + "/" + name;
		}

		/// <summary>
		/// The folder a bundle is unpacked into.
		/// </summary>
		public static string GetBundlePath(string name) {
			return Path.Combine(StorageUtility.path, Path.GetFileNameWithoutExtension(name));
		}

		/// <summary>
		/// Unpacks the bundles of the monsters' textures that were downloaded: a monster's number
		/// names its texture, and its bundle is that number's zip.
		/// </summary>
		public static void UnzipMonsterTextures(List<int> ids)
		{
			foreach (int id in ids)
				if (File.Exists(_ZipPath(id + ".zip")))
					_UnzipBundle(id + ".zip");
		}

		/// <summary>
		/// The file of that name (any extension) in the unpacked bundles, or null when none holds it.
		/// </summary>
		public static string FindFile(string name) {
			if (!Directory.Exists(StorageUtility.path))
				return null;
			foreach (var file in Directory.GetFiles(StorageUtility.path, name + ".*", SearchOption.AllDirectories))
				return file;
			return null;
		}

	}
}
