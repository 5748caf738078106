// Stand-in for UnityEngine's scene components (Camera, Physics with SphereCollider, Renderer,
// Material, AudioSource, AudioClip): no renderer, no physics engine and no sound device, only the
// state and the geometry that the scripts read back.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        /// <summary>
        /// Takes the first active and enabled camera in the order the objects were made, whatever
        /// its tag, while Unity's main is the enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main =>
            Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.isActiveAndEnabled);

        float tanHalf => Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
        float aspect => (float)Screen.width / Screen.height;

        public Ray ScreenPointToRay(Vector3 pos)
        {
            var local = new Vector3((pos.x / Screen.width * 2f - 1f) * tanHalf * aspect, (pos.y / Screen.height * 2f - 1f) * tanHalf, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3((local.x / (local.z * tanHalf * aspect) + 1f) / 2f * Screen.width,
                (local.y / (local.z * tanHalf) + 1f) / 2f * Screen.height, local.z);
        }
    }

    public class Collider : Component
    {
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        // A ray that starts inside or on the sphere does not hit it.
        internal bool Raycast(Ray ray, float maxDistance, out RaycastHit hit)
        {
            hit = default;
            var s = transform.localScale;
            var r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            var c = transform.position + transform.rotation * Vector3.Scale(s, center);
            var oc = ray.origin - c;
            var b = Vector3.Dot(oc, ray.direction);
            var cc = oc.sqrMagnitude - r * r;
            var disc = b * b - cc;
            if (cc <= 1e-6f || disc < 0) return false;
            var t = -b - Mathf.Sqrt(disc);
            if (t < 0 || t > maxDistance) return false;
            var point = ray.origin + ray.direction * t;
            hit = new RaycastHit { point = point, normal = (point - c).normalized, distance = t, collider = this };
            return true;
        }
    }

    public static class Physics
    {
        /// <summary>
        /// Only SphereColliders can be hit, and an object counts as active by its own activeSelf
        /// alone, while Unity tests every kind of collider and uses activeInHierarchy.
        /// </summary>
        static IEnumerable<RaycastHit> Hits(Ray ray, float maxDistance, int layerMask) =>
            Engine.objects.Where(o => o.activeSelf && (layerMask & (1 << o.layer)) != 0)
                .SelectMany(o => o.components.OfType<SphereCollider>())
                .Select(c => c.Raycast(ray, maxDistance, out var hit) ? hit : (RaycastHit?)null)
                .Where(h => h.HasValue).Select(h => h.Value);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = Hits(ray, maxDistance, layerMask).OrderBy(h => h.distance).FirstOrDefault();
            return hitInfo.collider != null;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) =>
            Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);

        // Like the engine's, the hits come in no set order: here, the order the objects were made.
        public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance, int layerMask)
        {
            var count = 0;
            foreach (var hit in Hits(ray, maxDistance, layerMask).Take(results.Length)) results[count++] = hit;
            return count;
        }

        public static int RaycastNonAlloc(Vector3 origin, Vector3 direction, RaycastHit[] results, float maxDistance, int layerMask) =>
            RaycastNonAlloc(new Ray(origin, direction), results, maxDistance, layerMask);
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public Material() { }

        public Material(Material source)
        {
            name = source.name;
            colors = new Dictionary<string, Color>(source.colors);
            floats = new Dictionary<string, float>(source.floats);
        }

        public Color GetColor(string name) => colors.TryGetValue(name, out var c) ? c : default;
        public void SetColor(string name, Color value) => colors[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out var f) ? f : 0f;
        public void SetFloat(string name, float value) => floats[name] = value;
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
        [System.NonSerialized] bool ownsMaterial;

        // The first use gives this renderer its own copy of the shared material.
        public Material material
        {
            get
            {
                if (ownsMaterial) return sharedMaterial;
                // The copy keeps the source's name, while Unity adds " (Instance)" to the name of
                // the copy.
                sharedMaterial = sharedMaterial == null ? new Material() : new Material(sharedMaterial);
                ownsMaterial = true;
                return sharedMaterial;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1f;
        /// <summary>Every clip played one-shot since the last Stop, with the pitch it played at.</summary>
        public readonly List<(AudioClip clip, float pitch)> oneShots = new List<(AudioClip, float)>();

        /// <summary>
        /// Nothing ends a clip here, so isPlaying stays true until Stop, while in Unity playback
        /// ends when the clip runs out.
        /// </summary>
        public bool isPlaying => oneShots.Count > 0;
        public void PlayOneShot(AudioClip clip) => oneShots.Add((clip, pitch));
        public void Stop() => oneShots.Clear();
    }
}
