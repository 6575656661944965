using UnityEngine;
using UnityEngine.AI;

public class Bot : MonoBehaviour
{
    public float fireDistance = 40f;

    private NavMeshAgent agent;
    private Transform playerPosition;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        // A POP must exist when Start runs; the first one found is the target.
        playerPosition = FindObjectOfType<POP>().transform;
    }

    void Update()
    {
        if (Vector3.Distance(playerPosition.position, transform.position) <= fireDistance)
        {
            agent.destination = playerPosition.position;
        }
        else
        {
            // Outside fireDistance the bot targets its own spot, so it stops.
            agent.destination = transform.position;
        }
    }
}
