/*
 * Ends a level once the object crosses a point. Start caches the scene name, initialises StartApp
 * and begins loading an AdMob interstitial. Each frame, Update picks the block for the current
 * scene name and compares one position axis against that scene's threshold. When it is crossed,
 * the block writes a PlayerPrefs flag and saves it, then loads a menu scene. It then shows the
 * interstitial if it has finished loading, or the StartApp splash otherwise. Scene names with no
 * block do nothing.
 */
using UnityEngine;
using StartApp;
using GoogleMobileAds.Api;

public class finishScript : MonoBehaviour
{


 /// <summary>
 /// Read once in Start, so Update compares against the scene this object started in.
 /// </summary>
 private string levelname;
 
 /// <summary>
 /// Created in Start, tested in Update and destroyed in OnDestroy.
 /// </summary>
 private InterstitialAd interstitial;
	// Use this for initialization
	void Start ()
    {
	 levelname=Application.loadedLevelName;
     
     
      StartAppWrapper.init();

    
        string AdUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
        interstitial = new InterstitialAd(AdUnitId);


        // A request with no targeting set.
        AdRequest request = new AdRequest.Builder().Build();


        // Loading starts with the level, so by the time the finish point is reached IsLoaded has
        // had the whole level to become true.
        interstitial.LoadAd(request);
	
	}

	// The ad made in Start is released with this object, so each level leaves no ad behind.
	void OnDestroy ()
	{
		interstitial.Destroy();
	}
	
	// Update is called once per frame
	void Update () 
    {
	   
       // Each scene's flag key carries the next number, so finishing scene1 writes sahne2 = 1.
       if (levelname=="scene1")
       {
        if (transform.position.z>-409)
        {
        
        PlayerPrefs.SetInt("sahne2", 1);
        // Save writes the preferences to disk now, rather than waiting for the application to
        // quit.
        PlayerPrefs.Save();

        
          // The method keeps running after this call, so the ad choice below still runs in this
          // frame.
          Application.LoadLevel("levelMenu");


        // IsLoaded is false while the request is pending or if it failed, and in either case the
        // StartApp splash is shown instead.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else {StartAppWrapper.showSplash();}
        }
       }

       // This threshold uses >=, while the other z checks use a strict >.
       if (levelname=="scene2")
       {
        if (transform.position.z>=-242)
        {
       

        PlayerPrefs.SetInt("sahne3", 1);
        PlayerPrefs.Save();

        
          Application.LoadLevel("levelMenu");

        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else {StartAppWrapper.showSplash();}

        }
       }

       if (levelname=="scene4")
       {
        if (transform.position.z>19)
        {
       

        PlayerPrefs.SetInt("sahne5", 1);
        PlayerPrefs.Save();

        
          Application.LoadLevel("levelMenu");

        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }  
         else {StartAppWrapper.showSplash();}

        }
       } 

    if (levelname=="scene5")
       {
        if (transform.position.z>-820)
        {
       

        PlayerPrefs.SetInt("sahne6", 1);
        PlayerPrefs.Save();

        
          Application.LoadLevel("levelMenu");

        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }  
         else {StartAppWrapper.showSplash();}

        }
       }


    if (levelname=="scene6")
       {
        if (transform.position.z>200)
        {
       

        PlayerPrefs.SetInt("sahne7", 1);
        PlayerPrefs.Save();

        
          Application.LoadLevel("levelMenu");

        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        } 
         else {StartAppWrapper.showSplash();}

        }
       }

    if (levelname=="scene7")
       {
        if (transform.position.z>1040)
        {
       

        PlayerPrefs.SetInt("sahne8", 1);
        PlayerPrefs.Save();

        
          Application.LoadLevel("levelMenu");

        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }  
         else {StartAppWrapper.showSplash();}

        }
       }

    if (levelname=="scene8")
       {
        if (transform.position.z>440)
        {
        // Scene 8 needs both z beyond 440 and y above 228 before it counts as finished.
        if (transform.position.y>228)
        {
        

        PlayerPrefs.SetInt("sahne9", 1);
        PlayerPrefs.Save();
         
           
          Application.LoadLevel("levelMenu");

          if (interstitial.IsLoaded())
        {
            interstitial.Show();
        } 
         else {StartAppWrapper.showSplash();}


        }
        }
       }

  // The last scene returns to mainMenu and writes no flag.
  if (levelname=="scene10")
        {
         if (transform.position.z>4998)
         {
            
           Application.LoadLevel("mainMenu");
           if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }   
         else {StartAppWrapper.showSplash();}
         }  
        }




   // Scene 3 tests the x axis and finishes when x drops below -220, not when z rises.
   if (levelname=="scene3")
       {
        if (transform.position.x<-220)
        {
        

        PlayerPrefs.SetInt("sahne4", 1);
        PlayerPrefs.Save();

       
          Application.LoadLevel("levelMenu");

          if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }  
         else {StartAppWrapper.showSplash();}


        }
       }


    if (levelname=="scene9")
       {
        // The float z is widened to double for this comparison with a double literal.
        if (transform.position.z>2655.299)
        {
        

        PlayerPrefs.SetInt("sahne10", 1);
        PlayerPrefs.Save();

       
          Application.LoadLevel("levelMenu");


          if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }  
         else {StartAppWrapper.showSplash();}


        }
       }

	}
}
