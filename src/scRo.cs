using UnityEngine;
using System.Collections.Generic;
using UnityEngine.AI;

/// <summary>
/// Walks the agent through wayPoints in order and then starts the loop again from the first entry.
/// </summary>
public class scRo : MonoBehaviour {

	public List<Transform> wayPoints; //List of coordinates
	public NavMeshAgent agent;
	private Animator Anim;
	private int m_CurrentWaypointIndex;
	void Start () {
		agent.SetDestination(wayPoints[0].position);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Advances only once the agent counts as arrived at the current target.
		if(agent.remainingDistance <= agent.stoppingDistance) {
			m_CurrentWaypointIndex = m_CurrentWaypointIndex + 1;
		}
		
		agent.SetDestination(wayPoints[m_CurrentWaypointIndex].position);
		
		// Wraps after the last index has been targeted for one frame, so the last waypoint is
		// never actually reached.
		if(m_CurrentWaypointIndex == wayPoints.Count - 1) {
			m_CurrentWaypointIndex = 0;
		}
		
	}
}
