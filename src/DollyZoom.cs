/*
 * Keeps a Cinemachine virtual camera's frame width fixed while trading field of view against the
 * framing transposer's distance, using width = 2 × distance × tan(fov / 2). SetFieldOfView derives
 * the distance, and SetDistance derives the field of view. StoreWidth captures the width from the
 * camera's current lens and distance, so it should run before the setters whenever the width must
 * match the current view.
 */
using UnityEngine;
using Cinemachine;

public class DollyZoom: MonoBehaviour
{
    public float fieldOfView;
    public float distance;
    public float width = 5;

    private CinemachineVirtualCamera virtualCam => GetComponent<CinemachineVirtualCamera>();
    private CinemachineFramingTransposer framingTransposer => virtualCam.GetCinemachineComponent<CinemachineFramingTransposer>();
    private float _fieldOfView
    {
        get=>virtualCam.m_Lens.FieldOfView;
        set
        {
            var lens = virtualCam.m_Lens;
            lens.FieldOfView = value;
            virtualCam.m_Lens = lens;
        }
    }
    private float _distance
    {
        get=>framingTransposer.m_CameraDistance;
        set=>framingTransposer.m_CameraDistance = value;
    }

    void Start()
    {
    }

    void ChangeFOV()
    {
        _fieldOfView = fieldOfView;
        //以是Unit單位的距離
        distance = width / (2f * Mathf.Tan(0.5f * Mathf.Deg2Rad* _fieldOfView));
        _distance = distance;
    }

    void ChangeDistance()
    {
        _distance = distance;
        // Inverse of ChangeFOV: distance 2.5 with width 5 gives atan(1) × 2, which is 90 degrees.
        fieldOfView = Mathf.Atan(width / distance / 2f) * 2f * Mathf.Rad2Deg;
        _fieldOfView = fieldOfView;
    }

    public void SetFieldOfView(float input)
    {
        fieldOfView = input;
        ChangeFOV();
    }

    public void SetDistance(float input)
    {
        distance = input;
        ChangeDistance();
    }

    public void StoreWidth()
    {
        //寬度的單位因為是Unit為單位，所以是距離總長
        fieldOfView = _fieldOfView;
        distance = _distance;
        width = distance * (2f * Mathf.Tan(0.5f * Mathf.Deg2Rad * fieldOfView));
    }
}
