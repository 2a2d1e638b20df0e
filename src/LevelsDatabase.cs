using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[CreateAssetMenu (fileName = "LevelsDatabase", menuName = "Levels/Database", order = 1)]
public class LevelsDatabase : SingletonScriptableObject<LevelsDatabase> {
    public GameObject[] levels;

    List<GameObject> order = new List<GameObject> ();

    /// <summary>
    /// Orders the levels for a new run: easier first, shuffled within each difficulty; empty
    /// slots last.
    /// </summary>
    public void InitBlocks () {
        order = levels.OrderBy (l => l == null ? int.MaxValue : (int)l.GetComponent<Level> ().high)
            .ThenBy (l => Random.Range (0, int.MaxValue)).ToList ();
    }

    /// <summary>
    /// Goes round the order again past its end.
    /// </summary>
    public GameObject GetLevel (int index) {
        return order[index % order.Count];
    }
}
