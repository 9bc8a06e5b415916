/*
 * Checks the menu and setup scripts. Each test adds one component to a fresh scene from SceneTest
 * and calls its button methods directly. It reads the result from the active scene name,
 * PlayerPrefs, static fields, active flags and UI values. Scene loads are checked through Loaded
 * straight after the call, without running frames.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Name of the active scene, used to see which scene a button loaded.
    /// </summary>
    static string Loaded => SceneManager.GetActiveScene().name;

    [Fact]
    public void Job01_Splash_LoadsTheStartMenuAfterFourSeconds()
    {
        Obj("splash").AddComponent<SplashManager>();
        // No scene change has happened at 3.9 s, and startMenu is active by 4.1 s.
        After(4, () => Loaded == "startMenu");
    }

    [Fact]
    public void Job02_StartMenu_LoadsScenesOpensLinksAndQuits()
    {
        // Time is paused first so the menu's start is seen to restore it to 1, and the loading
        // image must start hidden.
        Time.timeScale = 0;
        var menu = Obj("menu").AddComponent<SocailManager>();
        var loading = menu.loadingImg = Obj("loading");
        Run(0.02f);
        Assert.False(loading.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // Console output is captured because openThisLink and quitGame are expected to report the
        // link and "Quit" there. The finally block restores the console even if a call throws.
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            menu.openThisLink("https://example.org/game");
            menu.quitGame();
        }
        finally { Console.SetOut(console); }
        Assert.Contains("https://example.org/game", output.ToString());
        Assert.Contains("Quit", output.ToString());

        // gotoLevel shows the loading image and loads the named scene.
        menu.gotoLevel("modes");
        Assert.True(loading.activeSelf);
        Assert.Equal("modes", Loaded);
    }

    [Fact]
    public void Job03_ModeChoice_SavesTheModeAndLoadsItsScene()
    {
        var modes = Obj("modes").AddComponent<modeManager>();
        // careerMode saves mode 1 and loads levelSelection. freeMode saves mode 2, sets
        // currentLevel to 10 and loads loading.
        modes.careerMode();
        Assert.Equal(("levelSelection", 1), (Loaded, PlayerPrefs.GetInt("mode")));
        modes.freeMode();
        Assert.Equal(("loading", 2, 10), (Loaded, PlayerPrefs.GetInt("mode"), PlayerPositionManager.currentLevel));
        modes.backToMain();
        Assert.Equal("startMenu", Loaded);
    }

    [Fact]
    public void Job04_VehicleChoice_WrapsBothWaysAndSavesTheChoice()
    {
        Time.timeScale = 0;
        var selection = Obj("selection").AddComponent<SelectionManager>();
        // Checked straight after AddComponent and before any frame, so time is restored as the
        // component is added, not in a later frame.
        Assert.Equal(1, Time.timeScale);
        selection.vehicles = Objects(5);
        selection.descriptions = Objects(5);
        selection.levelName = "level3";
        Run(0.02f);

        // From vehicle 0, moveLeft wraps to the last one, 4, showing only its vehicle and
        // description. Two moveRight calls then go from 4 to 0 to 1.
        selection.moveLeft();
        Assert.Equal(new[] { false, false, false, false, true }, Array.ConvertAll(selection.vehicles, v => v.activeSelf));
        Assert.True(selection.descriptions[4].activeSelf && !selection.descriptions[0].activeSelf);
        selection.moveRight();
        selection.moveRight();
        Assert.Equal(new[] { false, true, false, false, false }, Array.ConvertAll(selection.vehicles, v => v.activeSelf));
        // Choosing saves index 1 as selectedVehicle and loads levelName.
        selection.vehiclesSelection();
        Assert.Equal(("level3", 1), (Loaded, PlayerPrefs.GetInt("selectedVehicle")));
        selection.backToMain();
        Assert.Equal("StartMenu", Loaded);
    }

    [Fact]
    public void Job05_SceneCar_OverridesTheSavedVehicle()
    {
        PlayerPrefs.SetInt("selectedVehicle", 1);
        var scene = Obj("car");
        // The holder is inactive while carNumber is set. Activating it alone, with no frame run,
        // overwrites the saved 1 with 3.
        scene.SetActive(false);
        scene.AddComponent<WHATcAR>().carNumber = 3;
        scene.SetActive(true);
        Assert.Equal(3, PlayerPrefs.GetInt("selectedVehicle"));
    }

    [Fact]
    public void Job06_PlaneSpawn_KeepsOnlyTheSelectedPlane()
    {
        PlayerPrefs.SetInt("selectedVehicle", 1);
        var planes = Objects(3);
        // Plane 1 starts inactive; after start it is active and the other planes are destroyed.
        planes[1].SetActive(false);
        Obj("spawn").AddComponent<landingPlane>().planes = planes;
        Run(0.02f);
        Assert.True(planes[1] && planes[1].activeSelf);
        Assert.False(planes[0] || planes[2]);
    }

    [Fact]
    public void Job07_PaintAndDecal_ColoursTheBodyAndShowsOneDecal()
    {
        VinalManager.SELECTED_COLOR = new Color(1, 0, 0);
        // SELECTED_VINAL 1 shows vinals[1] only, while 3 with three decals shows none.
        VinalManager.SELECTED_VINAL = 1;
        var paint = Obj("car").AddComponent<VinalManager>();
        paint.CarBodyMateril = new Material();
        paint.vinals = Objects(3);
        Run(0.02f);
        Assert.Equal(new Color(1, 0, 0), paint.CarBodyMateril.color);
        Assert.Equal(new[] { false, true, false }, Array.ConvertAll(paint.vinals, v => v.activeSelf));

        VinalManager.SELECTED_VINAL = 3;
        var other = Obj("other car").AddComponent<VinalManager>();
        other.CarBodyMateril = new Material();
        other.vinals = Objects(3);
        Run(0.02f);
        Assert.DoesNotContain(other.vinals, v => v.activeSelf);
    }

    [Fact]
    public void Job08_CoinTotal_ShowsTheSavedCount()
    {
        PlayerPrefs.SetInt("count", 42);
        var panel = Obj("coins panel");
        var label = Obj("label").AddComponent<Text>();
        label.transform.parent = panel.transform;
        // coins is given the panel, not the label, and the saved count appears on the panel's Text
        // child.
        Obj("coins").AddComponent<coins>().countText = panel;
        Run(0.02f);
        Assert.Equal("42", label.text);
    }

    [Fact]
    public void Job09_SlidingPanel_SetsTheAnimatorAndSwapsTheButtons()
    {
        var mover = Obj("panel").AddComponent<buttonMover>();
        mover.mAnimator = mover.gameObject.AddComponent<Animator>();
        mover.btn1 = Obj("in button");
        mover.btn2 = Obj("out button");
        // panalMoverIN sets isIN, hides btn1 and shows btn2; panalMoverout reverses the flags and
        // the buttons.
        mover.panalMoverIN();
        Assert.True(mover.mAnimator.GetBool("isIN") && !mover.mAnimator.GetBool("isOut"));
        Assert.True(!mover.btn1.activeSelf && mover.btn2.activeSelf);
        mover.panalMoverout();
        Assert.True(!mover.mAnimator.GetBool("isIN") && mover.mAnimator.GetBool("isOut"));
        Assert.True(mover.btn1.activeSelf && !mover.btn2.activeSelf);
    }

    [Fact]
    public void Job10_ScrollPages_MoveBetweenEndsAndStartAtTheLevel()
    {
        var view = Obj("view").AddComponent<nextview>();
        view.mScrollbar = Obj("scrollbar").AddComponent<Scrollbar>();
        view.nextbtn = Obj("next");
        view.backbtn = Obj("back");
        // next moves the scrollbar to 0.99 and swaps to the back button; back returns it to 0.
        view.next();
        Run(0.02f);
        Assert.Equal(0.99f, view.mScrollbar.value);
        Assert.True(view.backbtn.activeSelf && !view.nextbtn.activeSelf);
        view.back();
        Run(0.02f);
        Assert.Equal(0f, view.mScrollbar.value);
        Assert.True(view.nextbtn.activeSelf && !view.backbtn.activeSelf);

        // With currentLevel 3, scrollValue sets the bar to values[3], which is 0.3.
        PlayerPositionManager.currentLevel = 3;
        var start = Obj("levels").AddComponent<scrollValue>();
        start.values = new[] { 0f, 0.1f, 0.2f, 0.3f, 0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f };
        start.mScrollbar = view.mScrollbar;
        Run(0.02f);
        Assert.Equal(0.3f, view.mScrollbar.value);
    }

    [Fact]
    public void Job11_Music_PlaysTheFirstClipThenTheNextWrappingAfterTheLast()
    {
        var music = Obj("music").AddComponent<changeMusic>();
        music.sounds = new[] { new AudioClip(), new AudioClip(), new AudioClip() };
        music.currentmus = music.gameObject.AddComponent<AudioSource>();
        Run(0.02f);
        // Start plays sounds[0]. Each changeMus call steps to the next clip, 0 to 1 to 2, and
        // wraps from 2 back to 0.
        Assert.Same(music.sounds[0], music.currentmus.clip);
        Assert.True(music.currentmus.isPlaying);
        music.changeMus();
        music.changeMus();
        Assert.Same(music.sounds[2], music.currentmus.clip);
        music.changeMus();
        Assert.Same(music.sounds[0], music.currentmus.clip);
    }

    [Fact]
    public void Job12_FrameRate_TurnsVSyncOffAndOnlyRaisesTheTarget()
    {
        // vSync 1 and a 30 fps target become 0 and 60. A target already at 120 stays 120, so the
        // script only raises the target.
        QualitySettings.vSyncCount = 1;
        Application.targetFrameRate = 30;
        Obj("fps").AddComponent<fpsincreaser>().targetRate = 60;
        Run(0.02f);
        Assert.Equal((0, 60), (QualitySettings.vSyncCount, Application.targetFrameRate));
        Application.targetFrameRate = 120;
        Run(0.02f);
        Assert.Equal(120, Application.targetFrameRate);
    }
}
