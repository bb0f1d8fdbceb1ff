using UnityEngine;
public class SceneFadeInOut : MonoBehaviour
{
	#region Public Properties

	public Color FadeColor { get; set; }
	/// <summary>
	/// FadeSpeed is the length of a full fade in seconds, because spentTime is divided by it.
	/// </summary>
	public float FadeSpeed { get; set; }

	#endregion

	private bool sceneStarting = true;
	private bool sceneEnding;
	private Texture2D texture;
	/// <summary>
	/// Starting at 1 with sceneStarting set makes every scene open fully covered and then fade in.
	/// </summary>
	private float alpha = 1f;
	private float spentTime;
	private string nextSceneName;


	void Awake()
	{
		// Create the texture and fill it with a single pixel of white.
		texture = new Texture2D(1, 1, TextureFormat.RGB24, false);
		texture.SetPixel(0, 0, Color.white);
		texture.Apply();

		// Clear the next scene name.
		nextSceneName = string.Empty;

		// Set the default values.
		FadeColor = Color.black;
		FadeSpeed = 1f;
	}


	void Update()
	{
		// EndScene and StartFadeIn each clear the other flag, so only one of these fades runs per
		// frame.
		if (sceneStarting)
			FadeIn();
		if (sceneEnding)
			FadeOut();
	}


	void OnGUI()
	{ 
		// Apply the alpha value to our color.
		GUI.color = new Color(FadeColor.r, FadeColor.g, FadeColor.b, alpha);
		
		// Texture the whole screen with the texture, using our new alpha value.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
	}


	void FadeIn()
	{
		// Lerp linearly between 1 and 0.
		alpha = Mathf.Lerp(1f, 0f, spentTime / FadeSpeed);
		
		// Every frame increment the spent time based on the last frames timing.
		spentTime += Time.deltaTime;
		
		// check if a certain time has elapsed
		if (alpha < 0.01)
		{
			// Lerp stops short of the end, so alpha is snapped to 0. The timer is reset so the
			// next fade starts from zero.
			alpha = 0f;
			sceneStarting = false;
			spentTime = 0f;
		}
	}


	void FadeOut()
	{
		// Lerp linearly between 0 and 1.
		alpha = Mathf.Lerp(0f, 1f, spentTime / FadeSpeed);
		
		// Every frame increment the spent time based on the last frames timing.
		spentTime += Time.deltaTime;
		
		// Check if a certain time has elapsed
		if (alpha > 0.99f)
		{
			// Alpha is snapped fully opaque so the overlay covers the screen while the next scene
			// loads.
			alpha = 1f;
			sceneEnding = false;
			spentTime = 0f;

			// Change scene if set
			if (nextSceneName.Length > 0)
				Application.LoadLevel(nextSceneName);
		}
	}


	/// <summary>
	/// The timer starts at alpha * FadeSpeed so the fade-out carries on from the current opacity.
	/// For example, alpha 0.4 and FadeSpeed 2 give spentTime 0.8, and Lerp then returns 0.4.
	/// </summary>
	public void EndScene(string nextScene)
	{
		// Start fading the overlay in.
		sceneEnding = true;

		// Make sure nothing else is going on.
		sceneStarting = false;

		// Set the next scene name so we can load it when the overlay is opaque.
		nextSceneName = nextScene;

		// Start the fade timer. Incorporate the current alpha.
		spentTime = alpha * FadeSpeed;
	}

	public bool IsFading()
	{
		return (sceneEnding || sceneStarting);
	}

	public void StartFadeOut()
	{
		EndScene(string.Empty);
	}

	public void StartFadeIn()
	{
		sceneEnding = false;
		sceneStarting = true;
		// This mirrors EndScene for the fade-in. Alpha 0.4 and FadeSpeed 2 give spentTime 1.2, so
		// Lerp(1, 0, 0.6) resumes at 0.4.
		spentTime = (FadeSpeed - (alpha * FadeSpeed));
	}
}
