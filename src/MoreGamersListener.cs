using UnityEngine;
using MG.Events;

/// <summary>
/// This script will show an example on how to get callbacks from the MoreGamers SDK,
/// handling events that express the success/failure of fetching or loading the banner.
/// Mandatory methods are included in the script, such as implementation of MonoBehaviour delegates,
/// which are “Awake“, “OnEnable“ and “OnDisable“.
/// </summary>
public class MoreGamersListener : MonoBehaviour {
	#region Editor Fields
	[SerializeField]
	private bool m_debug;
	#endregion
	#region Public Handlers
	static public string    m_URLToOpen;
	static public Texture2D m_bannerTexture;
	#endregion
	#region Instance Handling
	private static bool instanceCreated = false;
	void Awake(){
		// The static flag outlives scene loads, so any later copy of this object destroys itself
		// and the first one stays the only listener.
		if( instanceCreated ){
			Destroy( this.gameObject );
			return;
		}
		GameObject.DontDestroyOnLoad( this.gameObject );
		instanceCreated    = true;
		m_URLToOpen        = null;
		m_bannerTexture    = null;
	}
	#endregion
	#region Event Subscription
	void OnEnable() {
		MoreGamers.OnBannerReceived += OnBannerReceivedHandler;
		MoreGamers.OnBannerFailedToLoad += OnBannerFailedToLoadHandler;
	}

	/// <summary>
	/// The SDK events are static, so handlers are removed here to keep them from calling into a
	/// disabled or destroyed object.
	/// </summary>
	void OnDisable() {
		MoreGamers.OnBannerReceived -= OnBannerReceivedHandler;
		MoreGamers.OnBannerFailedToLoad -= OnBannerFailedToLoadHandler;
	}
	#endregion
	#region UI
	void OnGUI() {
	}
	#endregion
	#region Eventhandlers for the Dispatched Events
	void OnBannerReceivedHandler( object sender, EventBannerArgs args ) {
		// Do the in-game stuff, such as Analytics, here when you get the callback for the banner not empty
		if( m_debug ) {
		Debug.Log( "Banner received: " + args.ClickURL ); // The ClickURL has the http that points to the MoreGamers app in the store (Play store/ iTunes),
														  // this gets filled automatically by the SDK from MoreGamers.
		}
		// Each banner overwrites the last one, and a failed load leaves the previous banner in
		// place.
		m_URLToOpen = args.ClickURL;
		m_bannerTexture = args.Image;
	}

	void OnBannerFailedToLoadHandler( object sender, System.EventArgs args ) {
		//Do something to handle failure such as local client cache for banners.
		if( m_debug ) {
			Debug.Log( "Banner failed to load" );
		}
	}
	#endregion
}
