/*
 * Pulses this object's scale between smallScale and bigScale and tags it as a dead zone. Start
 * sets the starting scale from type. Each frame, Scale moves toward the current target and flips
 * type when the limit is reached. In Lerp mode, each frame covers a deltaTime × speedScale
 * fraction of the gap, so the scale is judged by magnitude. Growing flips at 94% of bigScale's
 * magnitude. Shrinking flips at 114% of smallScale's magnitude, so a magnitude of 1 flips below
 * 1.14. The other mode moves at a constant rate and flips on exact arrival.
 */
using UnityEngine;

public class ScaleLevelComponent : ILevelComponent {

    public float speedScale;

    public Vector3 smallScale;
    public Vector3 bigScale;
    public IncreaseType type;
    public LerpType lerp;

    float lerpDeltaCoef = 0.94f;

    // Use this for initialization
    void Start () {
        this.gameObject.tag = Settings.deadZoneTag;
        if(type == IncreaseType.Increase)
        {
            this.transform.localScale = smallScale;
        }
        else
        {
            this.transform.localScale = bigScale;
        }
	}

    public override void Destroy()
    {
        // Unlike the other components, this removes the object at once, with no 0.1-second delay.
        Destroy(gameObject);
    }
	
	// Update is called once per frame
	void Update () {
        if(type == IncreaseType.Increase)
        {
            Scale(bigScale);
        }
        else
        {
            Scale(smallScale);
        }
    }

    void Scale(Vector3 fin)
    {
        bool limitReached = false;
        if(lerp == LerpType.Lerp)
        {
            this.transform.localScale = Vector3.Lerp(this.transform.localScale, fin, Time.deltaTime*speedScale);

            if(type == IncreaseType.Increase)
            {
                if(this.transform.localScale.magnitude >= fin.magnitude*lerpDeltaCoef)
                {
                    limitReached = true;
                }
            }
            else
            {
                if(this.transform.localScale.magnitude <= fin.magnitude*(0.2f+lerpDeltaCoef))
                {
                    limitReached = true;
                }
            }
        }
        else
        {
            this.transform.localScale = Vector3.MoveTowards(this.transform.localScale, fin, Time.deltaTime*speedScale);

            if(this.transform.localScale == fin)
            {
                    limitReached = true;
            }
        }

        if(limitReached)
        {
            if(type == IncreaseType.Increase)
            {
                type = IncreaseType.Decrease;
            }
            else
            {
                type = IncreaseType.Increase;
            }
        }
    }
}
