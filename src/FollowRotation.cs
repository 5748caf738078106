/*
 * Each frame, turns this transform smoothly toward the target's orientation with angleOffset
 * applied in the target's local frame, using GameUtil.SmoothDamp with angularVel as the velocity
 * it carries between frames.
 */
using UnityEngine;

public class FollowRotation : MonoBehaviour
{
    public Transform target;

    public Vector3 angleOffset;

    [Space]
    public float smoothTime = 0.2f;
    public float maxSpeed = Mathf.Infinity;

    private Quaternion angularVel;
    
    void Start()
    {
        
    }

    void Update()
    {
        var rotation = Quaternion.LookRotation(target.forward, target.up) * Quaternion.Euler(angleOffset);
        transform.rotation =
            GameUtil.SmoothDamp(transform.rotation, rotation, ref angularVel, smoothTime, maxSpeed);
    }
}
