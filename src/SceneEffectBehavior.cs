/*
 * Base for scene effects whose subclasses fill in Play and Hide; each instance plays in Start, and
 * PlayClone copies this object at a position, flags the copy destroyOnComplete and plays it.
 */
using UnityEngine;

public class SceneEffectBehavior:MonoBehaviour {
    [Range(0f, 1f)]
    public float preview = 0.5f;
    public bool destroyOnComplete = false;
    /// <summary>
    /// Holds the first instance to run Awake and is cleared when that instance is destroyed, so a
    /// later Awake can take the slot.
    /// </summary>
    public static SceneEffectBehavior firstClone;

    void Awake() {
        if (firstClone is null) firstClone = this;
    }

    void OnDestroy() {
        if (firstClone == this) firstClone = null;
    }

    void Start() {
        Play();
    }

    public virtual void Play() {

    }

    public virtual void Hide() {

    }

    public void PlayClone(Vector3 playPos) {
        var clone = Instantiate(this, playPos, transform.rotation);
        clone.destroyOnComplete = true;
        clone.Play();
    }
}
