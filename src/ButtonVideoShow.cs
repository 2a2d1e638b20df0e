using UnityEngine;
using System.Collections;

public class ButtonVideoShow : MonoBehaviour {
    
    public GameObject btn;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(Checker());
    }

    /// <summary>
    /// Shows btn only while a video ad is ready, checking once a second; it requests no ad
    /// itself.
    /// </summary>
    IEnumerator Checker()
    {
        while (true)
        {
            if (Heyzap.HZVideoAd.IsAvailable())
            {
                btn.SetActive(true);
            }
            else
            {
                btn.SetActive(false);
            }
            yield return new WaitForSeconds(1f);
        }
    }
}
