/*
 * Static entry points fire one of three Cinemachine impulse sources on the current instance; when
 * no instance is set, the calls do nothing.
 */
using UnityEngine;
using Cinemachine;

public class ScreenShake:MonoBehaviour {
    public static ScreenShake instance;
    public CinemachineImpulseSource sourceLight, sourceMedium, sourceHeavy;

    void Awake() {
        if (instance != null) Destroy(instance);
        instance = this;
    }

    public static void LightShake() {
        instance?.sourceLight.GenerateImpulse();
    }

    public static void MediumShake() {
        instance?.sourceMedium.GenerateImpulse();
    }

    public static void HeavyShake() {
        instance?.sourceHeavy.GenerateImpulse();
    }
}
