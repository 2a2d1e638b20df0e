/*
 * Base for the parts of a level: Level fills levelParent in Start and calls the virtual Destroy,
 * which does nothing here.
 */
using UnityEngine;

public abstract class ILevelComponent : MonoBehaviour {
    [HideInInspector]public Level levelParent;

    public virtual void Destroy()
    {
        
    }
}
