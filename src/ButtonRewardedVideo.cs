using UnityEngine;
using System.Collections;

public class ButtonRewardedVideo : MonoBehaviour {
    
    public GameObject btn;
    
    // Use this for initialization
    void Start () {
        // Requests a rewarded ad first so the availability check below can turn true.
        Heyzap.HZIncentivizedAd.Fetch();
        StartCoroutine(Checker());
    }

    /// <summary>
    /// Shows btn only while a rewarded ad is ready, checking once a second.
    /// </summary>
    IEnumerator Checker()
    {
        while(true)
        {
            if (Heyzap.HZIncentivizedAd.IsAvailable())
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
