// Stand-in for the game engine: renderers with per-renderer material copies, materials, shaders, textures,
// text assets, a plain perspective camera, box colliders and box physics. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        public static Shader Find(string name)
        {
            // Any name yields a shader, made on its first request, while Unity's Shader.Find
            // returns null for a shader it cannot find.
            if (!shaders.TryGetValue(name, out Shader s)) shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class TextAsset : Object
    {
        public string text = "";
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Shader shader;
        public Material(Material source) { name = source.name; color = source.color; shader = source.shader; }
        /// <summary>
        /// The string is taken as a shader name, while Unity's constructor reads it as shader
        /// source.
        /// </summary>
        public Material(string contents) { shader = Shader.Find(contents); }
        public Material(Shader shader) { this.shader = shader; }
        public bool SetPass(int pass) { return true; }
    }

    public class Renderer : Component
    {
        Material[] slots = new Material[0];
        bool[] own = new bool[0];
        public bool enabled = true;
        // The box this part fills, in its object's local units (the host sets it).
        public Vector3 size = Vector3.one;

        public Material sharedMaterial { get { return slots.Length > 0 ? slots[0] : null; } set { sharedMaterials = new[] { value }; } }

        public Material[] sharedMaterials
        {
            set { slots = (Material[])value.Clone(); own = new bool[slots.Length]; }
        }

        // This renderer's own copy, made on the first get after a set.
        public Material material
        {
            get { Own(0); return sharedMaterial; }
            set
            {
                if (slots.Length == 0) { sharedMaterial = value; return; }
                slots[0] = value;
                own[0] = false;
            }
        }

        public Material[] materials
        {
            get { for (int i = 0; i < slots.Length; i++) Own(i); return (Material[])slots.Clone(); }
        }

        void Own(int i)
        {
            if (i >= slots.Length || own[i] || slots[i] == null) return;
            slots[i] = new Material(slots[i]);
            own[i] = true;
        }

        public Bounds bounds { get { return new Bounds(transform.position, Vector3.Scale(transform.lossyScale, size)); } }
    }

    public class MeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        public void SetVertexCount(int count) { }
        public void SetPosition(int index, Vector3 position) { }
        public void SetWidth(float start, float end) { }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.Scale(transform.lossyScale, size)); } }
        public Vector3 size = Vector3.one;
    }

    public class BoxCollider : Collider { }

    public class CapsuleCollider : Collider { }

    // Added at run time, it takes the bounds of its object's renderer.
    public class MeshCollider : Collider
    {
        public override Bounds bounds { get { Renderer r = GetComponent<Renderer>(); return r != null ? r.bounds : base.bounds; } }
    }

    public static class Physics
    {
        const int IgnoreRaycastLayer = 2;

        static IEnumerable<Collider> Live()
        {
            return Engine.Objects.SelectMany(o => o.components.OfType<Collider>()).Where(c => !c.destroyed);
        }

        public static Collider[] OverlapSphere(Vector3 center, float radius)
        {
            return Live().Where(c =>
            {
                // Each collider is tested as its bounds box, while Unity tests the collider's own
                // shape.
                Bounds b = c.bounds;
                Vector3 min = b.min, max = b.max;
                Vector3 closest = new Vector3(Mathf.Clamp(center.x, min.x, max.x), Mathf.Clamp(center.y, min.y, max.y), Mathf.Clamp(center.z, min.z, max.z));
                return Vector3.Distance(closest, center) <= radius;
            }).ToArray();
        }


        public static RaycastHit[] RaycastAll(Ray ray, float distance)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider c in Live().Where(c => c.gameObject.layer != IgnoreRaycastLayer))
            {
                float? d = Intersect(ray, c.bounds);
                if (d.HasValue && d.Value <= distance) hits.Add(new RaycastHit { collider = c, distance = d.Value });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }


        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float distance) { return RaycastAll(new Ray(origin, direction), distance); }

        public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            RaycastHit[] all = RaycastAll(ray, distance);
            hit = all.FirstOrDefault();
            return all.Length > 0;
        }

        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }

        // Slab test of a ray against a box; the distance to the entry point, or null.
        static float? Intersect(Ray ray, Bounds b)
        {
            float tMin = 0, tMax = float.PositiveInfinity;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { b.min.x, b.min.y, b.min.z }, hi = { b.max.x, b.max.y, b.max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return null;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                tMin = Math.Max(tMin, Math.Min(t1, t2));
                tMax = Math.Min(tMax, Math.Max(t1, t2));
                if (tMin > tMax) return null;
            }
            // An origin inside the box gives a hit at distance 0, while a Unity raycast does not
            // report a collider it starts inside.
            return tMin;
        }
    }

    // A plain perspective camera: 60 degree field of view, looking down its forward axis.
    public class Camera : Behaviour
    {
        /// <summary>
        /// Fixed at 60 degrees with no field of view to set, while a Unity camera's can be changed.
        /// </summary>
        const float FieldOfView = 60;

        public static Camera main
        {
            get
            {
                // Any object tagged MainCamera counts here, while Unity takes the first enabled
                // camera with that tag.
                GameObject o = GameObject.FindWithTag("MainCamera");
                return o == null ? null : o.GetComponent<Camera>();
            }
        }

        float HalfHeight { get { return (float)Math.Tan(FieldOfView * Mathf.Deg2Rad / 2); } }
        float Aspect { get { return (float)Screen.width / Screen.height; } }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float z = local.z;
            float x = local.x / (z * HalfHeight * Aspect), y = local.y / (z * HalfHeight);
            return new Vector3((x + 1) / 2, (y + 1) / 2, z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 local = new Vector3((v.x * 2 - 1) * v.z * HalfHeight * Aspect, (v.y * 2 - 1) * v.z * HalfHeight, v.z);
            return transform.rotation * local + transform.position;
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p);
            return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z)); }

        public Ray ScreenPointToRay(Vector3 s)
        {
            Vector3 far = ScreenToWorldPoint(new Vector3(s.x, s.y, 1));
            // The ray starts at the camera's position, while Unity starts it on the near clip
            // plane.
            return new Ray(transform.position, far - transform.position);
        }
    }

    // Immediate-mode line drawing: nothing is drawn.
    public static class GL
    {
        public const int LINES = 1;
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Vertex3(float x, float y, float z) { }
        public static void Color(Color c) { }
    }
}
