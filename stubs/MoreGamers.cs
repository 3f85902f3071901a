// Stand-in for the MoreGamers ad SDK: it fetches nothing; a caller raises its events.
using System;
using UnityEngine;

namespace MG.Events;

public class EventBannerArgs : EventArgs {
	public string ClickURL;
	public Texture2D Image;
}

public static class MoreGamers {
	public static event EventHandler<EventBannerArgs> OnBannerReceived;
	public static event EventHandler OnBannerFailedToLoad;
	public static void RaiseBannerReceived( string clickURL, Texture2D image ) {
		OnBannerReceived?.Invoke( null, new EventBannerArgs { ClickURL = clickURL, Image = image } );
	}
	public static void RaiseBannerFailedToLoad() {
		OnBannerFailedToLoad?.Invoke( null, EventArgs.Empty );
	}
}
