/*
 * Plays the game end to end by feeding the program text commands such as "tap GameManager Play",
 * "frames N" and touch lines, then reads the scene and preferences back. Every test starts from
 * cleared preferences, time scale 1, a ready ad that finishes, and a fixed random seed, with
 * console output captured. Lookups by name or tag run afresh each time, so they show the scene as
 * of the last frame played. WaitUntil advances one frame at a time until a condition holds, and
 * CrystalAnd, Flick and ValueBeforeGone build on it to pick a crystal and target and throw one at
 * the other. Tests share static game state, so parallel runs are turned off.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of the game, each played through the scene that the start program sets up with its typed
/// commands. The stand-in's state is shared: each test loads the scene anew from empty preferences.
/// </summary>
public class GameTests
{
    /// <summary>
    /// UpPanels keeps this order, so expected panel arrays must list names in this order.
    /// </summary>
    static readonly string[] Panels = { "MainPanel", "InGamePanel", "beforeInGame", "PausePanel", "BeforeOverPanel", "GameOverPanel", "PraticePanel" };
    /// <summary>
    /// Holds everything written to the console, where the ad tests look for lines such as "ad
    /// shown: rewardedVideo".
    /// </summary>
    readonly StringWriter output = new StringWriter();
    /// <summary>
    /// Set only by Play; a test that reads it without calling Play sees null.
    /// </summary>
    ScoreGeneral sG;

    /// <summary>
    /// xUnit builds a new instance per test, so this reset runs before each one.
    /// </summary>
    public GameTests()
    {
        // Clears the stored best and First Fight so one test's values cannot reach the next; tests
        // needing stored values set them and call Program.Start again.
        PlayerPrefs.DeleteAll();
        // Pause and the arrival stages change the time scale, so it is put back here.
        Time.timeScale = 1f;
        Advertisement.ready = true;
        Advertisement.result = ShowResult.Finished;
        // A fixed seed makes spawn positions and timings repeat, which the frame budgets and exact
        // positions below rely on.
        UnityEngine.Random.InitState(1);
        // Redirected before Start so that output from the start is captured too.
        Console.SetOut(output);
        Program.Start();
    }

    static void Run(params string[] lines)
    {
        foreach (var line in lines)
            Program.Run(line);
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so a hidden panel counts as down.
    /// </summary>
    static bool Up(string name) { return GameObject.Find(name) != null; }

    /// <summary>
    /// Throws if no active object has this name, since Find then returns null.
    /// </summary>
    static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

    static string[] UpPanels() { return Panels.Where(Up).ToArray(); }

    static GameObject[] Tagged(string tag)
    {
        // Scans every active Transform and compares tag strings, so a tag with no matches gives an
        // empty array rather than an error.
        return UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(g => g.tag == tag).ToArray();
    }

    /// <summary>
    /// Explosions carry no tag, so they are picked out by their clone name.
    /// </summary>
    static GameObject[] Explosions() { return Tagged("Untagged").Where(g => g.name == "Explosion(Clone)").ToArray(); }

    /// <summary>
    /// Everything the spawners make; PathClear and the spawn counting both use this set.
    /// </summary>
    static GameObject[] Spawned() { return new[] { "Ast", "Missile", "ExtraFuel", "ExtraPoint", "gem" }.SelectMany(Tagged).ToArray(); }

    /// <summary>
    /// True only while the object still has an active Transform, so destroyed or deactivated
    /// objects count as gone.
    /// </summary>
    static bool Alive(GameObject g) { return UnityEngine.Object.FindObjectsOfType<Transform>().Any(t => t.gameObject == g); }

    /// <summary>
    /// Checks before each frame, so a condition already true plays no frames. With frames 3, up to
    /// three frames are played and the fourth false check fails the assert.
    /// </summary>
    static void WaitUntil(Func<bool> done, int frames)
    {
        for (var i = 0; !done(); i++)
        {
            Assert.True(i < frames, "not within " + frames + " frames");
            Run("frames 1");
        }
    }

    /// <summary>Plays frames until the object is gone, and gives the value as it was on the frame before.</summary>
    static float ValueBeforeGone(GameObject g, Func<float> value, int frames)
    {
        // Read first, in case the object is already gone before any frame is played.
        var before = value();
        WaitUntil(() =>
        {
            if (!Alive(g))
                return true;
            // Updated only while the object is still alive, so the value returned comes from the
            // frame before removal, before any score or fuel the collision added.
            before = value();
            return false;
        }, frames);
        return before;
    }

    void Play(bool spawning = false)
    {
        // One frame is played after the tap before ScoreGeneral is looked up.
        Run("tap GameManager Play", "frames 1");
        sG = Get<ScoreGeneral>("ScoreGeneral");
        // Dismissing the practice panel is what starts the spawners.
        if (spawning)
            Run("tap GameManager offPratice");
    }

    static GameObject Crystal()
    {
        GameObject crystal = null;
        // Crystals carry the "Ast" tag; only one above y 0 is taken, leaving room below to throw.
        WaitUntil(() => (crystal = Tagged("Ast").FirstOrDefault(g => g.transform.position.y > 0)) != null, 3000);
        return crystal;
    }

    /// <summary>Waits for a crystal in the upper half and a target above the lowest height with nothing else in the box they span.</summary>
    static (GameObject, GameObject) CrystalAnd(string tag, float lowest = -3)
    {
        (GameObject, GameObject) pair = default;
        // The default tuple has a null first item, so the wait goes on until some crystal and
        // target pair qualifies.
        WaitUntil(() => (pair = (from c in Tagged("Ast")
                                 from t in Tagged(tag)
                                 where c.transform.position.y > 0 && t.transform.position.y > lowest && PathClear(c.transform.position, t.transform.position)
                                 select (c, t)).FirstOrDefault()).Item1 != null, 3000);
        return pair;
    }

    /// <summary>
    /// Blocks on any spawned object or planet inside the box spanned by a and b, widened by 1 unit
    /// on each side. For a (0,2) and b (3,-1) the box is x -1 to 4, y -2 to 3, so an asteroid at
    /// (1.5,0.5) blocks. Objects exactly at a or b are the pair itself and are skipped.
    /// </summary>
    static bool PathClear(Vector3 a, Vector3 b)
    {
        return !Spawned().Concat(Tagged("Planet")).Select(g => g.transform.position).Any(p => !p.Equals(a) && !p.Equals(b)
            && p.x > Math.Min(a.x, b.x) - 1 && p.x < Math.Max(a.x, b.x) + 1 && p.y > Math.Min(a.y, b.y) - 1 && p.y < Math.Max(a.y, b.y) + 1);
    }

    static string Touch(string phase, Vector3 world, float dx = 0, float dy = 0)
    {
        // World to screen pixels is 100 per unit with the origin moved by (5,10), so world (0,0)
        // becomes pixel (500,1000); dx and dy are pixel offsets.
        return "touch 0 " + phase + " " + ((world.x + 5) * 100 + dx) + " " + ((world.y + 10) * 100 + dy);
    }

    /// <summary>The throw is drag × power / mass = drag / 10 units a second, aimed to meet the target half a scaled second later.</summary>
    static void Flick(GameObject crystal, Vector3 target, float targetFall)
    {
        var c = crystal.transform.position;
        // To cover the distance in half a second the speed must be twice the distance, and speed
        // is drag / 10, so drag is 20 × distance. A target 1.5 units right gives dx 30, a speed of
        // 3, and 1.5 units covered in 0.5 seconds.
        var dx = (target.x - c.x) * 20;
        // The vertical speed also gets 5 units a second added, the rate the asteroid test sees
        // crystals fall, and the target's own fall subtracted. HitShip passes 0; the bonus, fuel
        // and gem tests pass 5 or 7.
        var dy = ((target.y - c.y) * 2 + 5 - targetFall) * 10;
        // The moved and ended touches carry the same offset, so the drag at release equals the
        // aimed drag.
        Run(Touch("began", c), "frames 1", Touch("moved", c, dx, dy), "frames 1", Touch("ended", c, dx, dy), "frames 1");
    }

    /// <summary>Flicks a crystal at the ship, and gives the score as it was on the frame before they met.</summary>
    float HitShip()
    {
        // The lowest height is -7 because the ship sits low; its explosion is checked at y -6.
        var (crystal, ship) = CrystalAnd("ship", -7);
        Flick(crystal, ship.transform.position, 0);
        // Gives the score from the frame before the crystal vanished, so callers can compare it
        // with the score after the hit.
        return ValueBeforeGone(crystal, () => sG.score, 120);
    }

    [Fact]
    public void LaunchShowsTheMainMenuAndReadsTheStoredBest()
    {
        // Set before the second start so that this start reads 700.
        PlayerPrefs.SetInt("High Score", 700);
        Program.Start();
        Assert.Equal(new[] { "MainPanel" }, UpPanels());
        // The motor is not in the scene until play begins.
        Assert.False(Up("Motor"));
        Run("tap GameManager Play");
        Assert.Equal(700, Get<ScoreGeneral>("ScoreGeneral").HiScore);
    }

    [Fact]
    public void PlayStartsARunWithFullFuelAndTheHud()
    {
        PlayerPrefs.SetInt("High Score", 700);
        Program.Start();
        Run("tap GameManager Play");
        // Read straight after the tap, before any frame has drained fuel.
        Assert.Equal(100f, Get<Slider>("FuelSlider").value);
        Run("frames 1");
        // The practice panel shows because First Fight is still unset.
        Assert.Equal(new[] { "InGamePanel", "beforeInGame", "PraticePanel" }, UpPanels());
        Assert.True(Up("Motor"));
        Assert.Equal("Best:\n700", Get<Text>("HiScoreText").text);
        Assert.Equal("arr\n1/6", Get<Text>("ArrText").text);
        Assert.Equal("GEM \n0/100", Get<Text>("GemText").text);
    }

    [Fact]
    public void DismissingPracticeStoresTheFirstFightAndStartsSpawning()
    {
        Play();
        // While practice is up, baslami neither changes the speed nor spawns anything in 30
        // frames.
        Run("tap GameManager baslami", "frames 30");
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Tagged("Ast"));
        Run("tap GameManager offPratice");
        Assert.Equal(1, PlayerPrefs.GetInt("First Fight"));
        Assert.Equal(1.5f, Time.timeScale);
        // Over 150 frames (3.75 scaled seconds) a spawn comes about every 40th frame, but for the gaps.
        var spawned = new System.Collections.Generic.HashSet<GameObject>();
        var spawnFrames = 0;
        for (var i = 0; i < 150; i++)
        {
            Run("frames 1");
            // False when any object present this frame was not seen before; several new objects in
            // one frame count as one spawn frame.
            if (!spawned.IsSupersetOf(Spawned()))
                spawnFrames++;
            spawned.UnionWith(Spawned());
        }
        Assert.InRange(spawnFrames, 2, 3);

        // A later run skips the practice panel, and the tap on baslami starts the spawning.
        Run("tap GameManager GameOver", "tap GameManager MainMenu", "frames 1");
        // First Fight is now stored, so this run goes without the practice panel.
        Play();
        Assert.False(Up("PraticePanel"));
        Run("tap GameManager baslami");
        WaitUntil(() => Spawned().Any(), 90);
    }

    [Fact]
    public void AsteroidsAndMissilesRainAroundTheirSpawnersAfterTheirStartWaits()
    {
        Play();
        // No asteroid exists after 290 frames; one appears within the next 20.
        Run("frames 290");
        Assert.Empty(Tagged("Ast"));
        WaitUntil(() => Tagged("Ast").Any(), 20);
        var asteroid = Tagged("Ast")[0].transform;
        Assert.InRange(asteroid.position.x, -4.5f, -3.5f);
        var y = asteroid.position.y;
        Run("frames 60");
        // Falls 5 units in 60 frames and is turned to 300 degrees about y.
        Assert.Equal(y - 5f, asteroid.position.y, 2);
        Assert.Equal(300f, asteroid.rotation.eulerAngles.y, 2);

        WaitUntil(() => Tagged("Missile").Any(), 200);
        var missile = Tagged("Missile")[0].transform;
        // Missiles spawn at exactly x 2.2 and fall 3.5 units in 30 frames.
        Assert.Equal(2.2f, missile.position.x);
        y = missile.position.y;
        Run("frames 30");
        Assert.Equal(y - 3.5f, missile.position.y, 2);
    }

    [Fact]
    public void AFlickThrowsTheCrystalWithItsDragTimesPower()
    {
        Play(true);
        var crystal = Crystal();
        var at = crystal.transform.position;
        // Only the drag at release counts: the end offset (60,80) pixels divided by 10 gives speed
        // (6,8), while the move to (30,40) does not set the throw.
        Run(Touch("began", at), "frames 1", Touch("moved", at, 30, 40), "frames 1", Touch("ended", at, 60, 80), "frames 1");
        var velocity = crystal.GetComponent<Rigidbody>().velocity;
        Assert.Equal(6f, velocity.x, 3);
        Assert.Equal(8f, velocity.y, 3);
    }

    [Fact]
    public void AFlickNeedsFivePixelsThenThrowsAfterHalfASecondHeldButNotWhilePaused()
    {
        Play(true);
        var crystal = Crystal();
        var body = crystal.GetComponent<Rigidbody>();
        var at = crystal.transform.position;
        // A 4-pixel drag is below the threshold, so releasing throws nothing.
        Run(Touch("began", at), "frames 1", Touch("moved", at, 4), "frames 1", Touch("ended", at, 4), "frames 1");
        Assert.Equal(0f, body.velocity.x);

        at = crystal.transform.position;
        Run(Touch("began", at), "frames 1", Touch("moved", at, 5), "frames 1");
        // Held at a 5-pixel drag, 28 stationary frames are not yet enough to throw.
        for (var i = 0; i < 28; i++)
            Run(Touch("stationary", at, 5), "frames 1");
        Assert.Equal(0f, body.velocity.x);
        Run(Touch("stationary", at, 5), "frames 1", Touch("stationary", at, 5), "frames 1", Touch("stationary", at, 5), "frames 1");
        // Three more held frames throw at 5 / 10 = 0.5 while the finger is still down.
        Assert.Equal(0.5f, body.velocity.x, 3);

        Run("tap GameManager Pause");
        at = crystal.transform.position;
        // While paused, a full 100-pixel flick leaves the speed unchanged.
        Run(Touch("began", at), "frames 1", Touch("moved", at, 50), "frames 1", Touch("ended", at, 100), "frames 1");
        Assert.Equal(0.5f, body.velocity.x, 3);
    }

    [Fact]
    public void ACrystalMeetingABonusScoresAHundredAndBothExplode()
    {
        Play(true);
        var (crystal, bonus) = CrystalAnd("ExtraPoint");
        Flick(crystal, bonus.transform.position, 5);
        // Score just before the bonus disappeared, plus 100.
        Assert.Equal(ValueBeforeGone(bonus, () => sG.score, 60) + 100, sG.score);
        Assert.False(Alive(crystal));
        var popup = Assert.Single(UnityEngine.Object.FindObjectsOfType<Text>(), t => t.gameObject.name == "+100(Clone)");
        var explosions = Explosions();
        // One explosion for the crystal and one for the bonus.
        Assert.Equal(2, explosions.Length);
        Run("frames 45");
        Assert.False(Alive(popup.gameObject));
        Assert.DoesNotContain(explosions, Alive);
    }

    [Fact]
    public void ACrystalMeetingFuelAddsThirty()
    {
        Play(true);
        var fuelSlider = Get<Slider>("FuelSlider");
        // Waiting until fuel is below 65 keeps the total under the slider's 100 after adding 30.
        WaitUntil(() => fuelSlider.value < 65f, 2000);
        var (crystal, fuel) = CrystalAnd("ExtraFuel");
        Flick(crystal, fuel.transform.position, 5);
        // The 0.03 is one frame's drain: 0.02 a frame at speed 1, shown by 98 after 100 frames,
        // times the 1.5 speed set by dismissing practice.
        Assert.Equal(ValueBeforeGone(fuel, () => fuelSlider.value, 60) + 30f - 0.03f, fuelSlider.value, 3);
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<Text>(), t => t.gameObject.name == "+Fuel(Clone)");
    }

    [Fact]
    public void AMissileMeetingTheBlockCostsAHundred()
    {
        Play();
        WaitUntil(() => Tagged("Missile").Any(), 600);
        var missile = Tagged("Missile")[0];
        // Given up to 300 frames for the missile to reach the block.
        Assert.Equal(ValueBeforeGone(missile, () => sG.score, 300) - 100, sG.score);
    }

    [Fact]
    public void ACrystalMeetingAGemCountsItAndTheHundredthPaysOnce()
    {
        Play(true);
        var (crystal, gem) = CrystalAnd("gem");
        Flick(crystal, gem.transform.position, 7);
        WaitUntil(() => !Alive(gem), 60);
        Run("frames 1");
        Assert.Equal("GEM \n1/100", Get<Text>("GemText").text);

        // Calls the gem counter directly to reach 100 without throwing 99 more crystals.
        for (var i = 0; i < 99; i++)
            sG.gemVe();
        var score = sG.score;
        Run("frames 1");
        Assert.Equal("+10000\npoints", Get<Text>("GemText").text);
        Assert.Equal(Color.yellow, Get<Text>("GemText").color);
        // More than 9000 rather than exactly 10000, allowing for other score changes in the same
        // frame.
        Assert.True(sG.score - score > 9000);
        // Later frames pay no second bonus.
        Run("frames 60");
        // Still under 11000 after 60 frames, so the 10000 was not paid a second time.
        Assert.True(sG.score - score < 11000);
    }

    [Fact]
    public void FuelDrainsAndWarnsUnderTwentyFiveUntilRefilled()
    {
        Play();
        var fuel = Get<Slider>("FuelSlider");
        Run("frames 99");
        // Play's frame plus 99 makes 100 frames at speed 1, draining 2.
        Assert.Equal(98f, fuel.value, 2);
        WaitUntil(() => fuel.value < 25f, 4000);
        // The warning brings one fuel pickup, not one a frame.
        var pickups = new System.Collections.Generic.HashSet<GameObject>();
        // Counts distinct pickup objects over 60 frames; the warning must bring exactly one.
        for (var i = 0; i < 60; i++)
        {
            Run("frames 1");
            pickups.UnionWith(Tagged("ExtraFuel"));
        }
        Assert.Single(pickups);
        Assert.Equal("Low Fuel", Get<Text>("LowFuel").text);
        Assert.Equal(Color.red, Get<Text>("FuelText").color);
        WaitUntil(() => Up("BeforeOverPanel"), 2000);
        // The continue screen comes when fuel reaches 0.
        Assert.Equal(0f, fuel.value);
        // Watching the ad continues the run and clears the warning text and colour.
        Run("tap GameManager ReklamCek", "frames 1");
        Assert.Equal("", Get<Text>("LowFuel").text);
        Assert.Equal(Color.white, Get<Text>("FuelText").color);
        // Fuel runs out again after the continue, and the continue screen comes back.
        WaitUntil(() => Up("BeforeOverPanel"), 6000);
    }

    [Fact]
    public void TheScoreTextsFollowTheScoreAndTheBestRisesPastTheOldBest()
    {
        // A low stored best lets one bonus pass it.
        PlayerPrefs.SetInt("High Score", 20);
        Program.Start();
        Play(true);
        var (crystal, bonus) = CrystalAnd("ExtraPoint");
        Flick(crystal, bonus.transform.position, 5);
        WaitUntil(() => sG.score > 20, 60);
        Assert.Equal(sG.score.ToString(), Get<Text>("ScoreText").text);
        Assert.Equal(sG.score.ToString(), sG.BeforeScore.text);
        // The in-run best text has a space before the line break, unlike the "Best:\n700" text set
        // at the start of a run.
        Assert.Equal("Best: \n" + sG.score, Get<Text>("HiScoreText").text);
        var best = sG.score;
        Run("tap GameManager GameOver", "frames 1");
        // The best is stored only on game over.
        Assert.Equal(best, PlayerPrefs.GetInt("High Score"));
        Assert.Equal("Score: \n" + sG.score, Get<Text>("LastScore").text);
    }

    [Fact]
    public void TheShipsFirstHitOffersTheContinueScreenAndTheSecondEndsTheGame()
    {
        Play(true);
        var ship = GameObject.Find("Ship");
        // A ship hit costs 10.
        Assert.Equal(HitShip() - 10, sG.score);
        Assert.False(ship.GetComponent<BoxCollider>().enabled);
        Assert.Contains(Explosions(), g => g.transform.position.y == -6f);
        Assert.Equal(0f, ship.GetComponent<SpriteRenderer>().color.a);
        // The HUD goes, leaving only beforeInGame and the continue screen.
        Assert.Equal(new[] { "beforeInGame", "BeforeOverPanel" }, UpPanels());

        Run("tap GameManager ReklamCek");
        // After the continue the collider comes back within 200 frames, so the ship can be hit
        // again.
        WaitUntil(() => ship.GetComponent<BoxCollider>().enabled, 200);
        HitShip();
        // A second hit skips the continue screen and goes straight to game over.
        Assert.Equal(new[] { "GameOverPanel" }, UpPanels());
    }

    [Fact]
    public void TheRewardedAdContinuesWithAFadedShipAndDoesNothingWhenNotReady()
    {
        Play(true);
        var ship = GameObject.Find("Ship");
        HitShip();
        Advertisement.ready = false;
        // With no ad ready the tap shows nothing and the continue screen stays.
        Run("tap GameManager ReklamCek", "frames 1");
        Assert.True(Up("BeforeOverPanel"));
        Assert.DoesNotContain("rewardedVideo", output.ToString());

        // An ad skipped before its end gives no continue.
        Advertisement.ready = true;
        Advertisement.result = ShowResult.Skipped;
        Run("tap GameManager ReklamCek", "frames 1");
        Assert.True(Up("BeforeOverPanel"));
        Advertisement.result = ShowResult.Finished;

        Run("tap GameManager ReklamCek");
        Assert.Contains("ad shown: rewardedVideo", output.ToString());
        Assert.Equal(new[] { "InGamePanel", "beforeInGame" }, UpPanels());
        Assert.Equal(100f, Get<Slider>("FuelSlider").value);
        // The continued ship is drawn at 0.3 alpha; its collider is still off after 110 frames and
        // back on by 130.
        Assert.Equal(0.3f, ship.GetComponent<SpriteRenderer>().color.a);
        Run("frames 110");
        Assert.False(ship.GetComponent<BoxCollider>().enabled);
        Run("frames 20");
        Assert.True(ship.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void TheVideoAdShowsOnlyWhenReady()
    {
        Advertisement.ready = false;
        // The video ad's tap goes to AdManager, not GameManager.
        Run("tap AdManager ReklamCekVideo");
        Assert.DoesNotContain("video", output.ToString());
        Advertisement.ready = true;
        Run("tap AdManager ReklamCekVideo");
        Assert.Contains("ad shown: video", output.ToString());
    }

    [Fact]
    public void GameOverShowsOnlyItsPanelAndNeverLowersTheStoredBest()
    {
        PlayerPrefs.SetInt("High Score", 500);
        Program.Start();
        Play();
        // Game over with a score below 500 leaves the stored 500 as it was.
        Run("tap GameManager GameOver");
        Assert.Equal(new[] { "GameOverPanel" }, UpPanels());
        Assert.Equal(500, PlayerPrefs.GetInt("High Score"));
    }

    [Fact]
    public void PauseFreezesTheRunAndASecondTapResumesIt()
    {
        Play(true);
        var crystal = Crystal().transform;
        var y = crystal.position.y;
        Run("tap GameManager Pause", "frames 30");
        Assert.True(Up("PausePanel"));
        Assert.False(Up("InGamePanel"));
        Assert.Equal(0f, Time.timeScale);
        // At time scale 0 the crystal does not move over 30 frames.
        Assert.Equal(y, crystal.position.y);
        Run("tap GameManager Pause", "frames 1");
        Assert.True(Up("InGamePanel"));
        Assert.False(Up("PausePanel"));
        Assert.Equal(1f, Time.timeScale);
        // The crystal falls again once resumed.
        Assert.True(crystal.position.y < y);
    }

    [Fact]
    public void MainMenuLoadsTheSceneAnewAndKeepsTheStoredBest()
    {
        PlayerPrefs.SetInt("High Score", 300);
        Program.Start();
        Play();
        // Waits until the score has changed, so its reset to 0 after the reload shows.
        WaitUntil(() => sG.score != 0, 1000);
        Run("tap GameManager GameOver", "tap GameManager MainMenu", "frames 1");
        Assert.Equal(new[] { "MainPanel" }, UpPanels());
        Play();
        Assert.Equal(0, sG.score);
        Assert.Equal("Best:\n300", Get<Text>("HiScoreText").text);
    }

    [Fact]
    public void EachArrivalBandSetsItsStageSpeedColourAndMaximum()
    {
        Play();
        var nebula = Get<NebulaController>("Nebula");
        var arrival = Get<Slider>("ArrivalSlider");
        Assert.Equal(500f, arrival.maxValue);
        var stages = new System.Collections.Generic.Dictionary<int, (float, float, Color)>();
        WaitUntil(() =>
        {
            // TryAdd keeps the first reading seen at each stage; Points100 adds points every frame
            // so all the bands are passed within 100 frames.
            stages.TryAdd(nebula.arrInt, (Time.timeScale, arrival.maxValue, nebula.GetComponent<ParticleSystem>().main.startColor));
            sG.Points100();
            return nebula.arrInt == 6;
        }, 100);
        // Stage 1 is checked elsewhere: speed 1.5 from practice and maximum 500.
        Assert.Equal((1.6f, 1500f, new Color(0.0551f, 0.3867f, 0.0383f, 0.1803f)), stages[2]);
        Assert.Equal((1.7f, 2500f, new Color(0.9795f, 0.1f, 0.559f, 0.1882f)), stages[3]);
        Assert.Equal((1.8f, 4000f, new Color(1f, 0.5168f, 0f, 0.1529f)), stages[4]);
        Assert.Equal((1.9f, 7000f, new Color(1f, 0.2305f, 0.1933f, 0.2039f)), stages[5]);
        Assert.Equal((2f, 900000f, new Color(0.8414f, 0.8943f, 0.9339f, 0.4627f)), stages[6]);
        Assert.Equal("arr\n6/6", Get<Text>("ArrText").text);

        // Resuming from a pause sets speed 1, and the stage sets its own again on the next frame.
        Run("tap GameManager Pause", "tap GameManager Pause");
        Assert.Equal(1f, Time.timeScale);
        Run("frames 1");
        // One frame later the stage speed of 2 is back.
        Assert.Equal(2f, Time.timeScale);
    }

    [Fact]
    public void TheTimerShowsMinutesAndSecondsAndEndsTheGameAtZero()
    {
        Play();
        var timer = Get<Text>("Timer");
        Run("frames 59");
        // Play's frame plus 59 makes 60 frames, one second off five minutes.
        Assert.Equal("4:59", timer.text);
        // Fuel runs out on the way, and each continue screen is answered with the ad.
        WaitUntil(() =>
        {
            // Each continue screen is answered with the ad, so the run lasts until the timer ends
            // it.
            if (Up("BeforeOverPanel"))
                Run("tap GameManager ReklamCek");
            return Up("GameOverPanel");
        }, 20000);
        // At zero the timer shows only "0", with no minutes.
        Assert.Equal("0", timer.text);
    }

    [Fact]
    public void APlanetInTheZoneShowsThePlanetSliderUntilItLeaves()
    {
        Play();
        var comed = UnityEngine.Object.FindObjectOfType<CheckComed>();
        var planetSlider = UnityEngine.Object.FindObjectOfType<CheckPlanet>().PlanetSlider;
        WaitUntil(() => planetSlider.activeSelf, 400);
        Assert.True(comed.geldimi);
        Run("frames 590");
        // After 590 more frames the planet slider reads 0; 20 frames later it reads 100.
        Assert.Equal(0f, planetSlider.GetComponent<Slider>().value);
        Run("frames 20");
        Assert.Equal(100f, planetSlider.GetComponent<Slider>().value);
        WaitUntil(() => !planetSlider.activeSelf, 200);
        Assert.False(comed.geldimi);
    }

    [Fact]
    public void SomethingInTheDangerZoneRaisesTheWarningUntilItLeaves()
    {
        Play(true);
        var animator = Get<Animator>("DangerSign");
        // The danger flags are waited for in order: in first, then out, each clearing the other.
        WaitUntil(() => animator.GetBool("indanger"), 3000);
        Assert.False(animator.GetBool("outdanger"));
        WaitUntil(() => animator.GetBool("outdanger"), 100);
        Assert.False(animator.GetBool("indanger"));
    }

    [Fact]
    public void TheBackgroundScrollsByItsVelocity()
    {
        var material = Get<Renderer>("Background").material;
        var y = material.mainTextureOffset.y;
        Run("frames 60");
        // The texture offset rises by 0.1 in 60 frames, with no Play needed.
        Assert.Equal(y + 0.1f, material.mainTextureOffset.y, 4);
    }

    [Fact]
    public void TheSoundToggleFlipsTheMusicsMute()
    {
        var music = Get<AudioSource>("Music");
        // Each tap flips the mute, so two taps restore it.
        Run("tap Music Kapatceneni");
        Assert.True(music.mute);
        Run("tap Music Kapatceneni");
        Assert.False(music.mute);
    }

    [Fact]
    public void TheAsteroidAndPlanetExplodeOnCall()
    {
        Run("tap Asteroid Destroy", "tap BigPlanet Destroy", "frames 1");
        Assert.False(Up("Asteroid"));
        Assert.False(Up("BigPlanet"));
        // Each destroy leaves an explosion where its object stood.
        Assert.Equal(new[] { new Vector3(-4, 5, 0), new Vector3(4, 5, 0) }, Explosions().Select(g => g.transform.position));
    }
}
