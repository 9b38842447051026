using System;
using UnityEngine;

/// <summary>
/// 场景控制
/// </summary>
public class GameSceneCtrl {

    /// <summary>
    /// The scene the engine has loaded.
    /// </summary>
    public static GameScenes GetCurrentScene() {
        return (GameScenes)Enum.Parse(typeof(GameScenes), Application.loadedLevelName);
    }
}
