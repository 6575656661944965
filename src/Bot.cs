/*
 * Makes a navmesh agent chase the POP object while it is within fireDistance and stand still
 * otherwise.
 */
using UnityEngine;
using UnityEngine.AI;

public class Bot : MonoBehaviour
{
    public float fireDistance = 40f;

    private NavMeshAgent agent;
    private Transform player;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        // The player is looked up once, so the scene must already contain a POP.
        player = FindObjectOfType<POP>().transform;
    }

    void Update()
    {
        if (Vector3.Distance(player.position, transform.position) <= fireDistance)
        {
            agent.destination = player.position;
        }
        else
        {
            // Targeting its own position halts the agent.
            agent.destination = transform.position;
        }
    }
}
