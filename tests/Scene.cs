using System.Threading;
using UnityEngine;
using Xunit;

// The tests share the engine's static state.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from an empty scene and does the engine's part through Engine.
public abstract class Scene {

	protected Scene () {
		Engine.Reset ();
	}

	protected static T Add<T> (string name) where T : Component, new () {
		return new GameObject (name).AddComponent<T> ();
	}

	// Frames of a quarter second, so times add up exactly.
	protected static void Run (float seconds) {
		for (int i = 0; i < seconds * 4; i++)
			Engine.Step (0.25f);
	}

	// Frames until every coroutine has ended (fetches have come back), for five seconds at most.
	protected static void Settle () {
		for (int i = 0; i < 500; i++) {
			Engine.Step (0.01f);
			if (Engine.idle)
				return;
			Thread.Sleep (10);
		}
	}
}
