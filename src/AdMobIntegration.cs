using UnityEngine;

/// <summary>
/// Singleton access for the ad component. Other code can reach the one in the scene through
/// SharedInstance without holding a reference to it.
/// </summary>
public class AdMobIntegration : MonoBehaviour {

	// Create a static (static so that its value carries from scene to scene) private instance of the class that we create
	// it is private (i.e. no one can access it).
	
	private static AdMobIntegration _instance = null;
	
	// this variable is named SharedInstance, it's static so we can use the type name access SharedInstance

	public static AdMobIntegration SharedInstance {

		// If ADMOB hasn't been created!

		get{
			
			// The first access searches the loaded scene, and later accesses reuse the cached
			// reference.
			if(_instance == null){

				// Then find it in the scene
				
				_instance = FindObjectOfType(typeof(AdMobIntegration)) as AdMobIntegration ;
			}
			return _instance;
		}
	}

	// Use this for initialization
	void Start () {
            // Runs once, when this component first becomes active.
            AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");

        }
	
	public void ShowBanner(){
		
	}
	
	public void HideBanner(){
	
	}
	
}
