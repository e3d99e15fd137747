using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

/// <summary>
/// Runs actions on the main thread: they are queued and run in the next Update.
/// </summary>
public class Loom : MonoBehaviour {
	static Loom _instance;
	static readonly List<Action> _queue = new List<Action>();

	/// <summary>
	/// Queues the action for the main thread. The first call must come from the main thread,
	/// because it creates the object that runs the queue.
	/// </summary>
	public static void DispatchToMainThread(Action action) {
		_Init();

		lock (_queue) {
			_queue.Add(action);
		}
	}

	/// <summary>
	/// The actions RunAsync has on worker threads that have not ended yet.
	/// </summary>
	public static int running;

	/// <summary>
	/// Runs the action on a worker thread. An exception it throws is logged, not rethrown.
	/// Like DispatchToMainThread, the first call must come from the main thread.
	/// </summary>
	public static void RunAsync(Action action) {
		_Init();
		Interlocked.Increment(ref running);
		ThreadPool.QueueUserWorkItem(_ => {
			try {
				action();
			} catch (Exception e) {
				Debug.LogException(e);
			} finally {
				Interlocked.Decrement(ref running);
			}
		});
	}

	static void _Init() {
		if (_instance == null) {
			_instance = new GameObject("Loom").AddComponent<Loom>();
			DontDestroyOnLoad(_instance.gameObject);
		}
	}

	/// <summary>
	/// Posts the event T with its argument to the listeners of T. Nothing in the build listens
	/// to events yet, so there is no one to deliver to.
	/// </summary>
	public static void Post<T>(object arg) {
	}

	void Update() {
		Action[] actions;
		lock (_queue) {
			actions = _queue.ToArray();
			_queue.Clear();
		}

		foreach (var action in actions)
			action();
	}
}
