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
		// Advances only once the agent counts as arrived at the current target; while its path is
		// pending, remainingDistance is stale.
		if(!agent.pathPending && agent.remainingDistance <= agent.stoppingDistance) {
			m_CurrentWaypointIndex = m_CurrentWaypointIndex + 1;
		}
		
		if(m_CurrentWaypointIndex == wayPoints.Count) {
			m_CurrentWaypointIndex = 0;
		}
		
		agent.SetDestination(wayPoints[m_CurrentWaypointIndex].position);
		
	}
}
