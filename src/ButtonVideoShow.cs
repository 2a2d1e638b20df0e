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
    /// Shows this object only while a video ad is ready, checking once a second; it requests no ad
    /// itself.
    /// </summary>
    IEnumerator Checker()
    {
        while (true)
        {
            if (Heyzap.HZVideoAd.IsAvailable())
            {
                gameObject.SetActive(true);
            }
            else
            {
                gameObject.SetActive(false);
            }
            yield return new WaitForSeconds(1f);
        }
    }
}
