using UnityEngine;

namespace UnityStandardAssets.SceneUtils
{
    public class PlaceTargetWithMouse : MonoBehaviour
    {
        public GameObject setTargetOn;

        // Distance from the surface, along its normal, at which the target gets placed.
        public float surfaceOffset = 1.5f;

        // Update is called once per frame
        private void Update()
        {
            if (!Input.GetMouseButtonDown(0))
            {
                return;
            }

            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit hitInfo;
            if (!Physics.Raycast(ray, out hitInfo))
            {
                return;
            }

            // Offsetting along the surface normal keeps the target clear of the hit surface. A
            // floor hit with surfaceOffset 1.5 places it 1.5 units above the floor.
            transform.position = hitInfo.point + (hitInfo.normal*surfaceOffset);

            if (setTargetOn != null)
            {
                // SendMessage hands this transform to any SetTarget method on the receiver.
                setTargetOn.SendMessage("SetTarget", transform);
            }
        }
    }
}
