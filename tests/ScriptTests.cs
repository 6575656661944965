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
    public ScriptTests()
    {
        Engine.scene.Clear();
        Input.axes.Clear();
        Input.buttons.Clear();
        Input.keys.Clear();
        Time.time = 0;
    }

    static T Make<T>(string tag = "Untagged") where T : Component, new() => new GameObject { tag = tag }.AddComponent<T>();

    static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 0.001f, $"{expected} != {actual}");

    static void Turned(float x, float y, float z, Transform t) => Near(Quaternion.Euler(x, y, z) * new Vector3(1, 2, 3), t.rotation * new Vector3(1, 2, 3));

    [Fact]
    public void RunnerRunsForwardAndTurns()
    {
        RUN run = Make<RUN>();
        Input.axes["Vertical"] = 1;
        Input.axes["Horizontal"] = 1;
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
}
