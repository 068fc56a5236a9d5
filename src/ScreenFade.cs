using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades its full-screen Image to black.
/// </summary>
public class ScreenFade : MonoBehaviour
{
	public float fadeSpeed = 0.2f;              // The slow fade's speed: most of the way to black in 10 s.

	private Image fadeImage;
	private bool fading;

	void Awake ()
	{
		fadeImage = GetComponent<Image> ();
	}

	void Update ()
	{
		if (fading) {
			fadeImage.color = Color.Lerp (fadeImage.color, Color.black, fadeSpeed * Time.deltaTime);
		}
	}

	public void EndSceneLong ()
	{
		fading = true;
	}
}
