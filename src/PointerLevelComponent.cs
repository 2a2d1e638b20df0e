/*
 * Spawns count copies of a hidden template that loop through the points waypoints, tagged as dead
 * zones. After one second, the copies are made one at a time at points[0]. Each starts at speed ×
 * dltStart, and new copies come delayCreation/dltStart seconds apart. When all exist, every copy
 * is set back to speed. Update moves the copies from here rather than from the copies themselves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PointerLevelComponent : ILevelComponent {

    public GameObject component;
    [Range(1, 30)]
    public int count = 1;
    public float dltStart = 8.0f;
    [Space(10)]
    public Transform[] points;
    public float speed;

    public float delayCreation;

    List<PointerObjectController> components = new List<PointerObjectController>();

    void Start () {
        // The template stays hidden, so only its copies show.
        component.SetActive(false);
        StartCoroutine(CreatePoints());
    }

    public override void Destroy()
    {
        foreach (PointerObjectController o in components)
        {
            Destroy(o.gameObject, 0.1f);
        }
        Destroy(gameObject, 0.1f);
    }

    void Update () {
        foreach(PointerObjectController o in components)
        {
            o.UpdatePos();
        }
    }

    IEnumerator CreatePoints()
    {
        yield return new WaitForSeconds(1.0f);
        for (int i = 0; i < count; i++)
        {
                GameObject o = Instantiate(component, this.transform);
                o.transform.localPosition = points[0].transform.localPosition;
                PointerObjectController pc = o.AddComponent<PointerObjectController>();
                pc.Activate(this, speed * dltStart);

                o.SetActive(true);
                components.Add(pc);
                o.tag = Settings.deadZoneTag;
                // Example: delayCreation 2 and dltStart 8 give 0.25-second gaps at 8× speed. That
                // is the same spacing as 2 seconds at normal speed.
                yield return new WaitForSeconds(delayCreation/dltStart);
        }

        foreach(PointerObjectController o in components)
        {
            o.SetSpeed(speed);
        }
    }

}
