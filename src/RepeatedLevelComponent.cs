/*
 * Lays out componentCount copies of a hidden template in a row 7 units wide on local X, tags them
 * as dead zones, and scrolls them left or right every frame at moveSpeed. When a copy passes an
 * edge, Wrap puts it one dlt beyond its neighbour in list order, so the row loops like a belt.
 */
using System.Collections.Generic;
using UnityEngine;

public class RepeatedLevelComponent : ILevelComponent {

    public GameObject component;
    [Range(2, 30)]
    public int componentCount;

    [Space(10)]
    public MoveDirection direction;

    public float moveSpeed;

    float dlt;
    float width = 7;
    float min;
    float max;

    List<GameObject> components = new List<GameObject>();

    // Use this for initialization
    void Start () {
        // At least 2 keeps the odd-count divisor componentCount - 1 above zero.
        if(componentCount < 2)
        {
            componentCount = 2;
        }
        component.SetActive(false);

        // For an odd count, mid is the 1-based slot of the centre copy.
        int mid = componentCount/2;
        bool isMirror = false;
        // Even count: dlt = 7/n and x = -3.5 + dlt × i. For example, n = 4 gives -1.75, 0, 1.75
        // and 3.5. Odd count: dlt = 7/(n-1), with copies spread from -3.5 to 3.5 and the middle
        // one at 0. For example, n = 3 gives -3.5, 0 and 3.5.
        if(componentCount%2==0){
            isMirror = true;
            dlt = width/componentCount;
        }
        else
        {
            dlt =width/ (componentCount - 1);
            mid++;
        }

        // The list is filled in increasing x, so index 0 is the leftmost copy and the last index
        // is the rightmost.
        for (int i = 1; i<= componentCount; i++)
                {
                    GameObject o = Instantiate(component, this.transform);
            o.SetActive(true);

                    float x = 0;
                    
                    if(isMirror)
                    {
                        x = -width/2 + dlt * i;
                    o.transform.localPosition = new Vector3(x, 0, 0);
                    }
                    else if(i == mid)
                    {
                        o.transform.localPosition = new Vector3(0, 0, 0);
                    }
                    else if(i < mid)
                    {
                        x = -width/2 + dlt*(i-1);
                    o.transform.localPosition = new Vector3(x, 0, 0);
                    }
                    else
                    {
                        x =width/2 - dlt*(componentCount-i);
                    o.transform.localPosition = new Vector3(x, 0, 0);
                    }
                    o.tag = Settings.deadZoneTag;
                    
                    components.Add(o);

                    if(x<min)
                        min = x;
                    if(x>max)
                        max = x;
                }
	}

    public override void Destroy()
    {
        foreach(GameObject o in components)
        {
            Destroy(o, 0.1f);
        }
        Destroy(gameObject, 0.1f);
    }

	// Update is called once per frame
	void Update () {
        MoveComponents();
	}

    void MoveComponents()
    {
        float h = Time.deltaTime;
        foreach(GameObject o in components)
        {
           if(direction == MoveDirection.Left)
           {
               o.transform.Translate(Vector3.left*moveSpeed*h);
               
                if(o.transform.localPosition.x <= -width/2)
               {
                   Wrap(o);
               }
           }
           else
           {
               o.transform.Translate(Vector3.right*moveSpeed*h);

               if(o.transform.localPosition.x >= width/2)
               {
                   Wrap(o);
               }
           }
        }
    }

    /// <summary>
    /// Moving left, the leftmost copy jumps to dlt right of the copy before it in the list, or of
    /// the last copy when it is index 0. Moving right, it jumps to dlt left of the copy after it,
    /// or of copy 0. Example: n = 4 moving left, copy 0 reaching -3.5 goes to copy 3's x + 1.75.
    /// </summary>
    void Wrap(GameObject o)
    {
        int index = components.IndexOf(o);

        int nextIndex = 0;
        Vector3 pos = Vector3.zero;

        switch(direction)
        {
            case MoveDirection.Left:
            nextIndex = index - 1;
            if(nextIndex < 0)
            {
                nextIndex = components.Count - 1;
            }
            pos = components[nextIndex].transform.localPosition;
            pos.x+=dlt;

            break;
            case MoveDirection.Right:
            nextIndex = index+ 1;
            if(nextIndex >= components.Count)
            {
                nextIndex = 0;
            }
            pos = components[nextIndex].transform.localPosition;
            pos.x-=dlt;
            break;
        }
        o.transform.localPosition = pos;
    }
}
