/*
 * Bobs Arrow_Parent up and down: Update eases its height toward Target each frame, while
 * alternating Invoke calls swap Target between Target_Up and Target_Down every Delay seconds.
 */
using UnityEngine;

public class Arrow_Jump : MonoBehaviour {

    public Transform Target_Up, Target_Down,Arrow_Parent;
    public float Speed;
    public float Delay;

    Transform Target;

    void Start()
    {
        Set_Target_Up();
    }

    void Update()
    {
        Vector3 Temp = Arrow_Parent.position;

        Temp.y = Mathf.Lerp(Arrow_Parent.position.y, Target.position.y, Speed * Time.deltaTime);

        Arrow_Parent.position = Temp;

    }

    void Set_Target_Up()
    {
        Target = Target_Up;

        Invoke("Set_Target_Down", Delay);
    }

    void Set_Target_Down()
    {
        Target = Target_Down;

        Invoke("Set_Target_Up", Delay);
    }
}
