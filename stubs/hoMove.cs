// Stand-in for the outside waypoint mover's component: only Stop, which stops the mover by
// turning the component off. There are no paths here, so it moves nothing.
using UnityEngine;

public class hoMove : MonoBehaviour
{
    public void Stop()
    {
        enabled = false;
    }
}
