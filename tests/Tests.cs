/*
 * Checks the loading screen and the ad listener on the stub engine, with Console redirected into a
 * buffer so that Debug.Log output can be asserted. The second test seeds stale static fields and
 * creates two listeners. It then checks that only the first listener reacts and that the fields
 * keep the last banner.
 */
using System.IO;
using UnityEngine;
using MG.Events;
using Xunit;

public class Tests {
	StringWriter log = new StringWriter();

	public Tests() {
		System.Console.SetOut( log );
	}

	[Fact]
	public void LoadingScreenShowsTextsInTurnAndLoadsLevelOne() {
		PreloadController preload = Example.BuildLoadingScreen( out UILabel label );
		label.text = "untouched";
		MonoBehaviour.Frame( 0.5f );
		Assert.Equal( "untouched", label.text );
		// Elapsed time is now 0.5 + 3 = 3.5 s.
		MonoBehaviour.Frame( 3f );
		Assert.Equal( preload.loadingText3, label.text );
		// Elapsed time is now 0.5 + 3 + 1.5 = 5 s.
		MonoBehaviour.Frame( 1.5f );
		Assert.Equal( preload.loadingText5, label.text );
		Assert.Equal( 1, Application.loadedLevel );
		Assert.Contains( "Loading complete", log.ToString() );
	}

	[Fact]
	public void ListenerKeepsFirstCopyAndLastBanner() {
		MoreGamersListener.m_URLToOpen = "stale";
		MoreGamersListener.m_bannerTexture = new Texture2D();
		MoreGamersListener first = Example.MakeListener();
		Assert.Null( MoreGamersListener.m_URLToOpen );
		Assert.Null( MoreGamersListener.m_bannerTexture );
		Example.MakeListener();
		MoreGamers.RaiseBannerReceived( "a", null );
		Assert.Equal( "Banner received: a\n", log.ToString() );
		Texture2D image = new Texture2D();
		MoreGamers.RaiseBannerReceived( "b", image );
		MoreGamers.RaiseBannerFailedToLoad();
		Assert.EndsWith( "Banner failed to load\n", log.ToString() );
		// With the first copy gone no listener is left, so banner "c" changes nothing.
		GameObject.Destroy( first.gameObject );
		MoreGamers.RaiseBannerReceived( "c", null );
		Assert.Equal( "b", MoreGamersListener.m_URLToOpen );
		Assert.Same( image, MoreGamersListener.m_bannerTexture );
	}
}
