// Replacement of the Opsive Third Person Controller asset package: the character's health and the "Blt" bullets that take it.
using UnityEngine;

namespace Opsive.ThirdPersonController
{
	public class CharacterHealth : MonoBehaviour
	{
		public float m_CurrentHealth = 100f;
		public float CurrentHealth { get { return m_CurrentHealth; } }

		// At 0 the character dies: its controller stops moving it.
		public virtual void Damage(float amount, Vector3 position, Vector3 force)
		{
			if (m_CurrentHealth <= 0) return;
			m_CurrentHealth = Mathf.Max(0f, m_CurrentHealth - amount);
			RigidbodyCharacterController controller = GetComponent<RigidbodyCharacterController>();
			if (m_CurrentHealth <= 0 && controller != null) controller.enabled = false;
		}
	}

	// Flies straight ahead; the first solid collider outside its owner ends it, taking m_Damage from a CharacterHealth there.
	public class Projectile : MonoBehaviour
	{
		public float m_Speed = 25f, m_Damage = 5f, m_Lifespan = 4f;
		public Transform m_Owner;

		public static GameObject Fire(Vector3 from, Vector3 direction, float damage, Transform owner)
		{
			GameObject bullet = new GameObject("Blt");
			bullet.tag = "Blt";
			bullet.transform.position = from;
			bullet.transform.rotation = Quaternion.LookRotation(direction);
			SphereCollider sphere = bullet.AddComponent<SphereCollider>();
			sphere.radius = 0.1f;
			sphere.isTrigger = true;
			Projectile p = bullet.AddComponent<Projectile>();
			p.m_Damage = damage;
			p.m_Owner = owner;
			return bullet;
		}

		void Start() { Destroy(gameObject, m_Lifespan); }

		void FixedUpdate() { transform.position += transform.forward * m_Speed * Time.deltaTime; }

		void OnTriggerEnter(Collider col) { if (!col.isTrigger) Hit(col.gameObject); }

		void OnCollisionEnter(Collision col) { Hit(col.gameObject); }

		void Hit(GameObject other)
		{
			if (RigidbodyCharacterController.IsPart(other.transform, m_Owner)) return;
			CharacterHealth health = other.GetComponentInParent<CharacterHealth>();
			if (health != null) health.Damage(m_Damage, transform.position, transform.forward);
			Destroy(gameObject);
		}
	}
}
