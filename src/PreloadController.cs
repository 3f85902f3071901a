/*
 * Loads scene index 1 in the background while a loading label steps through five texts, one more
 * per elapsed second, until the fifth stays shown.
 */
using UnityEngine;
using System.Collections;

public class PreloadController : MonoBehaviour {

	private float loadingTimer = 0f;

	public string loadingText1;
	public string loadingText2;
	public string loadingText3;
	public string loadingText4;
	public string loadingText5;

	IEnumerator Start() {
		
		AsyncOperation async = Application.LoadLevelAsync(1);
		yield return async;
		Debug.Log("Loading complete");
	}

	// Update is called once per frame
	void Update () {
		loadingTimer += Time.deltaTime;
		UILabel loadLabel = GameObject.FindGameObjectWithTag ("NGUI").transform.Find ("Loading").transform.Find ("LoadingText").GetComponent<UILabel>();
		// Checks run in rising order, so the last threshold reached wins: at 3.4 seconds texts one
		// to three are set in turn and text three shows. Below one second the label is left as it
		// was.
		if (loadingTimer >= 1f) {
			loadLabel.text = loadingText1;
		}
		if (loadingTimer >= 2f) {
			loadLabel.text = loadingText2;
		}
		if (loadingTimer >= 3f) {
			loadLabel.text = loadingText3;
		}
		if (loadingTimer >= 4f) {
			loadLabel.text = loadingText4;
		}
		if (loadingTimer >= 5f) {
			loadLabel.text = loadingText5;
		}
	}
}
