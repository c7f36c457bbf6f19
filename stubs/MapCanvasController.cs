// Stand-in for the outside minimap package's canvas controller: only the scale the scripts set.
using UnityEngine;

public class MapCanvasController : MonoBehaviour
{
    public float scale = 1f;
}
