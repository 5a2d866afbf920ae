// Replacement of the Opsive Third Person Controller asset package: the character abilities (started by their button, their own condition or a script; stopped after their duration, by their condition, by a script or when disabled).
using UnityEngine;
using ControlFreak2;

namespace Opsive.ThirdPersonController.Abilities
{
	public abstract class Ability : MonoBehaviour
	{
		public enum AbilityStartType { Automatic, Manual, ButtonDown, DoublePress }
		public AbilityStartType m_StartType = AbilityStartType.Manual;
		public string m_InputName = "";
		public float m_Duration;
		bool m_Active;
		float m_SincePress = 99f;
		protected float m_ActiveTime;
		protected RigidbodyCharacterController m_Controller;
		protected Rigidbody m_Rigidbody;

		public bool IsActive { get { return m_Active; } }

		protected virtual void Awake()
		{
			m_Controller = GetComponentInParent<RigidbodyCharacterController>();
			m_Rigidbody = GetComponentInParent<Rigidbody>();
		}

		protected virtual void Update()
		{
			bool down = m_InputName != "" && CF2Input.GetButtonDown(m_InputName);
			if (!m_Active)
			{
				bool start = m_StartType == AbilityStartType.Automatic || (down && (m_StartType == AbilityStartType.ButtonDown ||
					(m_StartType == AbilityStartType.DoublePress && m_SincePress < 0.3f)));
				m_SincePress = down ? 0 : m_SincePress + Time.deltaTime;
				if (start && CanStartAbility()) StartAbility();
				return;
			}
			m_ActiveTime += Time.deltaTime;
			if ((m_Duration > 0 && m_ActiveTime >= m_Duration) || CanStopAbility()) StopAbility();
		}

		public virtual bool CanStartAbility() { return true; }
		public virtual bool CanStopAbility() { return false; }
		protected virtual void AbilityStarted() { }
		protected virtual void AbilityStopped() { }

		public void StartAbility()
		{
			if (m_Active) return;
			m_Active = true;
			m_ActiveTime = 0;
			AbilityStarted();
		}

		public void StopAbility(bool force = false)
		{
			if (!m_Active) return;
			m_Active = false;
			AbilityStopped();
		}

		protected virtual void OnDisable() { StopAbility(true); }
	}

	// Only an animation in the package: it starts and stops as set.
	public class Generic : Ability { }

	public class Fall : Ability
	{
		protected override void Awake() { base.Awake(); m_StartType = AbilityStartType.Automatic; }
		public override bool CanStartAbility() { return !m_Controller.Grounded; }
		public override bool CanStopAbility() { return m_Controller.Grounded; }
	}

	// From the ground, or in the air as a double press (the long jump).
	public class Jump : Ability
	{
		public float m_UpForce = 7f, m_ForwardForce;
		public override bool CanStartAbility() { return m_StartType == AbilityStartType.DoublePress || m_Controller.Grounded; }
		public override bool CanStopAbility() { return m_ActiveTime > 0.2f && m_Controller.Grounded; }
		protected override void AbilityStarted()
		{
			if (m_Rigidbody == null) return;
			Vector3 v = m_Rigidbody.velocity;
			m_Rigidbody.velocity = new Vector3(v.x, m_UpForce, v.z) + transform.forward * m_ForwardForce;
		}
	}

	// Clings to a wall in front while in the air: held still until it lands or is disabled.
	public class Hang : Ability
	{
		protected override void Awake() { base.Awake(); m_StartType = AbilityStartType.Automatic; }
		public override bool CanStopAbility() { return m_Controller.Grounded; }
		public override bool CanStartAbility()
		{
			RaycastHit hit;
			return !m_Controller.Grounded && RigidbodyCharacterController.Cast(transform.position + Vector3.up, transform.forward, 1f, m_Controller.transform, true, out hit);
		}
		void FixedUpdate()
		{
			if (!IsActive || m_Rigidbody == null) return;
			m_Rigidbody.velocity = Vector3.zero;
			m_Rigidbody.useGravity = false;
		}
		protected override void AbilityStopped() { if (m_Rigidbody != null) m_Rigidbody.useGravity = true; }
	}
}
