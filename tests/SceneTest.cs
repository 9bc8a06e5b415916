using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host's part for each test: a fresh scene, cleared preferences, normal time and the
/// scripts' static fields back at their start values.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        SceneManager.LoadScene("test");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        PlayerPositionManager.currentLevel = 0;
        VinalManager.SELECTED_VINAL = 0;
    }

    protected static GameObject Obj(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };

    protected static Collider Player() => Obj("player", "Player").AddComponent<Collider>();

    /// <summary>A GameManager with its two panels, as every level scene has.</summary>
    protected static GameManager Manager()
    {
        var manager = Obj("game").AddComponent<GameManager>();
        manager.levelCompletePanel = Obj("complete");
        manager.levelFailedPanel = Obj("failed");
        return manager;
    }

    protected static GameObject[] Objects(int count) => System.Array.ConvertAll(new int[count], i => Obj("item"));

    /// <summary>Runs frames to just short of the given seconds, where done must still be false, then just past them.</summary>
    protected static void After(float seconds, System.Func<bool> done)
    {
        Run(seconds - 0.1f);
        Assert.False(done());
        Run(0.2f);
        Assert.True(done());
    }

    /// <summary>Runs frames of 0.02 s for the given seconds.</summary>
    protected static void Run(float seconds)
    {
        for (int i = 0; i < System.Math.Round(seconds / 0.02f); i++) Host.RunFrame(0.02f);
    }
}
