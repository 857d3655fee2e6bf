/*
 * Captures the screen as a PNG, saves it under the app's persistent data folder and, outside the
 * editor, sends it in an Android ACTION_SEND intent with the message text. ButtonShare hides the
 * listed buttons by setting their image alpha to zero and disables the share button image, then
 * starts ShareScreenshot only if no capture is running. The coroutine restores the share button
 * and the alpha values when it finishes. isProcessing keeps captures from overlapping.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using UnityEngine.UI;

public class Share : MonoBehaviour {

	public AudioClip Click;
	private bool isProcessing = false;
	public Image buttonShare;
	public string mensaje = "";
	public GameObject[] Buttons;
	public Sprite ButtonImage;
	public Sprite ShareButtonImage;
	Color Colour = Color.white;

	public void ButtonShare()
	{
		// Plays the click sound at this object's position, so the sound is independent of any
		// AudioSource on the object.
		AudioSource.PlayClipAtPoint(Click, transform.position);

		for(int i=0; i<Buttons.Length; i++)
		{
			Colour = Buttons[i].gameObject.GetComponent<Image>().color;
			Colour.a = 0f;
			Buttons[i].gameObject.GetComponent<Image>().color = Colour;
		}

		buttonShare.enabled = false;
		if(!isProcessing)
		{
			StartCoroutine (ShareScreenshot ());
		}

	}


	public IEnumerator ShareScreenshot()
	{
		isProcessing = true;

		// Waits until the frame has finished rendering so that ReadPixels reads the completed
		// frame, with the buttons already hidden.
		yield return new WaitForEndOfFrame ();

		Texture2D screenTexture = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, true);
		screenTexture.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0);
		screenTexture.Apply ();

		byte[] dataToSave = screenTexture.EncodeToPNG ();
		Destroy (screenTexture);


		// The file name is the local time to the second, so two captures in the same second get
		// the same name and the later one overwrites the earlier.
		string destination = System.IO.Path.Combine (Application.persistentDataPath, System.DateTime.Now.ToString ("yyyy-MM-dd-HHmmss") + ".png");

		System.IO.File.WriteAllBytes (destination, dataToSave);


		if (!Application.isEditor) {
			
			AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");

			intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));

			AndroidJavaClass uriClass = new AndroidJavaClass ("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject> ("parse", "file://" + destination);

			intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_STREAM"), uriObject);
			intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
			intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), ""+mensaje);
			intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"),"SUBJECT");
			// setType replaces the earlier type, so the intent goes out as image/png.
			intentObject.Call<AndroidJavaObject> ("setType", "image/png");
			AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");

			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
			currentActivity.Call ("startActivity", intentObject);


		}
		// Runs right after startActivity returns, or straight after saving in the editor, and
		// brings the hidden UI back.
		isProcessing = false;
		buttonShare.enabled = true;
		for(int i=0; i<Buttons.Length; i++)
		{
			Colour = Buttons[i].gameObject.GetComponent<Image>().color;
			Colour.a = 1f;
			Buttons[i].gameObject.GetComponent<Image>().color = Colour;
		}



	}
}
