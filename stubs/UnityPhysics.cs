// Stand-in for Unity's camera and ray casts (UnityEngine.Camera, Ray, RaycastHit, Physics,
// Collider, BoxCollider): an orthographic camera turns a screen pixel into a ray along its view,
// and Physics.Raycast finds the nearest enabled BoxCollider of the active scene that the ray meets.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		// Half the view's height in world units; the width follows the screen's aspect.
		public float orthographicSize = 5;

		// The first active camera tagged "MainCamera" or named "Main Camera".
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Scene.objects)
					if (!go.destroyed && go.activeInHierarchy && (go.tag == "MainCamera" || go.name == "Main Camera"))
					{
						Camera c = go.GetComponent<Camera>();
						if (c != null && c.enabled)
							return c;
					}
				return null;
			}
		}

		// Screen pixels, y up, to a ray from the camera's plane along its forward axis.
		public Ray ScreenPointToRay(Vector3 p)
		{
			float h = orthographicSize, w = h * Screen.width / Screen.height;
			Vector3 local = new Vector3((p.x / Screen.width * 2 - 1) * w, (p.y / Screen.height * 2 - 1) * h, 0);
			Matrix4x4 m = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one);
			return new Ray(m.MultiplyPoint3x4(local), m.MultiplyVector(new Vector3(0, 0, 1)));
		}

		// Draws nothing: the scene is not drawn.
		public void Render() { }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}

		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;

		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public class Collider : Component
	{
		public bool enabled = true;

		// Distance along the ray to where it enters the collider, or -1.
		internal virtual float Hit(Ray ray) { return -1; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		// The box lies in its transform's space: the ray is taken there and cut against each slab.
		internal override float Hit(Ray ray)
		{
			Matrix4x4 toLocal = transform.worldToLocalMatrix;
			Vector3 o = toLocal.MultiplyPoint3x4(ray.origin), d = toLocal.MultiplyVector(ray.direction);
			float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z;
				float ci = i == 0 ? center.x : i == 1 ? center.y : center.z, si = Math.Abs(i == 0 ? size.x : i == 1 ? size.y : size.z) / 2;
				if (Math.Abs(di) < 1e-9f)
				{
					if (oi < ci - si || oi > ci + si)
						return -1;
					continue;
				}
				float t1 = (ci - si - oi) / di, t2 = (ci + si - oi) / di;
				tMin = Math.Max(tMin, Math.Min(t1, t2));
				tMax = Math.Min(tMax, Math.Max(t1, t2));
			}
			if (tMax < tMin || tMax < 0)
				return -1;
			Vector3 local = o + d * Math.Max(tMin, 0);
			return (transform.localToWorldMatrix.MultiplyPoint3x4(local) - ray.origin).magnitude;
		}
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject go in Scene.objects)
			{
				if (go.destroyed || !go.activeInHierarchy || ((1 << go.layer) & layerMask) == 0)
					continue;
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col == null || !col.enabled || col.destroyed)
						continue;
					float t = col.Hit(ray);
					if (t >= 0 && t <= maxDistance && (hitInfo.collider == null || t < hitInfo.distance))
					{
						hitInfo.collider = col;
						hitInfo.distance = t;
						hitInfo.point = ray.GetPoint(t);
					}
				}
			}
			return hitInfo.collider != null;
		}
	}
}
