using UnityEngine;
using StartApp;
using GoogleMobileAds.Api;

/// <summary>
/// Restarts the current level when this object collides with an object named exactly "engel", then
/// shows an AdMob or StartApp ad.
/// </summary>
public class gameOver : MonoBehaviour
{


 private InterstitialAd interstitial;

	// Use this for initialization
	void Start ()
    {
      
	StartAppWrapper.loadAd();

      string AdUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
       interstitial = new InterstitialAd(AdUnitId);


        AdRequest request = new AdRequest.Builder().Build();


        interstitial.LoadAd(request);

	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

	// The ad made in Start is released with this object, so a reloaded level leaves no ad behind.
	void OnDestroy ()
	{
		interstitial.Destroy();
	}

void OnCollisionEnter(Collision col)
{
// The match is by exact name, so a renamed copy of the object does not trigger a restart.
if (col.gameObject.name=="engel")
        {

          
               Application.LoadLevel(Application.loadedLevel);

               if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }  
             else {StartAppWrapper.showSplash();}

	}
}
}
