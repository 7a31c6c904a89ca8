/*
 * Each test builds objects through AddComponent, plays frames with Play, and then checks
 * transforms, the loaded scene, the field of view or the active flags. xUnit makes a new instance
 * for every test, so the constructor's Engine.Reset runs before each one. This clears scripts,
 * held keys, time and the loaded scene, which are static and would otherwise carry over.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that no two tests share the engine's static state.
public class JobTests
{
    public JobTests() => Engine.Reset();

    static void Play(float seconds, float deltaTime = 1 / 60f)
    {
        // The frame count is seconds over deltaTime, rounded. Play(0.02f) at 1/60 gives 1.2, which
        // rounds to one frame, while Play(246, 1) gives 246 one-second frames.
        for (int i = 0; i < Math.Round(seconds / deltaTime); i++)
        {
            Engine.Frame(deltaTime);
        }
    }

    /// <summary>
    /// IEEERemainder wraps the difference into [-180, 180]. So expected 0 against 359.995 gives
    /// 0.005 and passes.
    /// </summary>
    static void Near(float expected, float actual) => Assert.InRange(Math.IEEERemainder(expected - actual, 360), -0.01, 0.01);

    // Within the jitter, 0.1 an axis, and the extra step that restarting a loop takes.
    static bool Within(Vector3 d) => Math.Abs(d.x) < 0.11f && Math.Abs(d.y) < 0.11f && Math.Abs(d.z) < 0.11f;

    [Theory]
    [InlineData(false, false, new[] { 0, 1, 2, 3 })]
    [InlineData(true, false, new[] { 0, 1, 2, 3, 0, 1 })]
    [InlineData(false, true, new[] { 0, 1, 2, 1, 2, 3 })]
    public void BloodTravelVisitsPointsInOrder(bool loopAll, bool loopPart, int[] order)
    {
        var cell = new GameObject().AddComponent<BloodTravel>();
        cell.pointList = new[] { new Vector3(0, 0, 0), new Vector3(4, 0, 0), new Vector3(4, 4, 0), new Vector3(0, 4, 4) };
        (cell.loopAll, cell.loopPart, cell.rounds, cell.startPoint, cell.endPoint) = (loopAll, loopPart, 1, 1, 2);
        foreach (var i in order)
        {
            // Steps in 1/600-second frames until the cell is within 0.11 of point i, failing after
            // 2000 frames (about 3.3 seconds).
            for (int frames = 0; !Within(cell.transform.position - cell.pointList[i]); frames++)
            {
                Assert.True(frames < 2000, $"point {i} not reached");
                Engine.Frame(1 / 600f);
            }
        }
        // After the expected order is done, two more seconds show whether the cell keeps moving,
        // which should happen only with loopAll.
        Play(1);
        var last = cell.transform.position;
        Play(1);
        Assert.Equal(loopAll, last != cell.transform.position);
    }

    [Fact]
    public void ManagerLoadsScenesOnTimer()
    {
        new GameObject().AddComponent<Manager>();
        Play(246, 1);
        Assert.Null(SceneManager.loadedScene);
        Play(1, 1);
        Assert.Equal("02_anim", SceneManager.loadedScene);
        // LoadScene reset timeSinceLevelLoad, so these seconds count from the first load. The last
        // check can pass only if the Manager survived that load, which LoadScene allows only for
        // objects marked by DontDestroyOnLoad.
        Play(467, 1);
        Assert.Equal("02_anim", SceneManager.loadedScene);
        Play(1, 1);
        Assert.Equal("03_end", SceneManager.loadedScene);
    }

    [Fact]
    public void CameraTurnsWithArrowsAndResetsWithR()
    {
        var camera = new GameObject().AddComponent<cameraController>();
        Input.held.Add(KeyCode.RightArrow);
        Play(0.5f);
        // Expects a yaw of 100 after 30 frames of RightArrow, which is 200 degrees a second.
        Near(100, camera.transform.eulerAngles.y);
        Input.held.Add(KeyCode.UpArrow);
        Play(0.5f);
        Input.held.Clear();
        Play(0.02f);
        Near(0, camera.transform.eulerAngles.z);
        Input.held.Add(KeyCode.R);
        Play(0.02f);
        // This exact comparison relies on the stub's == tolerance.
        Assert.True(camera.transform.eulerAngles == new Vector3(0, 0, 0));
        (camera.anim, camera.resetRotation) = (true, new GameObject());
        // With R still held and anim set, one frame later the camera should take these angles from
        // resetRotation.
        camera.resetRotation.transform.eulerAngles = new Vector3(10, 20, 30);
        Play(0.02f);
        Near(10, camera.transform.eulerAngles.x);
        Near(20, camera.transform.eulerAngles.y);
        Near(30, camera.transform.eulerAngles.z);
    }

    [Fact]
    public void CameraZoomsInThenOut()
    {
        var zoom = new GameObject().AddComponent<camera_zoom>();
        zoom.cam = new GameObject().AddComponent<Camera>();
        Play(1);
        // The asserts compare floats exactly: 60 after one second, 0 at ten seconds and 60 again
        // at twenty.
        Assert.Equal(60, zoom.cam.fieldOfView);
        Play(9);
        Assert.Equal(0, zoom.cam.fieldOfView);
        Play(10);
        Assert.Equal(60, zoom.cam.fieldOfView);
    }

    [Fact]
    public void OnOffSwitchShowsObjectsForAWhile()
    {
        var onOff = new GameObject().AddComponent<onOffSwitch>();
        (onOff.objs, onOff.timeOn, onOff.timeOff) = (new[] { new GameObject(), new GameObject() }, 2, 6);
        // With timeOn 2 and timeOff 6, the objects are expected hidden at t=1, shown at t=3 and
        // hidden again at t=7.
        Play(1, 1);
        Assert.All(onOff.objs, o => Assert.False(o.activeSelf));
        Play(2, 1);
        Assert.All(onOff.objs, o => Assert.True(o.activeSelf));
        Play(4, 1);
        Assert.All(onOff.objs, o => Assert.False(o.activeSelf));
    }

    [Fact]
    public void SpinTurnsInPlaceAboutUp()
    {
        var spinner = new GameObject().AddComponent<spin>();
        spinner.rotateSpeed = 90;
        spinner.transform.position = new Vector3(1, 2, 3);
        Play(1);
        Near(90, spinner.transform.eulerAngles.y);
        // An unchanged position shows the turn is about the object itself, not about another
        // point.
        Assert.True(spinner.transform.position == new Vector3(1, 2, 3));
    }
}
