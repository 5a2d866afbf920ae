// Replacement of the Opsive Third Person Controller asset package: the camera controller, which keeps the camera at its offset from the character's anchor.
using UnityEngine;

namespace Opsive.ThirdPersonController
{
	public class CameraController : MonoBehaviour
	{
		public Transform Anchor;
		public Vector3 Offset;

		void LateUpdate()
		{
			// Riding in a car or on the glider the camera is their child and follows them instead.
			if (Anchor != null && transform.parent == null && Anchor.gameObject.activeInHierarchy)
			{
				transform.position = Anchor.position + Anchor.rotation * Offset;
			}
		}
	}
}
