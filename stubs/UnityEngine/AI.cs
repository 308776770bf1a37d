// Stand-in for the Unity engine's UnityEngine.AI NavMeshAgent: it keeps its destination and measures
// the straight distance to it; no path is found and the agent does not move by itself.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
        public float stoppingDistance;
        public bool isStopped;

        public float remainingDistance
        {
            get { return Vector3.Distance(transform.position, destination); }
        }
    }
}
