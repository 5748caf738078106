/*
 * Checks that the label manager gives a scene agent its own copy of a label prefab and keeps it at
 * the agent's screen position each frame. When the agent is destroyed, the label goes with it. The
 * camera, prefab and manager are set up before the agent, and the first frame creates the label.
 */
using TMPro;
using UnityEngine;
using Xunit;

public class SceneLabelTests : EngineTest
{
    [Fact]
    public void AgentsGetALabelThatFollowsThemOnScreenUntilDestroyed()
    {
        var cam = Add<Camera>("camera");
        var prefab = Add<TMP_Text>("label prefab");
        // The prefab starts inactive, yet the label must be active, so the manager turns on each
        // copy it makes.
        prefab.gameObject.SetActive(false);
        var manager = Add<SceneLabelManager>("canvas");
        manager.labelPrefab = prefab;

        var agent = Add<SceneLabelAgent>("agent");
        agent.text = "Player";
        agent.transform.position = new Vector3(0, 0, 10);
        Engine.Frame();

        var label = agent.label;
        Assert.NotSame(prefab, label);
        Assert.True(label.gameObject.activeSelf);
        Assert.Same(manager.transform, label.transform.parent);
        Assert.Equal("Player", label.text);
        Near(cam.WorldToScreenPoint(agent.transform.position), label.transform.position);
        // At (0, 0, 10) the agent sits straight ahead of the camera, so its label lands on the
        // screen centre the test expects.
        Near(new Vector3(960, 540, 10), label.transform.position);

        agent.transform.position = new Vector3(1, 1, 10);
        Engine.Frame();
        Near(cam.WorldToScreenPoint(new Vector3(1, 1, 10)), label.transform.position);

        Object.Destroy(agent.gameObject);
        Engine.Frame();
        Assert.Empty(manager.list);
        Assert.True(label == null);
        // One more frame checks that updates still run once the list is empty.
        Engine.Frame();
    }
}
