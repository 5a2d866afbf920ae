// Stand-in for the Unity engine: UnityEngine.AI.NavMeshAgent, walking its transform straight (on the ground plane) toward its destination.
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public float stoppingDistance;
		public bool isStopped;
		public Vector3 velocity { get; private set; }
		public bool hasPath { get; private set; }
		public bool pathPending { get { return false; } }
		Vector3 dest;

		public Vector3 destination { get { return hasPath ? dest : transform.position; } set { SetDestination(value); } }

		public float remainingDistance
		{
			get
			{
				if (!hasPath) return 0f;
				Vector3 d = dest - transform.position;
				d.y = 0f;
				return d.magnitude;
			}
		}

		public bool SetDestination(Vector3 target)
		{
			if (!isActiveAndEnabled) return false;
			dest = target;
			hasPath = true;
			return true;
		}

		public void Stop() { isStopped = true; velocity = Vector3.zero; }
		public void Resume() { isStopped = false; }

		internal override void EngineOnEnable() { hasPath = false; velocity = Vector3.zero; }

		/// <summary>
		/// This stub walks in a straight line on the horizontal plane and ignores the NavMesh,
		/// obstacles and acceleration that Unity's agent uses.
		/// </summary>
		internal override void EngineUpdate()
		{
			velocity = Vector3.zero;
			if (!hasPath || isStopped) return;
			float left = remainingDistance;
			if (left <= stoppingDistance || left < 0.001f) return;
			Vector3 dir = dest - transform.position;
			dir.y = 0f;
			dir /= left;
			float step = Mathf.Min(speed * Time.deltaTime, left - stoppingDistance);
			transform.position += dir * step;
			transform.rotation = Quaternion.LookRotation(dir);
			if (Time.deltaTime > 0f) velocity = dir * (step / Time.deltaTime);
		}
	}
}
