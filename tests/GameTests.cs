using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's scene is one for the process: these tests stay in one class, which runs them in turn.
public class GameTests {

	private readonly StringWriter console = new StringWriter();

	public GameTests(){
		// The clock is not reset here, but Invoke counts its delays from the current time.
		Engine.Clear();
		Console.SetOut(console);
	}

	private string Printed(){
		var printed = console.ToString();
		// Without this, the next Printed would repeat earlier output.
		console.GetStringBuilder().Clear();
		return printed;
	}

	private SwithUIPanels Panels(){
		var ui = new GameObject("UI").AddComponent<SwithUIPanels>();
		ui.MainMenuPanel = new GameObject("MainMenuPanel");
		ui.GamePanel = new GameObject("GamePanel");
		ui.GameOverPanel = new GameObject("GameOverPanel");
		ui.SettingsPanel = new GameObject("SettingsPanel");
		ui.FadeImage = new GameObject("FadeImage");
		ui.FadeImage.AddComponent<Animator>();
		ui.FadeClip = new AnimationClip { length = 1 };
		ui.DoubleFadeClip = new AnimationClip { length = 2 };
		// A zero-length frame runs Awake and Start for the new behaviours without moving the
		// clock.
		Engine.Frame(0);
		return ui;
	}

	[Fact]
	public void MenuToLevelSwapsPanelsOnceTheFadeHasRun(){
		Panels().FromMenuToLevel();
		Engine.Frame(0.5f);
		Assert.Equal("FadeImage trigger fade\n", Printed());
		// With a 1-second fade, the first half-second leaves the swap pending, and this frame
		// reaches the due time.
		Engine.Frame(0.5f);
		Assert.Equal("MainMenuPanel hidden\nGamePanel shown\nGameOverPanel hidden\n", Printed());
	}

	[Fact]
	public void LevelToMenuSwapsPanelsHalfwayThroughTheDoubleFade(){
		Panels().FromLevelToMenu();
		Engine.Frame(0.5f);
		Assert.Equal("FadeImage trigger double\n", Printed());
		// The double fade lasts 2 seconds, so 1 second is its halfway point.
		Engine.Frame(0.5f);
		Assert.Equal("MainMenuPanel shown\nGamePanel hidden\n", Printed());
	}

	[Fact]
	public void RestartAndSidePanelsChangeAtOnce(){
		var ui = Panels();
		ui.RestartLevel();
		ui.RevealSettingsPanel();
		ui.HideSettingsPanel();
		Assert.Equal("GamePanel shown\nGameOverPanel hidden\nSettingsPanel shown\nSettingsPanel hidden\n", Printed());
	}

	[Fact]
	public void StartLoadsTheLevelNamedWhenTheFadeHasRun(){
		var data = new GameObject("Data").AddComponent<DataController>();
		var start = new GameObject("Start").AddComponent<StartTheGame>();
		start.FadeClip = new AnimationClip { length = 1 };
		Engine.Frame(0);
		start.LoadGameScene();
		Engine.Frame(0.5f);
		// The name changes after the load is requested, and "Level2" is still expected, so the
		// name must be read when the load runs.
		data.levelName = "Level2";
		Assert.Equal("", Printed());
		Engine.Frame(0.5f);
		Assert.Equal("scene loaded: Level2\n", Printed());
	}

	private SoundController Sound(){
		new GameObject("Camera").AddComponent<Camera>();
		var sprite = new GameObject("Sprite");
		sprite.transform.position = new Vector3(10.7f, 0, 0);
		sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<AudioSource>();
		var sound = sprite.AddComponent<SoundController>();
		sound.readySprite = new Sprite();
		sound.goSprite = new Sprite();
		return sound;
	}

	private void Show(SoundController sound, params Sprite[] sprites){
		foreach (var sprite in sprites) {
			sound.GetComponent<SpriteRenderer>().sprite = sprite;
			Engine.Frame(0.5f);
		}
	}

	[Fact]
	public void SoundPlaysOncePerReadyToGoChange(){
		var sound = Sound();
		// The renderer starts with no sprite, so only the third sprite (ready to go) is expected
		// to play. The repeated go stays silent.
		Show(sound, sound.goSprite, sound.readySprite, sound.goSprite, sound.goSprite);
		var pitch = sound.GetComponent<AudioSource>().pitch;
		Assert.InRange(pitch, 0.95f, 1.15f);
		Assert.Equal($"Sprite plays its clip: volume 0.50, pitch {pitch:F2}, pan 0.50\n", Printed());
	}

	[Fact]
	public void SoundBeyondRangeIsSilentAndPansLeftAsVolumeFalls(){
		var sound = Sound();
		Show(sound, sound.readySprite, sound.goSprite);
		// At 11.5 units, volume 0 and pan -1 are expected.
		sound.transform.position = new Vector3(11.5f, 0, 0);
		Show(sound, sound.readySprite, sound.goSprite);
		Assert.Matches("volume 0.00, pitch .*, pan -1.00\n$", Printed());
	}

	[Fact]
	public void ScrollingStopsEveryFrameOnceTheGameIsOver(){
		var game = new GameObject("Game").AddComponent<GameController>();
		var ground = new GameObject("Ground");
		var body = ground.AddComponent<Rigidbody2D>();
		ground.AddComponent<StopScrollingWhenGameIsOver>();
		body.velocity = new Vector2(-2, 0);
		Engine.Frame(0.5f);
		Assert.Equal(new Vector2(-2, 0), body.velocity);
		game.gameOver = true;
		Engine.Frame(0.5f);
		Assert.Equal(Vector2.zero, body.velocity);
		// The test restores the velocity to check that it is zeroed again in every frame.
		body.velocity = new Vector2(-2, 0);
		Engine.Frame(0.5f);
		Assert.Equal(Vector2.zero, body.velocity);
	}
}
