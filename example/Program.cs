// The start: no Unity runs here, so this program does the host's part. It builds each scene's
// objects from the project's scripts, with their fields set as a scene's inspector would, runs
// frames, delivers the trigger messages a scene's physics would, and builds the next scene when
// the scripts load one.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    const float Step = 0.02f;

    static int Main()
    {
        // The splash scene: frames until the scripts load the start menu.
        Console.WriteLine("scene: splash");
        new GameObject("splash").AddComponent<SplashManager>();
        FramesUntilScene("startMenu", 5);

        // The start menu opens the mode screen, where career mode is chosen.
        var menu = new GameObject("menu").AddComponent<SocailManager>();
        menu.loadingImg = new GameObject("loading image");
        Host.RunFrame(Step);
        menu.gotoLevel("modeSelection");
        Loaded("modeSelection");
        new GameObject("modes").AddComponent<modeManager>().careerMode();
        Loaded("levelSelection");

        // The level selection scene has no script here: its first level button does this.
        PlayerPositionManager.currentLevel = 0;
        Application.LoadLevel("vehicleSelection");
        Loaded("vehicleSelection");

        // Vehicle choice: two steps right, then the chosen vehicle's level loads.
        var selection = Inactive<SelectionManager>("selection");
        selection.vehicles = Objects("vehicle", 5);
        selection.descriptions = Objects("description", 5);
        selection.levelName = "level1";
        selection.gameObject.SetActive(true);
        Host.RunFrame(Step);
        selection.moveRight();
        selection.moveRight();
        Console.WriteLine("vehicle chosen: " + SelectionManager.carIndex);
        selection.vehiclesSelection();
        Loaded("level1");

        // The career level: a timer, three rings and the finish line behind them.
        var manager = new GameObject("game").AddComponent<GameManager>();
        manager.levelCompletePanel = new GameObject("complete panel");
        manager.levelFailedPanel = new GameObject("failed panel");
        var timer = Inactive<TimeManager>("timer");
        timer.timerText = new GameObject("timer text").AddComponent<Text>();
        timer.times = new float[] { 90, 120, 120, 150, 150, 180, 180, 200, 200, 240 };
        timer.mGameManager = manager;
        timer.gameObject.SetActive(true);
        new GameObject("hud").AddComponent<whoMode>().timeElements = new GameObject("time elements");
        var rings = new GameObject("rings").AddComponent<RingCollectionOfLevels>();
        rings.level1Collections = "3";
        rings.howManyItemstext = new GameObject("target text").AddComponent<Text>();
        rings.itemsCounttext = new GameObject("count text").AddComponent<Text>();
        new GameObject("main camera") { tag = "MainCamera" };
        new GameObject("arrow") { tag = "arrow" };
        var actionCamera = new GameObject("action camera");
        actionCamera.AddComponent<AudioListener>().enabled = false;
        new GameObject("cameras").AddComponent<findCameras>().carActionCamera = actionCamera;
        var finish = new GameObject("finish line");
        finish.AddComponent<levelComplete>();
        finish.SetActive(false);
        var chain = new point[3];
        for (int i = chain.Length - 1; i >= 0; i--)
        {
            chain[i] = new GameObject("ring " + (i + 1)).AddComponent<point>();
            chain[i].nextPoint = i == chain.Length - 1 ? finish : chain[i + 1].gameObject;
            if (i > 0) chain[i].gameObject.SetActive(false);
        }
        var player = new GameObject("player") { tag = "Player" }.AddComponent<Collider>();
        Host.RunFrame(Step);
        Console.WriteLine("rings to collect: " + rings.howManyItemstext.text);

        foreach (var ring in chain)
        {
            Frames(1.5f);
            ring.gameObject.SendMessage("OnTriggerEnter", player);
            Frames(0.02f);
            Console.WriteLine("timer " + timer.timerText.text + ", rings " + rings.itemsCounttext.text);
        }
        Frames(0.5f);
        finish.SendMessage("OnTriggerEnter", player);
        for (int i = 0; i < 500 && Time.timeScale > 0; i++) Host.RunFrame(Step);
        Console.WriteLine("timer " + timer.timerText.text + ", rings " + rings.itemsCounttext.text);
        if (manager.levelCompletePanel.activeSelf) Console.WriteLine("level complete panel shows");
        if (manager.levelFailedPanel.activeSelf) Console.WriteLine("level failed panel shows");
        return manager.levelCompletePanel.activeSelf ? 0 : 1;
    }

    static void Frames(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Step); i++) Host.RunFrame(Step);
    }

    static void FramesUntilScene(string name, float seconds)
    {
        for (int i = 0; i < seconds / Step && !IsLoaded(name); i++) Host.RunFrame(Step);
        Loaded(name);
    }

    static bool IsLoaded(string name) => string.Equals(SceneManager.GetActiveScene().name, name, StringComparison.OrdinalIgnoreCase);

    static void Loaded(string name)
    {
        if (!IsLoaded(name)) throw new InvalidOperationException("expected scene " + name + ", have " + SceneManager.GetActiveScene().name);
        Console.WriteLine("scene loaded: " + SceneManager.GetActiveScene().name + " at " + Time.time.ToString("0.00") + " s");
    }

    /// <summary>A script on an inactive object, so its Awake waits until its fields are set.</summary>
    static T Inactive<T>(string name) where T : MonoBehaviour, new()
    {
        var g = new GameObject(name);
        g.SetActive(false);
        return g.AddComponent<T>();
    }

    static GameObject[] Objects(string name, int count)
    {
        var objects = new GameObject[count];
        for (int i = 0; i < count; i++) objects[i] = new GameObject(name + " " + i);
        return objects;
    }
}
