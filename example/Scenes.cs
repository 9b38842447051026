// The engine's part of the start: builds the scenes as the engine would load them. The example
// and the tests share it.
using UnityEngine;

public static class Scenes
{
    /// <summary>The start: a scene that holds the game's loader, which loads every table once.</summary>
    public static void LoadStart()
    {
        EngineHost.Load(() => new GameObject("GameLoader").AddComponent<GameLoader>());
    }
}
