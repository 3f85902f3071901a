/*
 * Builds a loading screen and runs it with the ad listeners. The screen is an NGUI-tagged root
 * that holds Loading/LoadingText with a label, and it carries a PreloadController. Main adds an
 * AdPositioning object and two ad listeners, then drives twelve half-second frames, printing the
 * label after each one. Finally it raises one banner success and one failure and prints the stored
 * click URL.
 */
using System;
using System.Reflection;
using UnityEngine;
using MG.Events;

// Plays the engine's part.
public static class Example {
	public static PreloadController BuildLoadingScreen( out UILabel label ) {
		GameObject ngui = new GameObject( "NGUI" ) { tag = "NGUI" };
		GameObject loading = new GameObject( "Loading" );
		loading.transform.parent = ngui.transform;
		GameObject loadingText = new GameObject( "LoadingText" );
		loadingText.transform.parent = loading.transform;
		label = loadingText.AddComponent<UILabel>();
		PreloadController preload = ngui.AddComponent<PreloadController>();
		preload.loadingText1 = "Loading.";
		preload.loadingText2 = "Loading..";
		preload.loadingText3 = "Loading...";
		preload.loadingText4 = "Nearly";
		preload.loadingText5 = "Done";
		return preload;
	}

	public static MoreGamersListener MakeListener() {
		MoreGamersListener listener = new GameObject( "MoreGamersListener" ).AddComponent<MoreGamersListener>();
		// m_debug is private, so it is set by reflection; if the field is renamed, GetField
		// returns null and SetValue throws a NullReferenceException.
		typeof( MoreGamersListener ).GetField( "m_debug", BindingFlags.Instance | BindingFlags.NonPublic ).SetValue( listener, true );
		return listener;
	}

	static void Main() {
		BuildLoadingScreen( out UILabel label );
		new GameObject( "AdPositioning" ).AddComponent<AdPositioning>();
		MakeListener();
		// The tests show that only the first listener handles banner events, so this second copy
		// exercises that case.
		MakeListener();
		// Twelve frames of 0.5 s give six seconds of simulated time, past the five seconds after
		// which the tests see the last text.
		for( int frame = 1; frame <= 12; frame++ ) {
			MonoBehaviour.Frame( 0.5f );
			Console.WriteLine( frame * 0.5f + " s: " + label.text );
		}
		MoreGamers.RaiseBannerReceived( "https://example.com/app", new Texture2D() );
		MoreGamers.RaiseBannerFailedToLoad();
		Console.WriteLine( MoreGamersListener.m_URLToOpen );
	}
}
