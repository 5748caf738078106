/*
 * Animates a Shapes disc as a pulse. Play grows the radius and thickness from zero over
 * showDuration, waits stayDuration, then calls Disapear, which widens the radius by thick while
 * thinning the ring to zero over exitDuration and destroys the object when destroyOnComplete is
 * set. The three tween ids are kept so Hide can stop any phase. In the editor, OnValidate mirrors
 * the same two phases with preview as a 0 to 1 scrubber.
 */
using Shapes;
using UnityEngine;

public class Blip : SceneEffectBehavior
{
    public float showDuration = 0.1f;
    public float stayDuration = 0.2f;
    public float exitDuration = 0.3f;
    public float radius = 1.0f;
    public float thick = 0.5f;

    private TweenID radiusTween;
    private TweenID thickTween;
    private TweenID exitTween;
    
    /// <summary>
    /// Looked up on every access, so the object needs a Disc component whenever any method runs.
    /// </summary>
    private Disc disc => GetComponent<Disc>();

    public void Play(Vector3 playPos)
    {
        transform.position = playPos;
        Play();
    }
    
    public override void Play()
    {
        // Outside play mode it returns at once, so edit-time calls leave the disc as OnValidate
        // set it.
        if (!Application.isPlaying) return;
        gameObject.SetActive(true);
        LeanTweenExtShape.TweenRadius(disc, radius).setTime(showDuration).setTweenId(ref radiusTween).setEaseInSine()
            .startFrom(0);
        LeanTweenExtShape.TweenThick(disc, thick).setTime(showDuration).setTweenId(ref thickTween).setEaseInOutSine()
            .startFrom(0);

        // The exit is a delayed call whose id is kept, so Hide can cancel it before it runs.
        LeanTween.delayedCall(showDuration + stayDuration, Disapear).setTweenId(ref exitTween);
    }

    public override void Hide()
    {
        // The tweens and the pending exit are cancelled before zeroing, so they cannot write the disc
        // back after it is hidden.
        exitTween.Cancel();
        radiusTween.Cancel();
        thickTween.Cancel();
        disc.Radius = 0;
        disc.Thickness = 0;
    }

    public void Disapear()
    {
        // The exit moves the inner edge outward: the radius ends at radius + thick as the
        // thickness reaches zero.
        LeanTweenExtShape.TweenRadius(disc, radius + thick).setTime(exitDuration).setTweenId(ref radiusTween).setEaseOutSine()
            .startFrom(radius);
        LeanTweenExtShape.TweenThick(disc, 0.0f).setTime(exitDuration).setTweenId(ref thickTween).setEaseInOutSine()
            .startFrom(thick);
        if(destroyOnComplete)
            Destroy(gameObject, exitDuration);
    }

    /// <summary>
    /// Values seen at the last OnValidate, used to tell which field the inspector edit changed.
    /// </summary>
    private float editedRadius, editedThick, editedPreview;

    /// <summary>
    /// Unity's editor message after an inspector edit: an edit of radius or thick shows the full
    /// disc, an edit of preview scrubs the animation.
    /// </summary>
    private void OnValidate()
    {
        if (radius != editedRadius || thick != editedThick) OnRadiusAndThick();
        else if (preview != editedPreview) OnPreview();
        (editedRadius, editedThick, editedPreview) = (radius, thick, preview);
    }

    private void OnRadiusAndThick()
    {
        disc.Radius = radius;
        disc.Thickness = thick;
        // 0.5 is the preview point at which OnPreview shows the full radius and thickness.
        preview = 0.5f;
    }

    private void OnPreview()
    {
        // With radius 1 and thick 0.5, preview 0.25 gives radius 0.5 and thickness 0.25, and
        // preview 0.75 gives radius 1.25 and thickness 0.25.
        if (preview <= 0.5f)
        {
            disc.Radius = Mathf.Lerp(0, radius, preview * 2);
            disc.Thickness = Mathf.Lerp(0, thick, preview * 2);
            return;
        }

        disc.Radius = Mathf.Lerp(radius, radius + thick, (preview - 0.5f) * 2);
        disc.Thickness = Mathf.Lerp(thick, 0, (preview - 0.5f) * 2);
    }
}
