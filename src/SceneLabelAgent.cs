/*
 * Requests an on-screen text label from SceneLabelManager.instance in Start and gives it back in
 * OnDestroy; when instance is null, both calls do nothing.
 */
using UnityEngine;
using TMPro;

public class SceneLabelAgent:MonoBehaviour {
    public string text;
    public TMP_Text label;

    void Start() {
        Register();
    }

    void OnDestroy() {
        UnRegister();
    }

    public void SetLabel(TMP_Text labelInput) {
        labelInput.gameObject.SetActive(true);
        label = labelInput;
        labelInput.text = text;
    }

    void Register() {
        SceneLabelManager.instance?.Register(this);
    }

    void UnRegister() {
        SceneLabelManager.instance?.UnRegister(this);
    }
}
