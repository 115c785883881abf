using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets up the scene "Game" as the engine would load it: the objects carry the real scripts, wired
/// as the scene wires them, with the scene's inspector values. Art is a blank placeholder.
/// The camera sees x from -5 to 5 and y from -10 to 10: screen pixel (X, Y) is world (X/100 - 5, Y/100 - 10).
/// </summary>
public static class GameScene
{
    public static void SetUp(string sceneName)
    {
        // The prefabs sit under an inactive holder, so that they never run until instantiated.
        var prefabs = Make("Prefabs");
        prefabs.SetActive(false);
        var explosion = Make("Explosion", 0, 0, prefabs);
        explosion.AddComponent<clearDestroy>();
        var crystal = Target(prefabs, "Ast");
        crystal.AddComponent<Rigidbody>().mass = 50f;
        crystal.AddComponent<AsteriodMove>();
        crystal.AddComponent<Temas>();
        var missile = Target(prefabs, "Missile");
        missile.AddComponent<MissileMove>();
        missile.AddComponent<MissileTarget>();
        missile.AddComponent<blockacarpti>();
        var fuel = Target(prefabs, "ExtraFuel");
        fuel.AddComponent<AsteriodMove>();
        fuel.AddComponent<MissileTarget>();
        var bonus = Target(prefabs, "ExtraPoint");
        bonus.AddComponent<AsteriodMove>();
        bonus.AddComponent<MissileTarget>();
        var gem = Make("gem", 0, 0, prefabs, "gem");
        gem.AddComponent<BoxCollider>();
        gem.AddComponent<gemPub>().afterGemExp = explosion;
        var planet = Make("Planet", 0, 0, prefabs, "Planet");
        planet.AddComponent<BoxCollider>();
        planet.AddComponent<AsteriodMove>();
        foreach (var target in new[] { crystal, missile, fuel, bonus })
            target.AddComponent<afterExp>().destroyedVersion = explosion;

        var camera = Make("MainCamera", -5, -10);
        camera.transform.position += new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<AstAddForce>();
        var background = Make("Background");
        background.AddComponent<Renderer>();
        background.AddComponent<BackgroundScript>().yVelocity = 0.1f;
        var music = Make("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<soundController>().sound = music.AddComponent<Toggle>();
        Make("Asteroid", -4, 5).AddComponent<AstExp>().destroyedVersion = explosion;
        Make("BigPlanet", 4, 5).AddComponent<afterPlanetExp>().destroyedVersionPlanet = explosion;

        var ship = Make("Ship", 0, -6, null, "ship");
        ship.AddComponent<SpriteRenderer>();
        ship.AddComponent<BoxCollider>();
        var player = ship.AddComponent<PlayerController>();
        player.destroyedVersion = explosion;
        player.motor = Make("Motor", 0, -6.5f, ship);
        var danger = Make("DangerZone", 0, -5.5f);
        Trigger(danger, new Vector3(4, 3, 1));
        danger.AddComponent<dangerControl>();
        // The planet zone reaches far below the screen: a planet stays in it for twelve seconds.
        var planetZone = Make("PlanetZone", 0, -20);
        Trigger(planetZone, new Vector3(10, 60, 1));
        planetZone.AddComponent<CheckComed>();
        var checkPlanet = planetZone.AddComponent<CheckPlanet>();
        Make("Block", 0, -9, null, "Block").AddComponent<BoxCollider>().size = new Vector3(12, 1, 1);

        var mainPanel = Make("MainPanel");
        var inGame = Make("InGamePanel");
        var beforeInGame = Make("beforeInGame");
        var pause = Make("PausePanel");
        var beforeOver = Make("BeforeOverPanel");
        var gameOver = Make("GameOverPanel");
        var pratice = Make("PraticePanel");

        var score = Make("ScoreGeneral", 0, 0, inGame).AddComponent<ScoreGeneral>();
        score.HiScoreText = TextOn(inGame, "HiScoreText");
        score.fuelText = TextOn(inGame, "FuelText");
        score.fuelText.text = "Fuel";
        score.lowFuel = TextOn(inGame, "LowFuel");
        score.arrivalSlider = SliderOn(inGame, "ArrivalSlider", 500f);
        score.fuelSlider = SliderOn(inGame, "FuelSlider", 100f);
        score.fuelSlider.value = 100f;
        score.scoreText = TextOn(inGame, "ScoreText");
        score.gemText = TextOn(inGame, "GemText");
        score.BeforeScore = TextOn(beforeOver, "BeforeScore");
        var lastScore = Make("LastScore", 0, 0, gameOver);
        lastScore.AddComponent<scoreCek>().lastScore = lastScore.AddComponent<Text>();

        var nebula = Make("Nebula", 0, 0, inGame);
        nebula.AddComponent<ParticleSystem>();
        nebula.AddComponent<NebulaController>().arrText = TextOn(inGame, "ArrText");
        var timer = Make("Timer", 0, 0, inGame);
        timer.AddComponent<TimerScript>().timer = timer.AddComponent<Text>();
        var points = Make("Points", 0, 5, inGame).AddComponent<Points>();
        points.pointPlus25 = Popup(prefabs, "+25");
        points.pointPlus100 = Popup(prefabs, "+100");
        points.extraFuel = Popup(prefabs, "+Fuel");
        var sign = Make("DangerSign", 0, 0, inGame);
        sign.AddComponent<Animator>();
        sign.AddComponent<animatorDanger>();
        var planetSlider = SliderOn(inGame, "PlanetSlider", 100f).gameObject;
        planetSlider.AddComponent<checkSliderValue>();
        checkPlanet.PlanetSlider = planetSlider;

        // Each column is at least a unit from the next, so that what falls faster never meets what falls slower.
        var rain = Make("Spawner", -4, 9, inGame).AddComponent<Spawner>();
        rain.asteroitsNormal = new[] { crystal, crystal, crystal };
        rain.spawnValuesNormal = new Vector3(0.5f, 1, 0);
        rain.spawnLeastPointNormal = 2f;
        rain.spawnMostWaitNormal = 4f;
        rain.startWaitNormal = 5;
        var planets = Make("PlanetSpawner", 3.5f, 11, inGame).AddComponent<Spawner>();
        planets.asteroitsNormal = new[] { planet, planet, planet };
        planets.spawnLeastPointNormal = 20f;
        planets.spawnMostWaitNormal = 30f;
        planets.startWaitNormal = 3;
        var missiles = Make("MissileSpawner", 2.2f, 9, inGame).AddComponent<MissileSpawner>();
        missiles.asteroitsNormal = new[] { missile, missile, missile };
        missiles.spawnValuesNormal = new Vector3(0, 1, 0);
        missiles.spawnLeastPointMissile = 3f;
        missiles.spawnMostWaitMissile = 6f;
        missiles.startWaitMissile = 8;
        var spawner = Make("SpawnerNew", 0, 0, inGame).AddComponent<SpawnerNew>();
        spawner.cry1 = spawner.cry2 = spawner.cry4 = spawner.cry5 = crystal;
        spawner.mis2 = missile;
        spawner.fuel2 = fuel;
        spawner.ext2 = bonus;
        spawner.gem1 = gem;
        spawner.c1 = Make("c1", -4.5f, 9, inGame).transform;
        spawner.c2 = Make("c2", -3.5f, 9, inGame).transform;
        spawner.m2 = Make("m2", -2.2f, 9, inGame).transform;
        spawner.e2 = Make("e2", -1.1f, 9, inGame).transform;
        spawner.f2 = Make("f2", 1.1f, 9, inGame).transform;
        spawner.g1 = Make("g1", 2.2f, 9, inGame).transform;
        spawner.c4 = Make("c4", 3.5f, 9, inGame).transform;
        spawner.c5 = Make("c5", 4.5f, 9, inGame).transform;

        Make("AdManager").AddComponent<AdManager>();
        // Made last, so that the panels' scripts start before PublicController.Start hides the panels.
        var game = Make("GameManager");
        var controller = game.AddComponent<PublicController>();
        game.AddComponent<videoAd>();
        controller.MainPanel = mainPanel;
        controller.InGamePanel = inGame;
        controller.beforeInGame = beforeInGame;
        controller.PausePanel = pause;
        controller.BeforeOverPanel = beforeOver;
        controller.GameOverPanel = gameOver;
        controller.PraticePanel = pratice;
    }

    static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, y, 0);
        g.transform.parent = parent?.transform;
        return g;
    }

    static GameObject Target(GameObject prefabs, string tag)
    {
        var g = Make(tag, 0, 0, prefabs, tag);
        g.AddComponent<BoxCollider>();
        return g;
    }

    static void Trigger(GameObject zone, Vector3 size)
    {
        var box = zone.AddComponent<BoxCollider>();
        box.size = size;
        box.isTrigger = true;
    }

    static GameObject Popup(GameObject prefabs, string text)
    {
        var g = Make(text, 0, 0, prefabs);
        g.AddComponent<Text>().text = text;
        g.AddComponent<clearDestroy>();
        return g;
    }

    static Text TextOn(GameObject parent, string name)
    {
        return Make(name, 0, 0, parent).AddComponent<Text>();
    }

    static Slider SliderOn(GameObject parent, string name, float max)
    {
        var slider = Make(name, 0, 0, parent).AddComponent<Slider>();
        slider.maxValue = max;
        return slider;
    }
}
