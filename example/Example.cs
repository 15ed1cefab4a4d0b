// Plays BepInEx and the game, which set the plugin going.
#:project ../src/SkipIntroReal.csproj
#:property PublishAot=false
using RoR2;
using static RoR2BepInExPack.GameAssetPathsBetter;

// Constructing the plugin runs its Awake through the stub MonoBehaviour, so its patches are in
// place before the loads below.
new SkipIntroReal.SkipIntroRealPlugin();
// Loads made while this flag is set stand for the game's startup loads.
RoR2Application.isLoading = true;
RoR2Application.instance.StartCoroutine(LoadHelper.LoadSceneAdditivelyAsync(RoR2_Base_splash.splash_unity));
LoadHelper.StartLoadSceneAdditiveAsync(RoR2_Base_intro.intro_unity);
RoR2Application.isLoading = false;
Console.WriteLine("Splash seen: " + FadeToBlackManager.haveLoadedSplash);
RoR2Application.onLoad();
