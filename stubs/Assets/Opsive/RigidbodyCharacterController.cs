// Replacement of the Opsive Third Person Controller asset package: the character controller (its ability list, the ground check, joystick movement, turning).
using UnityEngine;
using ControlFreak2;
using Opsive.ThirdPersonController.Abilities;

namespace Opsive.ThirdPersonController
{
	// The scripts address Abilities by index; the player's abilities come in this order (when m_Abilities is left empty, the character's own abilities in the order they were added):
	// 0 Fall (in the air), 1 Jump ("Jump"), 2 Generic power kick ("PowerKick", 0.8 s), 3 and 4 Generic unused, 5 Jump as the long jump
	// (a double "Jump", forward force), 6 Hang (in the air against a wall), 7 Generic rope throw ("ThrowRope", 0.9 s),
	// 8 Generic rope travel (Automatic: runs while enabled; starts disabled), 9 to 11 Generic unused, 12 Generic glide, 13 Generic landing (0.5 s).
	public class RigidbodyCharacterController : MonoBehaviour
	{
		public Ability[] m_Abilities;
		public Ability[] Abilities
		{
			get { if (m_Abilities == null || m_Abilities.Length == 0) m_Abilities = GetComponents<Ability>(); return m_Abilities; }
			set { m_Abilities = value; }
		}
		public bool AlwaysAim;
		public float RotationSpeed = 20f;
		public float m_MoveSpeed = 6f;
		Rigidbody m_Rigidbody;
		int m_GroundFrame = -1;
		Vector3 m_GroundPos;
		bool m_Grounded;

		void Awake()
		{
			m_Rigidbody = GetComponent<Rigidbody>();
		}

		// A short ray down from the feet meets a solid collider that is not the character's own.
		public bool Grounded
		{
			get
			{
				if (m_GroundFrame != Time.frameCount || m_GroundPos != transform.position)
				{
					RaycastHit hit;
					m_Grounded = Cast(transform.position + Vector3.up * 0.1f, Vector3.down, 0.3f, transform, true, out hit);
					m_GroundFrame = Time.frameCount;
					m_GroundPos = transform.position;
				}
				return m_Grounded;
			}
		}

		void FixedUpdate()
		{
			Camera cam = Camera.main;
			Quaternion yaw = Quaternion.Euler(0, (cam != null ? cam.transform : transform).eulerAngles.y, 0);
			Vector3 move = yaw * new Vector3(CF2Input.GetAxis("Horizontal"), 0, CF2Input.GetAxis("Vertical"));
			if (m_Rigidbody != null && !m_Rigidbody.isKinematic && (move.sqrMagnitude > 0.01f || (Grounded && m_Rigidbody.velocity.y <= 0.01f)))
			{
				Vector3 v = move * m_MoveSpeed;
				v.y = m_Rigidbody.velocity.y;
				m_Rigidbody.velocity = v;
			}
			Vector3 look = AlwaysAim ? yaw * Vector3.forward : move;
			if (look.sqrMagnitude > 0.01f)
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(look), Mathf.Clamp01(RotationSpeed * Time.deltaTime));
		}

		// The nearest collider along the ray that is not part of self (and not a trigger when solidOnly).
		public static bool Cast(Vector3 origin, Vector3 dir, float dist, Transform self, bool solidOnly, out RaycastHit hit)
		{
			foreach (RaycastHit h in Physics.RaycastAll(origin, dir, dist))
				if (!(solidOnly && h.collider.isTrigger) && !IsPart(h.collider.transform, self)) { hit = h; return true; }
			hit = new RaycastHit();
			return false;
		}

		public static bool IsPart(Transform t, Transform root)
		{
			for (; t != null && root != null; t = t.parent) if (t == root) return true;
			return false;
		}
	}
}
