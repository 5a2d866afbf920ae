// Replacement of the Simple Waypoint System asset package: PathManager (waypoints), navMove (walks a NavMeshAgent along a path, looping), splineMove (a marker).
using UnityEngine;
using UnityEngine.AI;

namespace SWS
{
	public class PathManager : MonoBehaviour
	{
		public Transform[] waypoints;

		// With no waypoints set, the path's children in order are its waypoints.
		public Transform[] GetWaypoints()
		{
			if (waypoints == null || waypoints.Length == 0)
			{
				waypoints = new Transform[transform.childCount];
				for (int i = 0; i < waypoints.Length; i++) waypoints[i] = transform.GetChild(i);
			}
			return waypoints;
		}

		void Awake() { GetWaypoints(); }
	}

	public class navMove : MonoBehaviour
	{
		public PathManager pathContainer;
		public int startPoint;
		public int currentPoint;
		public float reachDistance = 0.5f;
		PathManager walking;
		bool stopped;
		NavMeshAgent agent;

		void OnEnable() { walking = null; }

		public void SetPath(PathManager path) { pathContainer = path; StartMove(); }

		public void StartMove()
		{
			stopped = false;
			walking = null;
		}

		public void Stop()
		{
			stopped = true;
			if (agent != null) agent.Stop();
		}

		// Sets out from startPoint whenever the path changes (also after a respawn), then goes waypoint to waypoint, wrapping to the first.
		void Update()
		{
			if (stopped || pathContainer == null) return;
			if (agent == null) agent = GetComponent<NavMeshAgent>();
			if (agent == null || !agent.isActiveAndEnabled) return;
			Transform[] points = pathContainer.GetWaypoints();
			if (points.Length == 0) return;
			if (walking != pathContainer)
			{
				walking = pathContainer;
				currentPoint = Mathf.Clamp(startPoint, 0, points.Length - 1);
				agent.Resume();
				agent.SetDestination(points[currentPoint].position);
				return;
			}
			if (agent.remainingDistance <= Mathf.Max(reachDistance, agent.stoppingDistance + 0.01f))
			{
				currentPoint = (currentPoint + 1) % points.Length;
				agent.SetDestination(points[currentPoint].position);
			}
		}
	}

	public class splineMove : MonoBehaviour
	{
		public PathManager pathContainer;
	}
}
