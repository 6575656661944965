/*
 * Checks the game scripts against the stubbed engine with xUnit: each test puts components on new
 * GameObjects, sets Input, runs Engine.Frame or sends messages directly, then asserts positions,
 * rotations, fields or what remains in Engine.scene. Scene, input and clock are static and shared,
 * so the constructor resets them and the assembly attribute stops tests running in parallel.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its objects as a scene would, sets input and runs the engine's frames.
public class ScriptTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so this runs before each; every Frame itself clears
    /// keysDown and sets deltaTime.
    /// </summary>
    public ScriptTests()
    {
        Engine.scene.Clear();
        Input.axes.Clear();
        Input.buttons.Clear();
        Input.keys.Clear();
        Time.time = 0;
    }

    /// <summary>
    /// Each call adds its own GameObject to Engine.scene, which counts in the scene-size checks.
    /// </summary>
    static T Make<T>(string tag = "Untagged") where T : Component, new() => new GameObject { tag = tag }.AddComponent<T>();

    static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 0.001f, $"{expected} != {actual}");

    /// <summary>
    /// Compares rotations by their effect on one sample vector, so q and -q, which turn vectors
    /// alike, still match.
    /// </summary>
    static void Turned(float x, float y, float z, Transform t) => Near(Quaternion.Euler(x, y, z) * new Vector3(1, 2, 3), t.rotation * new Vector3(1, 2, 3));

    [Fact]
    public void RunnerRunsForwardAndTurns()
    {
        RUN run = Make<RUN>();
        Input.axes["Vertical"] = 1;
        Input.axes["Horizontal"] = 1;
        // The expected point lies straight on +Z despite the 50-degree turn in the same frame, so
        // the move must not follow the new heading.
        Engine.Frame(0.5f);
        Near(new Vector3(0, 0, 10), run.transform.position);
        Turned(0, 50, 0, run.transform);
    }

    [Fact]
    public void TurretTurnsWithTheMouse()
    {
        MoveTuret turret = Make<MoveTuret>();
        turret.Turet = new GameObject();
        Engine.Frame(0.5f);
        Turned(0, 0, 0, turret.Turet.transform);
        Input.axes["Mouse X"] = 2;
        Engine.Frame(0.5f);
        Turned(0, 10, 0, turret.Turet.transform);
    }

    [Fact]
    public void WalkerSwitchesTheLampAtANearCoinThenWalksAndLooks()
    {
        BobMove bob = Make<BobMove>();
        bob.golova = new GameObject();
        bob.lamp = new GameObject();
        Collider coin = Make<Collider>();
        bool LookAndPressF(float distance, string tag)
        {
            coin.transform.position = new Vector3(0, 0, distance);
            coin.gameObject.tag = tag;
            Input.keysDown.Add(KeyCode.F);
            Engine.Frame(0.5f);
            return bob.lamp.active;
        }
        // The lamp starts active: the coin at 3 toggles it off, a coin at 6 and an untagged one at
        // 3 leave it off, the next coin at 3 turns it on, and the frame after, with keysDown
        // cleared, keeps it on.
        Assert.False(LookAndPressF(3, "coin"));
        Assert.False(LookAndPressF(6, "coin"));
        Assert.False(LookAndPressF(3, "Untagged"));
        Assert.True(LookAndPressF(3, "coin"));
        Engine.Frame(0.5f);
        Assert.True(bob.lamp.active);
        Input.axes["Vertical"] = 1;
        Input.axes["Mouse X"] = 30;
        Input.axes["Mouse Y"] = 80;
        Engine.Frame(0.5f);
        Near(new Vector3(0, 0, 5), bob.transform.position);
        Turned(0, 30, 0, bob.transform);
        Turned(-50, 30, 0, bob.golova.transform);
    }

    [Fact]
    public void CoinsAreTakenForTheirWorth()
    {
        BobMove bob = Make<BobMove>();
        FieldInfo money = typeof(BobMove).GetField("money", BindingFlags.NonPublic | BindingFlags.Instance);
        foreach ((string tag, int total) in new[] { ("coinGreen", 10), ("coinRed", 60), ("coinYellow", 160), ("Untagged", 160) })
        {
            bob.gameObject.SendMessage("OnTriggerEnter", Make<Collider>(tag));
            Assert.Equal(total, money.GetValue(bob));
        }
        // Only bob and the Untagged object remain of the five made, so each coin is removed when
        // taken; the running totals add 10, 50 and 100.
        Assert.Equal(2, Engine.scene.Count);
    }

    [Fact]
    public void GunFiresTwiceASecondWhileFire1IsHeld()
    {
        Bollet gun = Make<Bollet>();
        AudioSource audio = gun.gameObject.AddComponent<AudioSource>();
        gun.shotPoint = new GameObject().transform;
        gun.shotPoint.position = Vector3.up;
        gun.shotPoint.Rotate(0, 90, 0);
        gun.projectile = Make<Rigidbody>().gameObject;
        for (int i = 0; i < 5; i++)
        {
            Engine.Frame(0.25f);
            // The first frame runs without Fire1.
            Input.buttons.Add("Fire1");
        }
        // Fire1 is held for frames two to five, one second at 0.25 each, giving the expected two
        // shots.
        Assert.Equal(2, audio.clipsPlayed);
        Assert.Equal(5, Engine.scene.Count);
        // Gun, shotPoint and template come first, so scene[4] is the later copy; shotPoint turned
        // 90 degrees about Y faces +X, and 93.75 = 375 × 0.25 is one frame of stub movement from
        // (0, 1, 0), so that shot is expected in the last frame.
        Near(new Vector3(375, 0, 0), Engine.scene[4].GetComponent<Rigidbody>().velocity);
        Near(new Vector3(93.75f, 1, 0), Engine.scene[4].transform.position);
    }

    [Fact]
    public void BotChasesTheTankOnlyWithinFireDistance()
    {
        POP tank = Make<POP>();
        tank.Tower = new GameObject();
        tank.transform.position = new Vector3(40, 0, 0);
        NavMeshAgent agent = Make<NavMeshAgent>();
        agent.gameObject.AddComponent<Bot>();
        Engine.Frame(0.1f);
        Assert.Equal(tank.transform.position, agent.destination);
        // The tank, 40 away, was chased; now 41 away, the bot is expected to hold its own
        // position, so the cut-off lies between 40 and 41.
        agent.transform.position = new Vector3(-1, 0, 0);
        Engine.Frame(0.1f);
        Assert.Equal(agent.transform.position, agent.destination);
    }

    [Fact]
    public void BotTurretShootsAtThePlayerEveryShootingRate()
    {
        BotShooter shooter = Make<BotShooter>();
        shooter.player = new GameObject().transform;
        shooter.player.position = new Vector3(3, 0, 4);
        shooter.projectile = Make<Rigidbody>().gameObject;
        for (int i = 0; i < 4; i++)
        {
            Engine.Frame(0.5f);
        }
        // Shooter, player and template make three objects, so four means exactly one shot in the
        // first two seconds.
        Assert.Equal(4, Engine.scene.Count);
        // The player is 5 away along (0.6, 0, 0.8), so (6, 0, 8) is that direction scaled by 10.
        Near(new Vector3(6, 0, 8), Engine.scene[3].GetComponent<Rigidbody>().velocity);
        Engine.Frame(0.5f);
        Assert.Equal(5, Engine.scene.Count);
    }

    [Fact]
    public void CarSteersAndIsPushedAlongItsOwnZ()
    {
        Rigidbody body = Make<Rigidbody>();
        body.gameObject.AddComponent<CARMOVE>();
        Input.axes["Horizontal"] = 1;
        Input.axes["Vertical"] = -1;
        Engine.Frame(0.25f);
        Turned(0, 87.5f, 0, body.transform);
        // The velocity is expected along the forward the turn leaves, so the push uses the heading
        // at the end of the frame.
        Near(body.transform.forward * -3.75f, body.velocity);
    }

    [Fact]
    public void SpinnersTurnAtTheirSpeeds()
    {
        Cubespin spin = Make<Cubespin>();
        spin.speedRot = 10;
        KRUTIT krutit = Make<KRUTIT>();
        UPITER upiter = Make<UPITER>();
        Engine.Frame(0.5f);
        Turned(0, 25, 0, krutit.transform);
        Turned(0, 75, 0, upiter.transform);
        spin.SpinObject();
        spin.SpinObject();
        Turned(0, 0, 10, spin.transform);
    }

    [Fact]
    public void GardenBedDriesAndIsWatered()
    {
        GRYADKA bed = Make<GRYADKA>();
        bed.urovenVodi = Make<Scrollbar>();
        Engine.Frame(10);
        Assert.Equal(0.9f, bed.urovenVodi.size, 4);
        Engine.Frame(1);
        bed.gameObject.SendMessage("OnTriggerStay", Make<Collider>());
        Assert.Equal(0.99f, bed.urovenVodi.size, 4);
    }

    [Fact]
    public void LevelGeneratorPlacesCopiesWithinBounds()
    {
        LevelGenerator level = Make<LevelGenerator>();
        level.prefabs = new[] { Make<Collider>("prop").transform };
        level.Y = 2;
        level.maxX = 5;
        level.maxZ = 3;
        Engine.Frame(0.1f);
        // The level object and the prefab come first, so 50 copies are expected and Skip(2) checks
        // only them.
        Assert.Equal(52, Engine.scene.Count);
        Assert.All(Engine.scene.Skip(2), go => Assert.True(go.CompareTag("prop") && go.transform.position.y == 2 && Math.Abs(go.transform.position.x) <= 5 && Math.Abs(go.transform.position.z) <= 3));
    }

    [Fact]
    public void MenuStartsTheGame()
    {
        Make<Menu>().STARTGAME();
        Assert.Equal("Game", SceneManager.loadedScene);
    }

    [Fact]
    public void TankDrivesTurnsAndTurnsItsTower()
    {
        POP tank = Make<POP>();
        tank.Tower = new GameObject();
        Input.axes["Vertical"] = 1;
        Input.axes["Horizontal"] = 1;
        Input.axes["Mouse X"] = 20;
        Engine.Frame(0.1f);
        Near(new Vector3(-1, 0, 0), tank.transform.position);
        Turned(0, 30, 0, tank.transform);
        Turned(0, 0, 20, tank.Tower.transform);
    }

    [Fact]
    public void PlaneShowsItsLabelsFliesUpAndRolls()
    {
        Plane plane = Make<Plane>();
        plane.integer = Make<Text>();
        plane.str = Make<Text>();
        plane.flot = Make<Text>();
        plane.boool = Make<Text>();
        Input.keys.Add(KeyCode.W);
        Input.axes["Horizontal"] = 1;
        Engine.Frame(0.5f);
        Assert.Equal(new[] { "100", "Airbus A380", "10", "False" }, new[] { plane.integer.text, plane.str.text, plane.flot.text, plane.boool.text });
        Turned(0, 0, -5, plane.transform);
        // The expected point is 5 along the plane's up after its roll, so unlike the runner its
        // move follows the turn made in the same frame.
        Near(plane.transform.rotation * new Vector3(0, 5, 0), plane.transform.position);
    }

    [Fact]
    public void ProjectileAndWaterRemoveOnlyTheirTag()
    {
        GameObject projectile = Make<ProjectileHit>().gameObject;
        GameObject water = Make<Water>().gameObject;
        Collider rock = Make<Collider>();
        foreach (Collider other in new[] { Make<Collider>("Target"), Make<Collider>("mount"), rock })
        {
            projectile.SendMessage("OnCollisionEnter", new Collision { gameObject = other.gameObject });
            water.SendMessage("OnTriggerEnter", other);
        }
        // The projectile removes the Target object and the water the mount object, while both
        // removers and the untagged rock stay, in creation order.
        Assert.Equal(new[] { projectile, water, rock.gameObject }, Engine.scene);
    }

    [Fact]
    public void SwitcherTurnsALitLampOffThenOn()
    {
        Switcher switcher = Make<Switcher>();
        switcher.lampochka = new GameObject();
        // Called directly with no frame; the new lamp starts active, so one call turns it off and
        // a second turns it on.
        switcher.SwitchLight();
        Assert.False(switcher.lampochka.active);
        switcher.SwitchLight();
        Assert.True(switcher.lampochka.active);
    }
}
