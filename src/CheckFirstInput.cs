/*
 * Waits for the first input of any kind, checked each frame in this order: the fire button, then a
 * nonzero Shoulder, Horizontal or Vertical axis. Any one of them calls Trigger, which disables the
 * component so Update stops and StartGame is dispatched only once, unless the component is enabled
 * again.
 */
using Aya.Events;
using UnityEngine;

public class CheckFirstInput : MonoBehaviour
{
    private static string HorizontalStr = "Horizontal";
    private static string VerticalStr = "Vertical";
    private static string ShoulderStr = "Shoulder";
    
    private bool shoulderInput => Input.GetAxis(ShoulderStr) != 0;
    private bool horizonAxisInput => Input.GetAxis(HorizontalStr) != 0;
    private bool verticalAxisInput => Input.GetAxis(VerticalStr) != 0;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (GameInput.Button.Fire())
        {
            Trigger();
            return;
        }
        if (shoulderInput)
        {
            Trigger();
            return;
        }
        if (horizonAxisInput)
        {
            Trigger();
            return;
        }
        if (verticalAxisInput)
        {
            Trigger();
            return;
        }
    }

    void Trigger()
    {
        enabled = false;
        UEvent.Dispatch(GameEvent.StartGame);
    }
}
