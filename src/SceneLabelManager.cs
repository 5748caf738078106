/*
 * Keeps one screen-space TMP label per registered agent: Register clones labelPrefab under this
 * transform and hands it to the agent, UnRegister destroys it, and FixedUpdate moves each label to
 * its agent's screen position.
 */
using UnityEngine;
using System.Collections.Generic;
using TMPro;

public class SceneLabelManager:MonoBehaviour {
    public List<SceneLabelAgent> list;
    public TMP_Text labelPrefab;
    Camera mainCam;

    public static SceneLabelManager instance;
    public static bool hasSceneLabel => instance != null;

    void Awake() {
        // Destroy removes the older component, not its GameObject; instance is set in Awake so
        // that agents registering in Start can find it.
        if (instance != null) Destroy(instance);
        instance = this;
    }

    void Start() {
        mainCam = Camera.main;
    }

    public void Register(SceneLabelAgent agent) {
        list.Add(agent);
        var labelClone = Instantiate(labelPrefab, transform);
        agent.SetLabel(labelClone);
    }

    public void UnRegister(SceneLabelAgent agent) {
        Destroy(agent.label.gameObject);
        list.Remove(agent);
    }

    void FixedUpdate() {
        for (int i = 0; i < list.Count; i++) {
            var agent = list[i];
            agent.label.transform.position = mainCam.WorldToScreenPoint(agent.transform.position);
        }
    }
}
