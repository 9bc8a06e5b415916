using UnityEngine;
using Xunit;

public class LevelRuleTests : SceneTest
{
    [Fact]
    public void Job21_FinishLine_SwapsToTheActionCameraAndCompletesThreeSecondsLater()
    {
        var manager = Manager();
        var mainCamera = Obj("main camera", "MainCamera");
        var actionCamera = Obj("action camera");
        var listener = actionCamera.AddComponent<AudioListener>();
        listener.enabled = false;
        var arrow = Obj("arrow", "arrow");
        Obj("cameras").AddComponent<findCameras>().carActionCamera = actionCamera;
        var finish = Obj("finish line").AddComponent<levelComplete>();
        var player = Player();
        Run(0.1f);

        finish.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.False(mainCamera.activeSelf);
        Assert.True(actionCamera.activeSelf && listener.enabled);
        Assert.False(arrow.activeSelf);
        Run(2.8f);
        Assert.False(manager.levelCompletePanel.activeSelf);
        Run(0.3f);
        Assert.True(manager.levelCompletePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }
}
