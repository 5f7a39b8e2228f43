/*
 * Turns this object every frame so its forward axis points at Target.
 */
using UnityEngine;

public class Arrow_Direction : MonoBehaviour {


    public Transform Target;

    void Update()
    {
        transform.LookAt(Target);

    }
}
