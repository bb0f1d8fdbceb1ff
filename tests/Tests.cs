using UnityEngine;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneFadeInOutTests
{
	private readonly SceneFadeInOut fade = new SceneFadeInOut();

	public SceneFadeInOutTests()
	{
		// xUnit builds a new instance for each test, so every fade test starts from a freshly
		// awoken script.
		fade.SendMessage("Awake");
	}

	// One frame as the engine runs it; returns the overlay's alpha.
	private float Frame(float seconds)
	{
		Time.deltaTime = seconds;
		fade.SendMessage("Update");
		fade.SendMessage("OnGUI");
		return GUI.color.a;
	}

	[Fact]
	public void SceneOpensOpaqueInFadeColorOverTheScreenAndFadesToClearInFadeSpeedSeconds()
	{
		fade.FadeColor = Color.white;
		fade.FadeSpeed = 2f;
		Assert.Equal(1f, Frame(0.1f));
		Assert.Equal(Color.white, GUI.color);
		Assert.Equal(new Rect(0, 0, Screen.width, Screen.height), GUI.lastRect);
		// With the first frame, twenty 0.1-second frames cover FadeSpeed's 2 seconds, yet the fade
		// is still running; only the next frame reaches alpha 0.
		for (var i = 0; i < 19; i++)
			Frame(0.1f);
		Assert.True(fade.IsFading());
		Assert.Equal(0f, Frame(0.1f));
		Assert.False(fade.IsFading());
	}

	[Fact]
	public void EndSceneFadesToOpaqueThenLoadsTheNamedSceneAndAnEmptyNameLoadsNothing()
	{
		fade.EndScene(string.Empty);
		Assert.Equal(1f, Frame(1f));
		Assert.False(fade.IsFading());
		Assert.Null(Application.loadedLevelName);

		fade.StartFadeIn();
		Frame(1f);
		Frame(1f);
		fade.EndScene("Stage2");
		Frame(0.5f);
		Assert.Equal(0.5f, Frame(0.5f));
		// The level loads only on the frame whose alpha reaches 1.
		Assert.Null(Application.loadedLevelName);
		Assert.Equal(1f, Frame(0.5f));
		Assert.Equal("Stage2", Application.loadedLevelName);
	}

	[Fact]
	public void StartFadeOutAndStartFadeInCarryOnFromTheCurrentOpacity()
	{
		// The figures of SceneFadeInOut's comments.
		fade.FadeSpeed = 2f;
		Frame(1.2f);
		// Summed float steps drift, so values are compared to four decimal places.
		Assert.Equal(0.4f, Frame(0.2f), 4);
		fade.StartFadeOut();
		Assert.Equal(0.4f, Frame(0.2f), 4);
		Assert.Equal(0.5f, Frame(0.2f), 4);
		fade.StartFadeIn();
		Assert.Equal(0.5f, Frame(0.2f), 4);
		Assert.Equal(0.4f, Frame(0.2f), 4);
	}
}

public class ScreenChangerTests
{
	[Fact]
	public void StartSets800By600WindowedAndWaitsForTheEndOfTheFrameUnlessTheScreenIsThatSize()
	{
		// This also writes screen.txt, so the size outlasts the run.
		Screen.SetResolution(1024, 768, true);
		new ScreenChanger().SendMessage("Start");
		Assert.Equal(800, Screen.width);
		Assert.Equal(600, Screen.height);
		Assert.False(Screen.fullScreen);
		Assert.False(Application.isQuitting);

		Screen.SetResolution(800, 600, true);
		new ScreenChanger().SendMessage("Start");
		Assert.True(Screen.fullScreen);
	}
}
