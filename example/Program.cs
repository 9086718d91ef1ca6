// The host's part: builds one scene of the game's classes, then runs it frame by frame and presses
// the buttons as a player would. Arguments, both optional: the sound's distance and the level name.
using System;
using UnityEngine;

var distance = args.Length > 0 ? float.Parse(args[0]) : 10.7f;
var level = args.Length > 1 ? args[1] : "Level1";

var ui = new GameObject("UI").AddComponent<SwithUIPanels>();
ui.MainMenuPanel = new GameObject("MainMenuPanel");
ui.GamePanel = new GameObject("GamePanel");
ui.GameOverPanel = new GameObject("GameOverPanel");
ui.SettingsPanel = new GameObject("SettingsPanel");
ui.GooglePlayPanel = new GameObject("GooglePlayPanel");
ui.LevelsPanel = new GameObject("LevelsPanel");
ui.FadeImage = new GameObject("FadeImage");
ui.FadeImage.AddComponent<Animator>();
ui.FadeClip = new AnimationClip { length = 1 };
ui.DoubleFadeClip = new AnimationClip { length = 2 };

var start = new GameObject("StartButton").AddComponent<StartTheGame>();
start.FadeClip = ui.FadeClip;
new GameObject("Data").AddComponent<DataController>().levelName = level;

new GameObject("Camera").AddComponent<Camera>();
var sprite = new GameObject("Sprite");
sprite.transform.position = new Vector3(distance, 0, 0);
var renderer = sprite.AddComponent<SpriteRenderer>();
sprite.AddComponent<AudioSource>();
var sound = sprite.AddComponent<SoundController>();
sound.readySprite = new Sprite();
sound.goSprite = new Sprite();
sound.clip = new AudioClip();
renderer.sprite = sound.readySprite;

var game = new GameObject("GameController").AddComponent<GameController>();
var ground = new GameObject("Ground");
var body = ground.AddComponent<Rigidbody2D>();
ground.AddComponent<StopScrollingWhenGameIsOver>();

// Each frame lasts one second: the fade's full length, and half of the double fade's.
Engine.Frame(1);
ui.RevealLevelsPanel();
ui.HideLevelsPanel();
ui.FromMenuToLevel();
Engine.Frame(1);
renderer.sprite = sound.goSprite;
body.velocity = new Vector2(-2, 0);
Engine.Frame(1);
Console.WriteLine("ground velocity while playing: " + body.velocity);
game.gameOver = true;
Engine.Frame(1);
Console.WriteLine("ground velocity once the game is over: " + body.velocity);
ui.FromLevelToMenu();
Engine.Frame(1);
start.LoadGameSceneDelayed();
Engine.Frame(1);
