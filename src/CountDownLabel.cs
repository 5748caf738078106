/*
 * Steps a Text label through stringList at one-second intervals, then dispatches endEvent with UID
 * and clears the label a second later. StartCountDown can be called directly. When UID is set,
 * Awake also subscribes OnStartEvent to startEvent by reflection, so a dispatch carrying the same
 * UID starts the countdown, and OnDestroy removes that listener.
 */
using System.Reflection;
using Aya.Events;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class CountDownLabel : MonoBehaviour
{
    public Text label;

    public string[] stringList;

    public string UID;

    public GameEvent startEvent;

    public GameEvent endEvent = GameEvent.GameOver;

    private int index = 0;

    private TweenID countDownTween;

    private bool listenToEvent => !string.IsNullOrEmpty(UID);

    private void Awake()
    {
        if (listenToEvent == false)
            return;
        MethodInfo info = GetType().GetMethod(nameof(OnStartEvent), BindingFlags.Instance | BindingFlags.NonPublic);
        UEvent.Listen(startEvent, this, info);
    }

    void OnCountDownEnd()
    {
        LeanTween.delayedCall(1, () => { label.text = ""; }).setTweenId(ref countDownTween);
        UEvent.Dispatch(endEvent, UID);
    }

    private void UpdatedText()
    {
        // Calls past the last entry do nothing, so any extra repeat callback cannot index outside
        // the array.
        if (index >= stringList.Length) return;
        label.text = stringList[index];
        index++;
        if (index >= stringList.Length)
        {
            OnCountDownEnd();
        }
    }

    [Listen(GameEvent.StartGame)]
    private void OnStartEvent(string data)
    {
        // Events with another UID are ignored, so several labels can share one startEvent.
        if (data != UID) return;
        StartCountDown();
    }

    public void StartCountDown()
    {
        index = 0;
        // setOnStart shows the first entry at once, and each repeat after one second shows the
        // next; the entry that fills the last slot also triggers OnCountDownEnd.
        LeanTween.delayedCall(1.0f, () => { UpdatedText(); })
            .setOnStart(() => UpdatedText())
            .setRepeat(stringList.Length)
            .setTweenId(ref countDownTween);
    }

    private void OnDestroy()
    {
        MethodInfo info = GetType().GetMethod(nameof(OnStartEvent), BindingFlags.Instance | BindingFlags.NonPublic);
        UEvent.Remove(startEvent, this, info);
    }
}
