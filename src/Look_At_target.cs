using UnityEngine;

public class Look_At_target : MonoBehaviour {

    public Map_Manager MM;

	// Update is called once per frame
	void Update () {

        // Points the arrow at whatever the minimap currently follows.
        transform.LookAt(MM.Target);


    }
}
