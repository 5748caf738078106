/*
 * Makes this transform chase a target through LeanTween follow tweens. The axes come from the
 * properties flags, in world space or in local space, and followType shapes the motion. Follow
 * runs on each enable and does nothing outside play mode. It first cancels the tweens it started
 * earlier, so repeated calls don't stack, and keeps the new ids in tweens for Cancel. When all
 * three axes are flagged, one whole-position tween replaces three single-axis ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FollowPosition : MonoBehaviour
{
    public enum Type
    {
        Damp,Linear,Spring,BounceOut
    }

    public enum Property
    {
        /// <summary>
        /// Flags start at bit 1, so PositionX is 2, Y is 4 and Z is 8. HasFlag(None) is true for
        /// any value because None is zero.
        /// </summary>
        None = 0 << 0,
        PositionX = 1 << 1,
        PositionY = 1 << 2,
        PositionZ = 1 << 3,
    }

    [Header("DATA")]
    public float moveSpeed = 2;
    public float smoothTime = 0.2f;
    /// <summary>
    /// moveSpeed is used only by the linear tween, maxSpeed and smoothTime by damp, spring and
    /// bounce, friction and accelRate by spring and bounce, and hitDamping only by bounce.
    /// </summary>
    public float maxSpeed = -1;
    public float friction = 2;
    public float accelRate = 0.5f;
    public float hitDamping = 0.9f;

    public Transform target;

    [Header("Type")] 
    public Property properties;

    public Type followType;

    public bool local;

    private List<int> tweens = new List<int>();

    private bool isDampType => followType == Type.Damp;
    private bool isLinearType => followType == Type.Linear;
    private bool isSpringType => followType == Type.Spring;
    private bool isBounceOutType => followType == Type.BounceOut;
    private bool hasAllProperties => properties.HasFlag(Property.PositionX) && properties.HasFlag(Property.PositionY) && properties.HasFlag(Property.PositionZ);

    void Start()
    {
        
    }

    private void OnEnable()
    {
        Follow();
    }

    public void Follow()
    {
        if (Application.isPlaying == false) return;
        Cancel();
        
        if (local)
        {
            // Mixed axes, such as X with Z (value 10), add one tween per axis.
            if (hasAllProperties)
            {
                AddFollowTween(LeanProp.localPosition);
                return;
            }
            if (properties.HasFlag(Property.PositionX))
            {
                AddFollowTween(LeanProp.localX);
            }
            if (properties.HasFlag(Property.PositionY))
            {
                AddFollowTween(LeanProp.localY);
            }
            if (properties.HasFlag(Property.PositionZ))
            {
                AddFollowTween(LeanProp.localZ);
            }
        }
        else
        {
            if (hasAllProperties)
            {
                AddFollowTween(LeanProp.position);
                return;
            }
            if (properties.HasFlag(Property.PositionX))
            {
                AddFollowTween(LeanProp.x);
            }
            if (properties.HasFlag(Property.PositionY))
            {
                AddFollowTween(LeanProp.y);
            }
            if (properties.HasFlag(Property.PositionZ))
            {
                AddFollowTween(LeanProp.z);
            }
        }
    }

    public void Cancel()
    {
        foreach (var tween in tweens)
        {
            LeanTween.cancel(tween);
        }
        tweens.Clear();
    }

    void AddFollowTween(LeanProp prop)
    {
        LTDescr descr = GetFollowTween(prop);
        // Nothing is recorded when there is no target or no type matched.
        if (descr == null) return;
        tweens.Add(descr.id);
    }

    LTDescr GetFollowTween(LeanProp prop)
    {
        // Unity's == treats a target that is destroyed but still assigned as null.
        if (target == null) return null;
        
        if (isDampType)
        {
            return LeanTween.followDamp(transform, target, prop, smoothTime, maxSpeed);
        }

        if (isLinearType)
        {
            return LeanTween.followLinear(transform, target, prop, moveSpeed);
        }

        if (isSpringType)
        {
            return LeanTween.followSpring(transform, target, prop, smoothTime, maxSpeed, friction, accelRate);
        }
        
        if (isBounceOutType)
        {
            return LeanTween.followBounceOut(transform, target, prop, smoothTime, maxSpeed, friction, accelRate, hitDamping);
        }

        // Reached only for a followType outside the four named values, such as an int cast to
        // Type.
        return null;
    }
}
