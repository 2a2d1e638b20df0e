/*
 * Moves the camera toward a goal point each frame; Update raises the goal only when the target
 * climbs above it, and NewPos and ToStart reset it.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {
    public float speed;
    public Transform target;
    public PlayerBody bodyPlayer;  
    public Vector3 startPos;
    private Vector3 newPos;
    public float dlt = 20f;

	// Use this for initialization
	void Start () {
        newPos = startPos;
	}
	
	// Update is called once per frame
	void Update () {
        if (target.position.y > newPos.y)
        {
            newPos = new Vector3(target.position.x, target.position.y, transform.position.z);
        }
        transform.position = Vector3.Lerp(transform.position, newPos, Time.deltaTime * speed);
    }

    public void NewPos(Vector3 p )
    {
        // Keeps the camera's depth fixed at startPos.z, whatever depth the caller passes.
        p.z = startPos.z;
        newPos = p;
    }

    public void ToStart()
    {
        newPos = startPos;
        transform.position = startPos;
    }
}
