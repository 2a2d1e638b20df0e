/*
 * Keeps an ad button's related objects in step with whether an ad of the chosen type is loaded,
 * polling every delay seconds: jointObjects are shown while an ad is ready and nonAdsObjects while
 * it is not. A click re-checks availability, asks HeyzappAds to show that ad, then runs the
 * optional handler's Event.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Heyzap;

public class ShowButtonAdsController : MonoBehaviour
{
    public MyHandler handler;
    public AdsType type;
    public GameObject[] jointObjects;
    public GameObject[] nonAdsObjects;
    public Button btn;
    public float delay = 1f;


    MyListener listener = new MyListener();

    public bool IsActive { get; set; }

    private void Awake()
    {
        // Starting as true means a first unavailable check flips both groups, while a first
        // available check leaves the objects as the scene set them.
        IsActive = true;
        if (btn == null)
        {
            btn = gameObject.GetComponent<Button>();
        }
        btn.onClick.AddListener(Click);

        if (handler != null)
        {
            listener.AddListener(handler.Event);
        }
    }

    void Start () {
        StartChecker();
	}

    public void StartChecker()
    {
        // OnEnable runs before Start on the first enable, so both call this; stopping first keeps
        // only one Checker running.
        StopAllCoroutines();
        StartCoroutine(Checker());
    }

    private void OnEnable()
    {
        StartChecker();
    }

    IEnumerator Checker()
    {
        while(true)
        {
            if (CheckAvailable())
            {
                Show();
            }
            else
            {
                Hide();
            }
            yield return new WaitForSeconds(delay);
        }
    }

    bool CheckAvailable()
    {
        bool b = false;
        switch (type)
        {
            case AdsType.Banner:
                // Banner buttons always count as unavailable, so they stay hidden and their clicks
                // do nothing.
                b = false;
                break;
            case AdsType.Interstitial:
                b = HZInterstitialAd.IsAvailable();
                break;
            case AdsType.Video:
                b = HZVideoAd.IsAvailable();
                break;
            case AdsType.Rewarded:
                b = HZIncentivizedAd.IsAvailable();
                break;
        }

        return b;
    }

    public void Click()
    {
        if (CheckAvailable())
        {
            switch (type)
            {
                case AdsType.Banner:
                    break;
                case AdsType.Interstitial:
                    HeyzappAds.ShowInterstitialAd();
                    break;
                case AdsType.Video:
                    HeyzappAds.ShowVideoAd();
                    break;
                case AdsType.Rewarded:
                    HeyzappAds.ShowRewardedVideoAd();
                    break;
            }

            // The handler runs in the same call as the show request, not on any ad completion
            // callback.
            listener.Execute();
        }
    }

    public void Show()
    {
        
        SetActive(true);
    }
    public void Hide()
    {
        SetActive(false);
    }

    void SetActive(bool b)
    {
        // Only a change of state touches the objects, so repeated polls with unchanged
        // availability do nothing.
        if (b != IsActive)
        {
            foreach (GameObject o in jointObjects)
            {
                o.SetActive(b);
            }
            foreach (GameObject o in nonAdsObjects)
            {
                o.SetActive(!b);
            }
            IsActive = b;
        }
    }
}
