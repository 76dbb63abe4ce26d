// Stand-in for SWS splineMove, the path-following package: while enabled it moves its object along
// its waypoints at its speed; Stop ends the movement.
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public Vector3[] waypoints = new Vector3[0];
        public float speed = 5f;
        int next;
        bool stopped;

        void Update()
        {
            if (stopped || next >= waypoints.Length)
                return;
            Vector3 d = waypoints[next] - transform.position;
            float step = speed * Time.deltaTime;
            if (d.magnitude <= step)
                transform.position = waypoints[next++];
            else
                transform.position = transform.position + d * (step / d.magnitude);
        }

        public void Stop()
        {
            stopped = true;
        }
    }
}
