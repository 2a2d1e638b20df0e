/*
 * Spawns componentCount copies of a hidden template under parent, spaced evenly in angle. It tags
 * each copy and its direct children as dead zones, then spins parent about Z in Update. The step
 * is moveSpeed degrees per frame, not scaled by time: positive for Left, negative for Right.
 * Destroy removes the copies after 0.1 seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class RotateLevelComponent : ILevelComponent {

    public GameObject component;
    public GameObject parent;
    [Range(1, 30)]
    public int componentCount;

    [Space(10)]
    public MoveDirection direction;

    public float moveSpeed;
    Vector3 rotateSpeed= Vector3.zero;

    List<GameObject> components = new List<GameObject>();

    // Use this for initialization
    void Start () {
        InitSpeed();

        if(componentCount < 1)
        {
            componentCount = 1;
        }
        component.SetActive(false);

        InitComponents();
	}

    public override void Destroy()
    {
        foreach(GameObject o in components)
        {
            Destroy(o, 0.1f);
        }
    }

	// Update is called once per frame
	void Update () {
        MoveComponents();
	}

    void MoveComponents()
    {
        Rotate(parent);
    }

    void Rotate(GameObject o)
    {
        o.transform.Rotate(rotateSpeed);
    }

    void InitSpeed(){
        if(direction == MoveDirection.Left)
        {
            this.rotateSpeed = new Vector3(0,0,moveSpeed);
        }
        else
        {
            this.rotateSpeed = new Vector3(0,0,-moveSpeed);
        }
    }

    void InitComponents()
    {
        GameObject o;
        // Example: 4 copies get 0, 90, 180 and 270 degrees, each added to the template's own Z
        // angle.
        float dlt = 360f/componentCount;
        for(int i = 0; i< componentCount; i++)
        {
            o = Instantiate(component, parent.transform);
            o.SetActive(true);
            o.transform.localEulerAngles = new Vector3(0, 0, dlt*i + o.transform.localEulerAngles.z);
            o.tag = Settings.deadZoneTag;
            // Iterating a Transform visits only its direct children.
            foreach(Transform t in o.transform)
            {
                t.gameObject.tag = Settings.deadZoneTag;
            }
            components.Add(o);
        }
    }

}
