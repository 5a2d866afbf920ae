// Replacement of the Opsive Third Person Controller asset package: items and weapons (the fist, guns, the AI turret).
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;

namespace Opsive.ThirdPersonController
{
	// A held item: a child of the character whose object is active while the Inventory holds it.
	public class Item : MonoBehaviour
	{
		public ItemType m_ItemType;
	}

	public class AnimatorItemStateData { public float m_SpeedMultiplier = 1f; }
	public class AnimatorItemGroupData { public AnimatorItemStateData[] m_States = { new AnimatorItemStateData(), new AnimatorItemStateData(), new AnimatorItemStateData() }; }
	public class AnimatorItemStatesData { public AnimatorItemGroupData[] Groups = { new AnimatorItemGroupData() }; }
	public class AnimatorItemCollectionData { public AnimatorItemStatesData Idle = new AnimatorItemStatesData(), Movement = new AnimatorItemStatesData(); }

	// "Fire1" swings: the three attack states take turns, each switching the hitbox on for m_AttackTime divided by its speed;
	// the third one is the power punch (m_PowerHit on during it).
	public class MeleeWeapon : Item
	{
		public AnimatorItemCollectionData UseStates = new AnimatorItemCollectionData();
		public Collider m_Hitbox;
		public Behaviour m_PowerHit;
		public float m_AttackTime = 0.4f;
		int m_Swing;
		float m_Left;

		void Start() { EndSwing(); }

		void Update()
		{
			if (m_Left > 0 && (m_Left -= Time.deltaTime) <= 0) EndSwing();
			if (m_Left > 0 || !CF2Input.GetButtonDown("Fire1")) return;
			int state = m_Swing++ % 3;
			Rigidbody body = GetComponentInParent<Rigidbody>();
			bool moving = body != null && new Vector3(body.velocity.x, 0, body.velocity.z).sqrMagnitude > 0.25f;
			float speed = (moving ? UseStates.Movement : UseStates.Idle).Groups[0].m_States[state].m_SpeedMultiplier;
			m_Left = m_AttackTime / (speed > 0 ? speed : 1f);
			if (m_Hitbox != null) m_Hitbox.enabled = true;
			if (m_PowerHit != null && state == 2) m_PowerHit.enabled = true;
		}

		void OnDisable() { EndSwing(); }

		void EndSwing()
		{
			m_Left = 0;
			if (m_Hitbox != null) m_Hitbox.enabled = false;
			if (m_PowerHit != null) m_PowerHit.enabled = false;
		}
	}

	// "Fire1" with ammo: a hitscan from the main camera that messages what it hits, and the projectile when one is set.
	public class ShootableWeapon : Item
	{
		public static int isTerrorist = -1;
		public ItemType m_ConsumableItemType;
		public GameObject m_Projectile;
		public Transform m_FirePoint;
		public float m_HitscanRange = 1000f;
		public Text m_AmmoText;
		Inventory.Inventory m_Inventory;

		void Update()
		{
			if (m_Inventory == null) m_Inventory = GetComponentInParent<Inventory.Inventory>();
			int ammo = m_ConsumableItemType == null || m_Inventory == null ? 999 : m_Inventory.GetItemCount(m_ConsumableItemType);
			if (m_AmmoText != null) m_AmmoText.text = ammo.ToString();
			if (ammo > 0 && CF2Input.GetButtonDown("Fire1")) Fire();
		}

		void Fire()
		{
			if (m_ConsumableItemType != null && m_Inventory != null) m_Inventory.UseItem(m_ConsumableItemType, 1);
			Transform owner = m_Inventory != null ? m_Inventory.transform : transform.root;
			Transform from = Camera.main != null ? Camera.main.transform : transform;
			RaycastHit hit;
			bool got = RigidbodyCharacterController.Cast(from.position, from.forward, m_HitscanRange, owner, false, out hit);
			isTerrorist = got && hit.collider.GetComponent<Shoot_AI>() != null ? 0 : 1;
			if (m_Projectile != null)
			{
				Vector3 start = m_FirePoint != null ? m_FirePoint.position : transform.position;
				Vector3 aim = got ? hit.point : from.position + from.forward * 100f;
				GameObject shot = Instantiate(m_Projectile, start, Quaternion.LookRotation(aim - start));
				Projectile p = shot.GetComponent<Projectile>();
				if (p != null) p.m_Owner = owner;
				shot.SetActive(true);
			}
			if (got) hit.collider.gameObject.SendMessage(hit.collider.CompareTag("Police") ? "Shoot_Gun_P" : "Shoot_Gun", SendMessageOptions.DontRequireReceiver);
		}
	}

	// While enabled it fires a "Blt" bullet at its target every m_FireRate seconds when the target is within the squared range.
	public class SimpleTurret : MonoBehaviour
	{
		public Transform m_TargetTransform;
		public float m_SqrFireRange = 100f, m_FireRate = 0.5f, m_Damage = 5f;
		public Transform m_FirePoint;
		float m_Wait;

		void Update()
		{
			if ((m_Wait -= Time.deltaTime) > 0 || m_TargetTransform == null || !m_TargetTransform.gameObject.activeInHierarchy) return;
			if ((m_TargetTransform.position - transform.position).sqrMagnitude > m_SqrFireRange) return;
			m_Wait = m_FireRate;
			Vector3 from = m_FirePoint != null ? m_FirePoint.position : transform.position + Vector3.up;
			Projectile.Fire(from, m_TargetTransform.position + Vector3.up - from, m_Damage, transform.parent != null ? transform.parent : transform);
		}
	}
}
