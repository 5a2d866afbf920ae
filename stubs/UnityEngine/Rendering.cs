// Stand-in for the Unity engine: Camera, Canvas, Renderer/MeshRenderer and Sprite, holding their state only (no drawing).
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float farClipPlane = 1000f;
		public float fieldOfView = 60f;
		public float far { get { return farClipPlane; } set { farClipPlane = value; } }

		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (Camera c in FindObjectsOfType<Camera>())
				{
					if (!c.isActiveAndEnabled) continue;
					if (c.CompareTag("MainCamera")) return c;
					if (first == null) first = c;
				}
				return first;
			}
		}
	}

	public class Canvas : Behaviour
	{
		public int sortingOrder;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer { }

	public class Sprite : Object { }
}
