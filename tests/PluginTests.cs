/*
 * Checks how the plugin changes the game's startup. Console output goes to one shared writer, the
 * plugin is created once for all tests, and each test starts with an empty buffer.
 */
using System.IO;
using RoR2;
using Xunit;
using static RoR2BepInExPack.GameAssetPathsBetter;

public class PluginTests
{
    static readonly StringWriter output = new();

    static PluginTests()
    {
        System.Console.SetOut(output);
        new SkipIntroReal.SkipIntroRealPlugin();
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so this clears output left by earlier tests.
    /// </summary>
    public PluginTests() => output.GetStringBuilder().Clear();

    [Fact]
    public void WhileLoadingSplashAndIntroAreSkipped()
    {
        RoR2Application.isLoading = true;
        RoR2Application.instance.StartCoroutine(LoadHelper.LoadSceneAdditivelyAsync(RoR2_Base_splash.splash_unity));
        LoadHelper.StartLoadSceneAdditiveAsync(RoR2_Base_intro.intro_unity);
        RoR2Application.isLoading = false;
        LoadHelper.StartLoadSceneAdditiveAsync(RoR2_Base_intro.intro_unity);
        Assert.True(FadeToBlackManager.haveLoadedSplash);
        // Only the intro load made after isLoading turns false reaches the stub's print.
        Assert.Equal("Loading scene intro\n", output.ToString());
    }

    [Fact]
    public void OnLoadPlaysIntroMusicAndChangesToTitle()
    {
        RoR2Application.onLoad();
        Assert.Equal("Intro music plays\nServer changes scene to title\n", output.ToString());
    }
}
