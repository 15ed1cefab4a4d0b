// Stand-ins for the game, Unity, BepInEx and HarmonyX's PatchAll(Type).
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// Unity never runs Awake from a constructor, but this stub does, so creating a plugin with
        /// new runs its Awake at once.
        /// </summary>
        public MonoBehaviour() => GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
        /// <summary>
        /// Unity steps a coroutine once per frame, but this stub runs it to the end at once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } }
    }
}

namespace UnityEngine.Networking
{
    public class NetworkManager
    {
        public static NetworkManager singleton = new();
        public void ServerChangeScene(string newSceneName) => Console.WriteLine("Server changes scene to " + newSceneName);
    }
}

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    public struct AsyncOperationHandle { }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string GUID, string Name, string Version) { } }
    public class BaseUnityPlugin : MonoBehaviour { protected Logging.ManualLogSource Logger { get; } = new(); }
}

namespace BepInEx.Logging
{
    public class ManualLogSource { }
}

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch();
    }
}

namespace RoR2BepInExPack
{
    public static class GameAssetPathsBetter
    {
        public static class RoR2_Base_splash { public const string splash_unity = "splash"; }
        public static class RoR2_Base_intro { public const string intro_unity = "intro"; }
    }
}

namespace RoR2
{
    public class RoR2Application : MonoBehaviour
    {
        public static RoR2Application instance = new();
        public static bool isLoading;
        public static Action onLoad;
    }
    public static class LoadHelper
    {
        public static IEnumerator LoadSceneAdditivelyAsync(string _sceneGuid) { Console.WriteLine("Loading scene " + _sceneGuid); yield break; }
        public static AsyncOperationHandle StartLoadSceneAdditiveAsync(string _sceneGuid) { Console.WriteLine("Loading scene " + _sceneGuid); return default; }
    }
    public static class FadeToBlackManager { public static bool haveLoadedSplash; }
    public class MusicController
    {
        public static MusicController Instance = new();
        public void StartIntroMusic() => Console.WriteLine("Intro music plays");
    }
}
