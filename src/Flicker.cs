/*
 * Base for components that blink something between two states, where subclasses override
 * StoreState to capture the normal look and UpdateState to show stateOn or off. Blink flips
 * stateOn every duration seconds. A separate delayed call fires callback once the flicker time has
 * passed. Reset cancels both tweens, returns to off and also fires callback.
 */
using System;
using UnityEngine.Events;
using UnityEngine;

public class Flicker : MonoBehaviour
{
    public bool resetWhenStart;
    
    public float duration = 0.1f;
    public bool ignoreTimeScale;
    public int times = 2;
    [HideInInspector] public Action callback;
    
    [HideInInspector] public bool stateOn;

    private TweenID flickerTween;
    private TweenID delayTween;
    
    public virtual void StoreState()
    {
        
    }
    
    public virtual void UpdateState()
    {
        
    }

    int flickerTimes
    {
        get
        {
            // Each blink is an on flip and an off flip, less the one flip that setOnStart makes;
            // with times 2 this gives 3 repeats.
            return times * 2 - 1;
        }
    }
    
    void Start()
    {
        // Captures the normal look before any blink can change it.
        StoreState();
    }

    public void Reset()
    {
        flickerTween.Cancel();
        delayTween.Cancel();
        stateOn = false;
        UpdateState();
        CallOnComplete();
    }
    

    public void Blink()
    {
        if (resetWhenStart)
        {
            Reset();
            StartFlickerTween();
            return;
        }
        // Without resetWhenStart, a Blink during a running flicker is ignored.
        if (flickerTween.isNotTweening)
        {
            StartFlickerTween();
        }
    }
    
    private void StartFlickerTween()
    {
        StoreState();
        LeanTween.delayedCall(duration, Flip).setTweenId(ref flickerTween)
            .setIgnoreTimeScale(ignoreTimeScale).setRepeat(flickerTimes)
            .setOnStart(Flip);
        // With duration 0.1 and times 2, callback fires after 0.1 × 3 = 0.3 seconds.
        LeanTween.delayedCall(duration*flickerTimes, CallOnComplete).setTweenId(ref delayTween);
    }
    private void CallOnComplete()
    {
        callback?.Invoke();
    }

    private void Flip()
    {
        stateOn = !stateOn;
        UpdateState();
    }
}
