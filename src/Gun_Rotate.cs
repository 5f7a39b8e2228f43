/*
 * Spins the object around its y axis by Speed degrees per second, every frame.
 */
using UnityEngine;

public class Gun_Rotate : MonoBehaviour {

    public float Speed = -50;

        void Update()
        {
        Vector3 Temp = transform.eulerAngles;
            Temp.y += Speed * Time.deltaTime;
            transform.eulerAngles = Temp;
        }
    }
