/*
 * Checks the level rules of the gameplay scripts. Each test builds, in a fresh scene from
 * SceneTest, only the objects a script reads, and sets the PlayerPrefs mode and
 * PlayerPositionManager.currentLevel where a rule depends on them. It then drives the script by
 * running 0.02 s frames or by calling its trigger and collision handlers through SendMessage.
 * Results are read from GameManager's two panels, Time.timeScale, active flags and text labels.
 * Delayed outcomes go through After, which requires the outcome to be absent 0.1 s early and
 * present 0.1 s late, so each test pins both the rule and its timing.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelRuleTests : SceneTest
{
    /// <summary>
    /// Builds a TimeManager with its holder inactive, so that timerText, times and mGameManager are
    /// all set before Unity runs the component's Awake and OnEnable. Activating the holder at the
    /// end lets it start with every reference in place.
    /// </summary>
    static TimeManager Timer(GameManager manager)
    {
        var holder = Obj("timer");
        holder.SetActive(false);
        var timer = holder.AddComponent<TimeManager>();
        timer.timerText = Obj("timer text").AddComponent<Text>();
        timer.times = new float[] { 65, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        timer.mGameManager = manager;
        holder.SetActive(true);
        return timer;
    }

    [Fact]
    public void Job13_LevelEnd_ShowsItsPanelAndPauses()
    {
        var manager = Manager();
        // One frame lets GameManager start, and both panels must still be hidden before either
        // level end is triggered.
        Run(0.02f);
        Assert.False(manager.levelCompletePanel.activeSelf || manager.levelFailedPanel.activeSelf);
        manager.levelComplete();
        Assert.Equal((true, 0f), (manager.levelCompletePanel.activeSelf, Time.timeScale));
        // levelComplete left time at 0, so it is reset to 1 here; otherwise the next assertion
        // could pass without levelFailed pausing anything itself.
        Time.timeScale = 1;
        manager.levelFailed();
        Assert.Equal((true, 0f), (manager.levelFailedPanel.activeSelf, Time.timeScale));
    }

    [Fact]
    public void Job14_Timer_CountsDownAndFailsTimedModeOnceAtZero()
    {
        PlayerPrefs.SetInt("mode", 1);
        var manager = Manager();
        var timer = Timer(manager);
        // After one second the label reads 00:01:04, which is 64 s left of a 65 s start. After
        // then expects no failure at 63.9 further seconds, and expects the failed panel with the
        // timer stopped at 64.1, about 65 s in total.
        Run(1);
        Assert.Equal("00:01:04", timer.timerText.text);
        After(64, () => manager.levelFailedPanel.activeSelf && TimeManager.isTimerStoped);
    }

    [Fact]
    public void Timer_NeverFailsInFreeModeAndShowsNoTimeOnLevel10()
    {
        PlayerPrefs.SetInt("mode", 2);
        // With mode 2 and level 10, the label must still be empty after two seconds and nothing
        // may fail.
        PlayerPositionManager.currentLevel = 10;
        var manager = Manager();
        var timer = Timer(manager);
        Run(2);
        Assert.Equal("", timer.timerText.text);
        Assert.False(manager.levelFailedPanel.activeSelf);
    }

    [Fact]
    public void Job15_ModeHud_ShowsTheTimerInTimedModeOnly()
    {
        PlayerPrefs.SetInt("mode", 1);
        var timed = Obj("hud").AddComponent<whoMode>();
        timed.timeElements = Obj("time");
        // The timed hud's elements start hidden so that it visibly turns them on; the free hud's
        // elements start active so that it visibly turns them off.
        timed.timeElements.SetActive(false);
        Run(0.02f);
        Assert.True(timed.timeElements.activeSelf);
        PlayerPrefs.SetInt("mode", 2);
        var free = Obj("hud").AddComponent<whoMode>();
        free.timeElements = Obj("time");
        Run(0.02f);
        Assert.False(free.timeElements.activeSelf);
    }

    [Fact]
    public void Job16_Rings_OnlyThePlayerCollectsAndTheNextRingShows()
    {
        // With currentLevel 2, the target label is expected to show the level3Collections string.
        PlayerPositionManager.currentLevel = 2;
        var rings = Obj("rings").AddComponent<RingCollectionOfLevels>();
        rings.level3Collections = "5";
        rings.howManyItemstext = Obj("target").AddComponent<Text>();
        rings.itemsCounttext = Obj("count").AddComponent<Text>();
        var ring = Obj("ring 1").AddComponent<point>();
        ring.nextPoint = Obj("ring 2");
        ring.nextPoint.SetActive(false);
        Run(0.02f);
        Assert.Equal("5", rings.howManyItemstext.text);

        // SendMessage calls the handler at once, without physics. A collider not tagged Player
        // must leave the count at "0", the ring in place and the next ring hidden.
        ring.gameObject.SendMessage("OnTriggerEnter", Obj("bird").AddComponent<Collider>());
        Run(0.02f);
        Assert.Equal("0", rings.itemsCounttext.text);
        Assert.True(ring && !ring.nextPoint.activeSelf);
        // The player collects the ring: the count becomes "1", the ring is destroyed so it
        // compares as false, and the next ring is shown.
        ring.gameObject.SendMessage("OnTriggerEnter", Player());
        Run(0.02f);
        Assert.Equal("1", rings.itemsCounttext.text);
        Assert.True(!ring && ring.nextPoint.activeSelf);
    }

    [Fact]
    public void Job17_Coins_TheTenthCompletesTheLevelTwoSecondsLater()
    {
        PlayerPositionManager.currentLevel = 4;
        var manager = Manager();
        var coins = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            coins[i] = Obj("coin");
            coins[i].AddComponent<coinDestinationMission>();
            coins[i].AddComponent<MapMarker>();
        }
        var player = Player();
        Run(0.02f);
        // Nine distinct coins are collected. Coin 0 is then entered again and coin 1 is hit by a
        // non-player collider; neither may count as the tenth, which the three quiet seconds below
        // confirm. A collected coin loses its MapMarker.
        for (int i = 0; i < 9; i++) coins[i].SendMessage("OnTriggerEnter", player);
        coins[0].SendMessage("OnTriggerEnter", player);
        coins[1].SendMessage("OnTriggerEnter", Obj("rock").AddComponent<Collider>());
        Assert.Null(coins[0].GetComponent<MapMarker>());
        Run(3);
        Assert.False(manager.levelCompletePanel.activeSelf);
        // Only the tenth distinct coin completes the level, 2 s later: the panel is hidden at 1.9
        // s and shown at 2.1 s.
        coins[9].SendMessage("OnTriggerEnter", player);
        After(2, () => manager.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void Job17_Lion_DiesOnCollisionAndCompletesTheLevelTwoSecondsLater()
    {
        PlayerPositionManager.currentLevel = 5;
        var manager = Manager();
        // The lion is tagged lion and carries an Animation, so the death clip can be checked.
        var lion = Obj("lion", "lion");
        var animation = lion.AddComponent<Animation>();
        lion.AddComponent<coinDestinationMission>();
        Run(0.02f);
        // The collision with the player starts "death" at once. After 2 s the lion object is
        // destroyed and the level is complete.
        lion.SendMessage("OnCollisionEnter", new Collision(Player().gameObject));
        Assert.True(animation.IsPlaying("death"));
        After(2, () => !lion && manager.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void Job18_Boarding_ReleasesThePlaneOnceEnoughPassengersAreAboard()
    {
        PlayerPositionManager.currentLevel = 2;
        // The door is tagged target and counts passengers with girlsCount. The camera, plane and
        // stairs carry the tags passangerCamera, Player and stair.
        var target = Obj("door", "target");
        target.AddComponent<girlsCount>();
        var camera = Obj("passenger camera", "passangerCamera");
        var plane = Obj("plane", "Player").AddComponent<Rigidbody>();
        var stairs = Obj("stairs", "stair");
        var mission = Obj("mission").AddComponent<levelTwoMission>();
        mission.helper = Obj("helper");
        Run(0.02f);
        // At start the plane is held kinematic and the helper is hidden.
        Assert.True(plane.isKinematic && !mission.helper.activeSelf);

        var passengers = new Collider[3];
        for (int i = 0; i < 3; i++) passengers[i] = Obj("passenger", "girl").AddComponent<Collider>();
        // Two passengers board: the first is deactivated, but the plane stays held and the stairs
        // stay up, so two are not enough.
        target.SendMessage("OnTriggerEnter", passengers[0]);
        target.SendMessage("OnTriggerEnter", passengers[1]);
        Run(0.02f);
        Assert.False(passengers[0].gameObject.activeSelf);
        Assert.True(plane.isKinematic && stairs.activeSelf);
        // The third passenger releases the plane and hides the stairs and the passenger camera.
        // After's early check needs the helper visible at 2.9 s, so it is shown on release and
        // hidden about 3 s later.
        target.SendMessage("OnTriggerEnter", passengers[2]);
        Run(0.02f);
        Assert.False(plane.isKinematic || stairs.activeSelf || camera.activeSelf);
        After(3, () => !mission.helper.activeSelf);
    }

    /// <summary>
    /// Builds a planeLanding whose dummy plane sits dummyDistance along z. The finish line stays at
    /// the origin, so that z is the dummy's distance to it.
    /// </summary>
    static planeLanding Landing(float dummyDistance)
    {
        var landing = Obj("landing").AddComponent<planeLanding>();
        landing.landingDummyPlane = Obj("dummy plane");
        landing.landingDummyPlane.transform.position = new Vector3(0, 0, dummyDistance);
        landing.dummyPlanetext = Obj("dummy distance").AddComponent<Text>();
        landing.originalPlaneDistance = Obj("plane distance");
        landing.finishline = Obj("finish line");
        return landing;
    }

    [Fact]
    public void Job19_Landing_SwapsInTheDummyAndCompletesNearTheFinishLine()
    {
        PlayerPositionManager.currentLevel = 1;
        var manager = Manager();
        var landing = Landing(20);
        Run(0.02f);
        // Before the player arrives, the dummy and its distance label are hidden.
        Assert.False(landing.landingDummyPlane.activeSelf || landing.dummyPlanetext.enabled);
        var player = Player();
        // Entering hides the player and the real plane's distance display, and shows the dummy
        // with its label reading "20" for the dummy at z 20.
        landing.gameObject.SendMessage("OnTriggerEnter", player);
        Run(0.02f);
        Assert.False(player.gameObject.activeSelf || landing.originalPlaneDistance.activeSelf);
        Assert.True(landing.landingDummyPlane.activeSelf && landing.dummyPlanetext.enabled);
        Assert.Equal("20", landing.dummyPlanetext.text);
        // At 7.5 from the finish line nothing completes; at 6.5 the level completes within one
        // frame, so the threshold lies between the two.
        landing.landingDummyPlane.transform.position = new Vector3(0, 0, 7.5f);
        Run(0.02f);
        Assert.False(manager.levelCompletePanel.activeSelf);
        landing.landingDummyPlane.transform.position = new Vector3(0, 0, 6.5f);
        Run(0.02f);
        Assert.True(manager.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void Landing_PastLevel4_NeverCompletes()
    {
        PlayerPositionManager.currentLevel = 5;
        var manager = Manager();
        // At level 5 the dummy sits right on the finish line, and still nothing completes.
        Landing(0);
        Run(0.1f);
        Assert.False(manager.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void Job20_FlightToDestination_PausesOnceNearAndCompletesOnArrival()
    {
        var manager = Manager();
        var player = Player();
        // The destination is at the origin, so the player's x is the distance shown: "2000" here,
        // with no stop prompt yet.
        player.transform.position = new Vector3(2000, 0, 0);
        var destination = Obj("destination").AddComponent<aeroplanemissionComplete1>();
        destination.distanceTxt = Obj("distance").AddComponent<Text>();
        destination.stopHelper = Obj("stop prompt");
        destination.scrollbar = Obj("throttle").AddComponent<Scrollbar>();
        destination.scrollbar.value = 1;
        Run(0.02f);
        Assert.Equal("2000", destination.distanceTxt.text);
        Assert.False(destination.stopHelper.activeSelf);

        // At 1000 the stop prompt appears and time is paused within 0.1 s, while the throttle
        // scrollbar is still at 1.
        player.transform.position = new Vector3(1000, 0, 0);
        Run(0.1f);
        Assert.Equal((true, 0f), (destination.stopHelper.activeSelf, Time.timeScale));
        // Pulling the throttle to 0 hides the prompt and resumes time. Pushing it back to 1 at the
        // same distance must not pause again.
        destination.scrollbar.value = 0;
        Run(0.02f);
        Assert.Equal((false, 1f), (destination.stopHelper.activeSelf, Time.timeScale));
        destination.scrollbar.value = 1;
        Run(0.1f);
        Assert.Equal((false, 1f), (destination.stopHelper.activeSelf, Time.timeScale));

        // Arriving completes the level at once, with no delay.
        destination.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.True(manager.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void Job21_FinishLine_SwapsToTheActionCameraAndCompletesThreeSecondsLater()
    {
        var manager = Manager();
        // The main camera and the arrow carry their tags; the action camera is handed over through
        // findCameras, with its AudioListener off.
        var mainCamera = Obj("main camera", "MainCamera");
        var actionCamera = Obj("action camera");
        var listener = actionCamera.AddComponent<AudioListener>();
        listener.enabled = false;
        var arrow = Obj("arrow", "arrow");
        Obj("cameras").AddComponent<findCameras>().carActionCamera = actionCamera;
        var finish = Obj("finish line").AddComponent<levelComplete>();
        var player = Player();
        Run(0.1f);
        // After startup the action camera is hidden.
        Assert.False(actionCamera.activeSelf);

        // Crossing the line at once hides the main camera and the arrow and shows the action
        // camera with its listener on. The level completes 3 s later, and time is then paused, as
        // in Job13.
        finish.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.False(mainCamera.activeSelf);
        Assert.True(actionCamera.activeSelf && listener.enabled);
        Assert.False(arrow.activeSelf);
        After(3, () => manager.levelCompletePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Job22_Delivery_CompletesForADestinationGirlOnly()
    {
        var manager = Manager();
        var finish = Obj("finish cube");
        finish.AddComponent<finishcube>();
        Run(0.02f);
        // The player alone does not finish; a collider tagged DestinationGirl5 completes the level
        // at once.
        finish.SendMessage("OnTriggerEnter", Player());
        Assert.False(manager.levelCompletePanel.activeSelf);
        finish.SendMessage("OnTriggerEnter", Obj("girl", "DestinationGirl5").AddComponent<Collider>());
        Assert.True(manager.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void Job23_HoldZone_FillsWhileStayingEmptiesOnLeavingAndOpensTheFinish()
    {
        var zone = Obj("zone").AddComponent<nextDestination>();
        zone.fillimg = Obj("fill").AddComponent<Image>();
        zone.parentFill = Obj("bar");
        zone.FinishLine = Obj("finish line");
        zone.FinishLine.SetActive(false);
        zone.thisBox = Obj("box");
        var player = Player();
        Run(0.02f);
        // Each OnTriggerStay call adds about 0.01 to the fill, counted per call rather than per
        // frame: 50 calls give 0.5, checked to 3 decimals for float rounding.
        for (int i = 0; i < 50; i++) zone.gameObject.SendMessage("OnTriggerStay", player);
        Assert.Equal(0.5f, zone.fillimg.fillAmount, 3);
        // Leaving the zone empties the bar at once.
        zone.gameObject.SendMessage("OnTriggerExit", player);
        Assert.Equal(0f, zone.fillimg.fillAmount);
        // 105 calls pass the full 1.0 reached after 100: the bar is hidden, the box is destroyed
        // and the finish line is shown.
        for (int i = 0; i < 105; i++) zone.gameObject.SendMessage("OnTriggerStay", player);
        Assert.False(zone.parentFill.activeSelf || zone.thisBox);
        Assert.True(zone.FinishLine.activeSelf);
    }

    [Fact]
    public void Job24_Crash_HillShowsTheExplosionAndFailsOneSecondLater()
    {
        var manager = Manager();
        var car = Obj("car").AddComponent<collisionDetector>();
        car.explosion = Obj("explosion");
        Run(0.02f);
        Assert.False(car.explosion.activeSelf);
        // A collider tagged hill shows the explosion at once, and the level fails 1 s later.
        car.gameObject.SendMessage("OnTriggerEnter", Obj("hill", "hill").AddComponent<Collider>());
        Assert.True(car.explosion.activeSelf);
        After(1, () => manager.levelFailedPanel.activeSelf);
    }

    [Fact]
    public void Job24_Crash_WaterFailsAtOnceOrOneSecondLater()
    {
        var manager = Manager();
        var water = Obj("water");
        water.AddComponent<waterFail>();
        var lake = Obj("lake");
        lake.AddComponent<waterFailedMission>();
        Run(0.02f);
        // The lake with waterFailedMission fails 1 s after the player enters. The panel is then
        // hidden again, so the water with waterFail can be seen to fail at once.
        lake.SendMessage("OnTriggerEnter", Player());
        After(1, () => manager.levelFailedPanel.activeSelf);
        manager.levelFailedPanel.SetActive(false);
        water.SendMessage("OnTriggerEnter", Player());
        Assert.True(manager.levelFailedPanel.activeSelf);
    }

    [Fact]
    public void Job24_Crash_CargoOnTheTerrainFailsTwoSecondsLater()
    {
        var manager = Manager();
        var cargo = Obj("cargo");
        cargo.AddComponent<levelObjects>();
        Run(0.02f);
        // A collision with an object tagged terrain fails the level 2 s later.
        cargo.SendMessage("OnCollisionEnter", new Collision(Obj("terrain", "terrain")));
        After(2, () => manager.levelFailedPanel.activeSelf);
    }

    [Fact]
    public void Job25_Water_SwapsTheTyresShowsTheOverlayAndWhitensTheSand()
    {
        var sand = Obj("sand", "sand").AddComponent<ParticleSystem>();
        // The sand starts non-white so that the change to white is visible.
        sand.startColor = new Color(0.8f, 0.7f, 0.4f);
        var car = Obj("car");
        car.AddComponent<waterEffect>();
        var tyres = car.AddComponent<waterhit>();
        tyres.originalTires = Objects(2);
        tyres.myTires = Objects(2);
        tyres.waterImage = Obj("overlay");
        tyres.waterImage.SetActive(false);
        Run(0.02f);
        // Before any water, the original tyres show and the water tyres are hidden; index 1 is
        // checked for each pair.
        Assert.True(tyres.originalTires[1].activeSelf && !tyres.myTires[1].activeSelf);

        var water = Obj("water", "water").AddComponent<Collider>();
        // Entering and staying on a collider tagged water shows the overlay, swaps to the water
        // tyres and turns the sand white.
        car.SendMessage("OnTriggerEnter", water);
        car.SendMessage("OnTriggerStay", water);
        Assert.True(tyres.waterImage.activeSelf && tyres.myTires[1].activeSelf && !tyres.originalTires[1].activeSelf);
        Assert.Equal(Color.white, sand.startColor);
        // The overlay hides again within 2.1 s while the car is still in the water; leaving the
        // water then restores the original tyres.
        Run(2.1f);
        Assert.False(tyres.waterImage.activeSelf);
        car.SendMessage("OnTriggerExit", water);
        Assert.True(tyres.originalTires[1].activeSelf && !tyres.myTires[1].activeSelf);
    }

    [Fact]
    public void Job26_Boost_LightensThePlayerInsideAndSetsItHeavyAfter()
    {
        var boost = Obj("boost");
        boost.AddComponent<speedUpCar>();
        var player = Player();
        var body = player.gameObject.AddComponent<Rigidbody>();
        // From 1000, the mass halves to 500 inside the boost and is 2500 after leaving, so leaving
        // does not restore the 1000.
        body.mass = 1000;
        boost.SendMessage("OnTriggerEnter", player);
        Assert.Equal(500, body.mass);
        boost.SendMessage("OnTriggerExit", player);
        Assert.Equal(2500, body.mass);
    }
}
