/*
 * Marker component; the SelectionBase attribute makes scene-view clicks on children select this
 * object.
 */
using UnityEngine;

[UnityEngine.SelectionBase]
public class SelectionBase:MonoBehaviour {
}
