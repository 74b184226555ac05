// Stand-in for Unity's renderer side: cameras (a simple perspective projection for WorldToScreenPoint and
// ScreenPointToRay), canvases, materials, textures, meshes, renderers, text meshes and particles keep the state
// the scripts set; nothing is drawn.
using System.Linq;

namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f;
        /// <summary>
        /// In this stub projectionMatrix is a plain field that nothing here reads. In Unity it is
        /// derived from fieldOfView and the clip planes.
        /// </summary>
        public Matrix4x4 projectionMatrix = Matrix4x4.identity;

        // The first enabled camera tagged "MainCamera" in the running scene.
        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));

        float Focal => Screen.height / 2f / Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var v = transform.InverseTransformPoint(p);
            var z = Mathf.Abs(v.z) < 1e-5f ? 1e-5f : v.z;
            return new Vector3(Screen.width / 2f + v.x * Focal / z, Screen.height / 2f + v.y * Focal / z, v.z);
        }

        public Ray ScreenPointToRay(Vector3 s)
        {
            var dir = new Vector3(s.x - Screen.width / 2f, s.y - Screen.height / 2f, Focal);
            return new Ray(transform.position, transform.TransformDirection(dir));
        }
        public Vector3 ScreenToWorldPoint(Vector3 s) => ScreenPointToRay(s).GetPoint(s.z);
    }

    public partial class Canvas : Behaviour
    {
        public Camera worldCamera;
        public float planeDistance = 100f;
    }

    public partial class CanvasGroup : Component
    {
        public float alpha = 1f;
    }

    public partial class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public partial class Texture : Object { }
    public partial class Mesh : Object { }

    public partial class Renderer : Component
    {
        public bool enabled = true;
        Material[] mats;
        public Material[] materials { get => mats ??= new[] { new Material() }; set => mats = value; }
        public Material material { get => materials[0]; set => materials = new[] { value }; }
    }
    public partial class MeshRenderer : Renderer { }
    public partial class SpriteRenderer : Renderer { }
    public partial class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public partial class TextMesh : Component
    {
        public string text = "";
    }

    public partial class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public partial class GUISkin : Object
    {
        /// <summary>
        /// Any style name gives a fresh default style in this stub, while Unity returns the skin's
        /// style of that name.
        /// </summary>
        public GUIStyle GetStyle(string styleName) => new GUIStyle();
    }

    public partial struct Matrix4x4
    {
        public float m00, m11, m22, m33;
        public static Matrix4x4 identity => new Matrix4x4 { m00 = 1, m11 = 1, m22 = 1, m33 = 1 };
        public static Matrix4x4 Scale(Vector3 v) => new Matrix4x4 { m00 = v.x, m11 = v.y, m22 = v.z, m33 = 1 };
        /// <summary>
        /// Only the diagonal is kept, so this product multiplies the diagonal entries one by one,
        /// unlike Unity's full 4x4 matrix product.
        /// </summary>
        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) => new Matrix4x4 { m00 = a.m00 * b.m00, m11 = a.m11 * b.m11, m22 = a.m22 * b.m22, m33 = a.m33 * b.m33 };
    }

    public partial struct Resolution { }

    public partial struct Plane
    {
        public Vector3 normal;
        public float distance;
        public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal.normalized; distance = -Vector3.Dot(normal, inPoint); }
        public float GetDistanceToPoint(Vector3 p) => Vector3.Dot(normal, p) + distance;
    }

    // The camera's view as six inward-facing planes, and whether a box lies at least partly inside them.
    public static partial class GeometryUtility
    {
        public static Plane[] CalculateFrustumPlanes(Camera camera)
        {
            var t = camera.transform;
            Vector3 Dir(float x, float y) => camera.ScreenPointToRay(new Vector3(x, y, 0f)).direction;
            Vector3 bl = Dir(0, 0), br = Dir(Screen.width, 0), tl = Dir(0, Screen.height), tr = Dir(Screen.width, Screen.height);
            var o = t.position;
            return new[]
            {
                new Plane(Vector3.Cross(tl, bl), o), new Plane(Vector3.Cross(br, tr), o),
                new Plane(Vector3.Cross(bl, br), o), new Plane(Vector3.Cross(tr, tl), o),
                new Plane(t.forward, o + t.forward * camera.nearClipPlane), new Plane(-t.forward, o + t.forward * camera.farClipPlane),
            };
        }

        public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
        {
            foreach (var p in planes)
            {
                var v = new Vector3(p.normal.x >= 0 ? bounds.max.x : bounds.min.x, p.normal.y >= 0 ? bounds.max.y : bounds.min.y, p.normal.z >= 0 ? bounds.max.z : bounds.min.z);
                if (p.GetDistanceToPoint(v) < 0f) return false;
            }
            return true;
        }
    }

    public static partial class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // In this stub the result is always true and the screen point is taken at a fixed
            // depth of 10. Unity intersects the camera ray with the rect's plane and returns false
            // when it misses.
            localPoint = cam == null ? (Vector2)rect.InverseTransformPoint(screenPoint) : (Vector2)rect.InverseTransformPoint(cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 10f)));
            return true;
        }
    }
}
