/*
 * Casts a ray against the given layer mask and returns the first object hit within the distance.
 * It returns null on a miss or when run is false.
 */
using UnityEngine;

public class PlayerInteraction : MonoBehaviour {

    RaycastHit hit;

    public GameObject RunRayCast(bool run, Vector3 pos, Vector3 dir, float dist, LayerMask layer) {
        if (run) {
            if (Physics.Raycast(pos, dir, out hit, dist, layer)) {
                Debug.Log("Returning Object");
                return hit.collider.gameObject;
            }
        }
        Debug.Log("Returning Null");
        return null;
    }
}
