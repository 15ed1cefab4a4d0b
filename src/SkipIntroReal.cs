/*
 * Skips the splash and intro scenes at startup and goes straight to the title scene. Awake creates
 * the Harmony instance and calls Init, which patches two LoadHelper scene-load methods and hooks
 * the load-finished event. While the game is loading, the splash load becomes a coroutine that
 * only sets a flag, and the intro load returns an empty handle.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using RoR2;
using RoR2BepInExPack;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.ResourceManagement;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace SkipIntroReal
{
    public static class SkipIntroRealPatch
    {
        public static void Init()
        {
            // PatchAll reads the Harmony property, so Awake must set it before calling Init.
            SkipIntroRealPlugin.Harmony.PatchAll(typeof(SkipIntroRealPatch));
            RoR2Application.onLoad += delegate ()
            {
                // Once loading ends, this coroutine starts the intro music and moves to the title
                // scene.
                RoR2Application.instance.StartCoroutine(HandleLoad());
            };
        }
        [HarmonyPatch(typeof(LoadHelper), "LoadSceneAdditivelyAsync")]
        [HarmonyPrefix]
        private static bool SkipSplashScene(string _sceneGuid, ref IEnumerator __result)
        {
            if (_sceneGuid == GameAssetPathsBetter.RoR2_Base_splash.splash_unity)
            {
                if (RoR2Application.isLoading)
                {
                    __result = HandleSplash();
                    // Returning false skips the original method, so the caller runs HandleSplash
                    // instead; other scenes, or loads after startup, run unchanged.
                    return false;
                }
            }
            return true;
        }
        [HarmonyPatch(typeof(LoadHelper), "StartLoadSceneAdditiveAsync")]
        [HarmonyPrefix]
        private static bool SkipIntroScene(string _sceneGuid, ref AsyncOperationHandle __result)
        {
            if (_sceneGuid == GameAssetPathsBetter.RoR2_Base_intro.intro_unity)
            {
                if (RoR2Application.isLoading)
                {
                    // A default handle holds no operation, so the intro scene is never loaded.
                    __result = default(AsyncOperationHandle);
                    return false;
                }
            }
            return true;
        }
        internal static IEnumerator HandleLoad()
        {
            // Waits one frame before starting music and changing scene.
            yield return null;
            RoR2.MusicController.Instance.StartIntroMusic();
            NetworkManager.singleton.ServerChangeScene("title");
        }
        internal static IEnumerator HandleSplash()
        {
            // Marks the splash as loaded even though its scene was never loaded.
            FadeToBlackManager.haveLoadedSplash = true;
            yield break;
        }
    }

    [BepInPlugin(GUID, NAME, VERSION)]
    public class SkipIntroRealPlugin : BaseUnityPlugin
    {
        public const string GUID = "elrizo.SkipIntroReal";
        public const string NAME = "SkipIntroReal";
        public const string VERSION = "1.1.0";

        public static BepInEx.Logging.ManualLogSource Logger { get; private set; }
        public static Harmony Harmony { get; private set; }

        private void Awake()
        {
            Logger = base.Logger;
            Harmony = new Harmony(GUID);

            SkipIntroRealPatch.Init();
        }
    }
}
