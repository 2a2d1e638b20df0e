/*
 * Moves one object in local space around its owner's points in a loop. Activate stores the owner
 * and speed and targets points[0]. Each UpdatePos, called by the owner, steps toward the target by
 * speed × deltaTime. On arrival, it moves to the next point, going back to 0 after the last.
 */
using UnityEngine;

public class PointerObjectController : MonoBehaviour {

    PointerLevelComponent pc;
    float speed;
    Vector3 point;
    bool isActive;
    int pointIndex = -1;
    public void Activate(PointerLevelComponent pc, float speed)
    {
        this.pc = pc;
        this.speed = speed;
        GetNextPoint();
        isActive = true;
    }

    public void UpdatePos () {
        if(isActive)
        {
            MoveToPoint();

            CheckPoint();
        }
	}

    void MoveToPoint()
    {
        this.transform.localPosition = Vector3.MoveTowards(this.transform.localPosition, point, Time.deltaTime*speed);
    }
    public void SetSpeed(float speed)
    {
        this.speed = speed;
    }

    void CheckPoint()
    {
        // MoveTowards stops exactly on the target, so this equality is reached on the frame of
        // arrival.
        if(this.transform.localPosition == point)
        {
            GetNextPoint();
        }
    }

    void GetNextPoint()
    {
        pointIndex++;
        if(pointIndex >= pc.points.Length)
            pointIndex = 0;
        point = pc.points[pointIndex].localPosition;
    }
}
