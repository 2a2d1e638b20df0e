/*
 * Root of one level prefab. In Start, it points each non-null component's levelParent back at this
 * level. Destroy lets each component remove what it spawned, then removes this GameObject after
 * 0.1 seconds. With ExecuteInEditMode, Start also runs in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Level : MonoBehaviour {
    public DifficultyLevel high = DifficultyLevel.Easy;
    
    public ILevelComponent[] components;

    /// <summary>
    /// Each Level that starts overwrites this, so it holds the most recent one.
    /// </summary>
    private static Level _instance;

	// Use this for initialization
	void Start () {
        _instance = this;
        if(components != null)
        {
            foreach(ILevelComponent item in components)
            {
                if(item != null)
                    item.levelParent = this;
            }
        }
	}

    public void Destroy()
    {
        if(components != null)
        {
            foreach(ILevelComponent item in components)
            {
                if(item != null)
                    item.Destroy();
            }
        }
        Destroy(this.gameObject, 0.1f);
    }
}
