/*
 * Keeps the map camera over Target each frame by copying Target's x and z position and its y
 * rotation, leaving the camera's height and other angles unchanged. Target starts as Cam_Player,
 * and the two Switch methods move it between the player and the car.
 */
using UnityEngine;

public class Map_Manager : MonoBehaviour {

    public Transform Cam_Player, Cam_Car, Cam_Map;

    [HideInInspector]
    public Transform Target;

    // Use this for initialization
    void Start()
    {

        Target = Cam_Player; 

    }

    // Update is called once per frame
    void Update()
    {

        Vector3 Position = Cam_Map.position;

        Position.x = Target.position.x;

        Position.z = Target.position.z;

        Cam_Map.position = Position;

        Vector3 Rotation = Cam_Map.eulerAngles;

        Rotation.y = Target.eulerAngles.y;

        Cam_Map.eulerAngles = Rotation;

    }

    public void Switch_Player_Cam()
    {
        Target = Cam_Player;
    }


    public void Switch_Car_Cam()
    {
        Target = Cam_Car;
    }

}
