/*
 * Builds the game's four scenes in code. Register sets the application identity and adds one
 * builder method for each scene to Engine's build order; the first one added becomes build index
 * 0, which ConsolePlayer loads at start. Each builder calls Common for the camera, canvas and
 * background. It then creates objects with Make, Label and Button, adds the game's components, and
 * assigns their public fields and click listeners directly. Engine runs a builder while Awake and
 * OnEnable are held back, so all this wiring is in place before any component wakes. The game
 * scene also builds two prefabs that stay out of the live scene.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// The game's player settings and its four scenes in build order, as the editor holds them: the
// objects, their components, the wired fields and button handlers, and the two prefabs. Sprites
// and clips are blank named placeholders.
public static class Scenes
{
	/// <summary>
	/// Assigned to AdvertisementsManager.AdMobInterstitialID_1 when the splash scene is built.
	/// </summary>
	public const string AdMobInterstitialId = "interstitial-unit-1";
	/// <summary>
	/// Passed to RateMe.privacyPolicy in the mode-select scene.
	/// </summary>
	public const string PrivacyPolicyUrl = "https://example.com/privacy-policy";

	/// <summary>
	/// The call order is the build order: Splash 0, mode select 1, game 2, game over 3. AddScene
	/// replaces a name already present in place, so calling Register twice still leaves four
	/// scenes.
	/// </summary>
	public static void Register ()
	{
		// The builders run only when their scene loads, after Register returns, so the labels and
		// notification that read productName and companyName get these values.
		Application.identifier = "com.example.truefalsequiz";
		Application.companyName = "Quiz Corner Games";
		Application.productName = "True False Quiz";
		Engine.AddScene ("Splash", Splash);
		Engine.AddScene (Constants.MODE_SELECT_SCENE, ModeSelect);
		Engine.AddScene (Constants.GAME_SCENE, NewGameScene);
		Engine.AddScene (Constants.GAME_OVER_SCENE, GameOver);
	}

	/// <summary>
	/// Only the name is set; ConsolePlayer prints sprite and clip names, so the name is all that
	/// tells one placeholder from another.
	/// </summary>
	static Sprite Blank (string name)
	{
		return new Sprite { name = name };
	}

	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	/// <summary>
	/// The parent is set before SetActive, so a child made under an inactive panel is inactive in
	/// the hierarchy even though its own flag is true. While a builder runs, Engine is quiet, so
	/// SetActive only stores the flag.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject (name);
		if (parent != null) {
			go.transform.SetParent (parent.transform);
		}
		go.SetActive (active);
		return go;
	}

	/// <summary>
	/// Returns the Text component, not the object; callers use .gameObject when a field wants the
	/// object.
	/// </summary>
	static Text Label (string name, string text, GameObject parent = null, bool active = true)
	{
		Text label = Make (name, parent, active).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	/// <summary>
	/// An Image is added only when a sprite is given, so only those buttons show a sprite name on
	/// the console. The listener is attached here, so the console's click command calls onClick as
	/// if the button were pressed.
	/// </summary>
	static GameObject Button (string name, UnityAction onClick, GameObject parent = null, bool active = true, Sprite sprite = null)
	{
		GameObject go = Make (name, parent, active);
		if (sprite != null) {
			go.AddComponent<Image> ().sprite = sprite;
		}
		go.AddComponent<Button> ().onClick.AddListener (onClick);
		return go;
	}

	// In every scene: the camera, the canvas and the background, one sprite for each of Utility's
	// ratios in its order.
	static void Common ()
	{
		Make ("Main Camera").AddComponent<Camera> ();
		GameObject canvas = Make ("Canvas");
		canvas.AddComponent<Canvas> ();
		canvas.AddComponent<CanvasScript> ();
		GameObject background = Make ("Background");
		background.AddComponent<SpriteRenderer> ();
		background.AddComponent<LoadBackground> ().backgrounds = new[] {
			Blank ("background_3x2"), Blank ("background_16x9"), Blank ("background_5.12x3"), Blank ("background_8x5"), Blank ("background_4x3")
		};
	}

	static void Splash ()
	{
		Common ();
		// The loading label and the start button are created inactive, so neither is printed or
		// clickable until something activates them. SimpleHideSplash holds references to both.
		SimpleHideSplash splash = Make ("Splash").AddComponent<SimpleHideSplash> ();
		splash.overlay = Make ("Overlay").AddComponent<Image> ();
		splash.overlay.sprite = Blank ("splash_overlay");
		splash.loading = Label ("Loading", "LOADING...", null, false).gameObject;
		splash.startButton = Button ("ButtonStart", splash.OnButtonStart, null, false);
		Make ("AdvertisementsManager").AddComponent<AdvertisementsManager> ().AdMobInterstitialID_1 = AdMobInterstitialId;
		GameObject persistent = Make ("Persistent");
		persistent.tag = Constants.TAG_PERSISTENT_OBJECT;
		persistent.AddComponent<PersistentObject> ();
		persistent.AddComponent<Utility> ();
		LocalNotification notification = persistent.AddComponent<LocalNotification> ();
		// Read at build time, so this is the product name Register set.
		notification.gameName = Application.productName;
		notification.descriptionText = "Your brain is waiting: beat your best score!";
	}

	/// <summary>
	/// The exit, instructions and info panels are built inactive, with their own buttons as
	/// children, so those buttons are hidden along with their panel. ButtonInfo, ButtonShare and
	/// ButtonPrivacyPolicy are kept in no handler field; only their listeners link them to the
	/// handler.
	/// </summary>
	static void ModeSelect ()
	{
		Common ();
		GameObject handlerObject = Make ("ButtonHandler");
		ButtonHandlerModeSelect handler = handlerObject.AddComponent<ButtonHandlerModeSelect> ();
		handlerObject.AddComponent<AudioSource> ().playOnAwake = false;
		RateMe rate = handlerObject.AddComponent<RateMe> ();
		rate.Store = RateMe.SelectStore.Google_Play;
		rate.privacyPolicy = PrivacyPolicyUrl;
		handler.AudioButtonClick = Clip ("click");
		handler.SpriteMusic_Off = Blank ("music_off");
		handler.SpriteMusic_On = Blank ("music_on");
		handler.SpriteSound_Off = Blank ("sound_off");
		handler.SpriteSound_On = Blank ("sound_on");
		// This source keeps playOnAwake true. OnEnable runs only after the whole builder returns,
		// so the clip assigned on the next line is already set by then, and the menu music starts
		// as the scene activates.
		handler.BackgroundMusic = Make ("BackgroundMusic").AddComponent<AudioSource> ();
		handler.BackgroundMusic.clip = Clip ("menu_music");

		handler.BackgroundPanel = Make ("BackgroundPanel");
		// Chained assignment: buttons and handler.ButtonsPanel are the same object.
		GameObject buttons = handler.ButtonsPanel = Make ("ButtonsPanel");
		handler.HighScoreClassic = Label ("HighScoreClassic", "", buttons);
		handler.HighScoreTimeTrial = Label ("HighScoreTimeTrial", "", buttons);
		handler.ButtonClassicGameMode = Button ("ButtonClassicGameMode", handler.OnButtonClassicGameMode, buttons);
		handler.ButtonTimeTrialGameMode = Button ("ButtonTimeTrialGameMode", handler.OnButtonTimeTrialGameMode, buttons);
		handler.ButtonInstructions = Button ("ButtonInstructions", handler.OnButtonInstructions, buttons);
		Button ("ButtonInfo", handler.OnButtonInfo, buttons);
		handler.ButtonExit = Button ("ButtonExit", handler.OnButtonExit, buttons);
		// The sound and music buttons start with the "on" sprites.
		handler.ButtonSound = Button ("ButtonSound", handler.OnButtonSound, buttons, true, handler.SpriteSound_On);
		handler.ButtonMusic = Button ("ButtonMusic", handler.OnButtonMusic, buttons, true, handler.SpriteMusic_On);
		handler.ButtonRate = Button ("ButtonRate", handler.OnButtonRate, buttons);
		handler.ButtonMoreApps = Button ("ButtonMoreApps", handler.OnButtonMoreApps, buttons);
		Button ("ButtonShare", handler.OnButtonShare, buttons);
		Button ("ButtonPrivacyPolicy", handler.OnButtonPrivacyPolicy, buttons);

		handler.ExitMenuPanel = Make ("ExitMenuPanel", null, false);
		handler.ButtonExitYes = Button ("ButtonExitYes", handler.OnButtonExitYes, handler.ExitMenuPanel);
		handler.ButtonExitNo = Button ("ButtonExitNo", handler.OnButtonExitNo, handler.ExitMenuPanel);
		handler.InstructionsPanel = Make ("InstructionsPanel", null, false);
		Label ("InstructionsText", "Is the sum right? Press CORRECT if it is and WRONG if it is not. Classic: 5 seconds a question and 3 chances. Time Trial: as many as you can in 60 seconds.", handler.InstructionsPanel);
		handler.ButtonInstructionsBack = Button ("ButtonInstructionsBack", handler.OnButtonInstructionsBack, handler.InstructionsPanel);
		handler.InfoPanel = Make ("InfoPanel", null, false);
		Label ("InfoText", Application.productName + " by " + Application.companyName, handler.InfoPanel);
		Button ("ButtonInfoBack", handler.OnButtonInfoBack, handler.InfoPanel);
	}

	static void NewGameScene ()
	{
		Common ();
		GameObject manager = Make ("Game Manager");
		manager.AddComponent<GameManager> ();
		GameController controller = manager.AddComponent<GameController> ();
		// One AudioSource serves as both audioSource and musicSource.
		controller.audioSource = controller.musicSource = manager.AddComponent<AudioSource> ();
		controller.audioSource.playOnAwake = false;
		controller.swooshOutClip = Clip ("swoosh_out");
		controller.gameMode1Clip = Clip ("classic_music");
		controller.gameMode2Clip = Clip ("time_trial_music");
		controller.click = Clip ("click");
		controller.musicOn = Blank ("music_on");
		controller.musicOff = Blank ("music_off");
		controller.soundOn = Blank ("sound_on");
		controller.soundOff = Blank ("sound_off");

		// The question: a text that LoadQuestion fills with numbers from 1 to 10.
		GameObject question = controller.QuestionPref = Engine.Prefab ("QuestionPref");
		// The label and its LoadQuestion are children of the prefab. Engine decides liveness by
		// the root's prefab flag, so they stay out of the live scene too.
		question.tag = Constants.TAG_QUESTION;
		GameObject questionText = Label ("QuestionText", "", question).gameObject;
		questionText.tag = Constants.TAG_QUESTION_TEXT;
		LoadQuestion load = questionText.AddComponent<LoadQuestion> ();
		load.numberLowerLimit = 1;
		load.numberHigherLimit = 10;
		questionText.AddComponent<Animator> ();

		// The two answer buttons, wired by ButtonsSpawn and coloured by ChangeButtonStatus.
		GameObject panel = Engine.Prefab ("ButtonsPanel");
		panel.tag = "Buttons";
		ChangeButtonStatus status = panel.AddComponent<ChangeButtonStatus> ();
		// ButtonsAnimation is a child of the panel and the answer buttons are its children, so all
		// three are copied with the panel. The status fields point at buttons inside the prefab,
		// and Engine.Clone re-points references like these to the copies.
		GameObject buttonsAnimation = Make ("ButtonsAnimation", panel);
		buttonsAnimation.tag = Constants.TAG_BUTTONS_ANIMATIONS;
		buttonsAnimation.AddComponent<Animator> ();
		status.ButtonCorrect = AnswerButton ("ButtonCorrect", buttonsAnimation);
		status.ButtonWrong = AnswerButton ("ButtonWrong", buttonsAnimation);
		status.SpriteRedCorrectButton = Blank ("red_correct");
		status.SpriteRedWrongButton = Blank ("red_wrong");
		status.SpriteGreenCorrectButton = Blank ("green_correct");
		status.SpriteGreenWrongButton = Blank ("green_wrong");

		ButtonHandlerGameScene handler = Make ("ButtonHandler").AddComponent<ButtonHandlerGameScene> ();
		// handler.ButtonsPanel and touch.ButtonsPanel receive the prefab object itself, not a copy
		// of it.
		handler.ButtonsPanel = panel;

		GameObject touchObject = Make ("TouchToPlay");
		touchObject.AddComponent<Text> ().text = "TOUCH TO PLAY";
		TouchToPlay touch = touchObject.AddComponent<TouchToPlay> ();
		touch.gameController = controller;
		touch.ButtonsPanel = panel;
		// A Text plus a Button on one object; clicking it calls touch.PerformInitialSetUp.
		touchObject.AddComponent<Button> ().onClick.AddListener (touch.PerformInitialSetUp);

		// The starting text "60" matches CountDownTimer.seconds, and "5" below matches the classic
		// timer's seconds, as the instructions text states. Both labels start inactive.
		controller.TimeTrailTimeLeft = Label ("TimeTrialTimeLeft", "60", null, false).gameObject;
		controller.TimeTrailTimeLeft.AddComponent<CountDownTimer> ().seconds = 60;
		// Chained assignment: the controller and the handler hold the same timer object.
		controller.ClassicGameModeTimeLeft = handler.ClassicGameModeTimer = Label ("ClassicTimeLeft", "5", null, false).gameObject;
		ClassicCountDownTimer classicTimer = controller.ClassicGameModeTimeLeft.AddComponent<ClassicCountDownTimer> ();
		classicTimer.seconds = 5;
		classicTimer.buttonHandlerGameScene = handler;
		// The handler keeps the Text of this label, and the controller keeps its GameObject.
		handler.ChancesText = Label ("ChancesText", "Chance : 3", null, false);
		controller.ChancesText = handler.ChancesText.gameObject;

		// Both start inactive, with the "on" sprites.
		controller.ButtonSound = Button ("ButtonSound", controller.OnSoundButtonClicked, null, false, controller.soundOn);
		controller.ButtonMusic = Button ("ButtonMusic", controller.OnMusicButtonClicked, null, false, controller.musicOn);
		Button ("ButtonMenu", handler.OnButtonMenu);
		// Only ButtonMenu is active. Yes and No sit under the inactive confirmation panel, so they
		// appear only when the panel is activated.
		handler.ConfirmationPanel = Make ("ConfirmationPanel", null, false);
		Button ("ButtonYes", handler.OnButtonYesClicked, handler.ConfirmationPanel);
		Button ("ButtonNo", handler.OnButtonNoClicked, handler.ConfirmationPanel);

		GameObject pause = Make ("ButtonPause");
		AudioSource pauseSound = pause.AddComponent<AudioSource> ();
		pauseSound.clip = controller.click;
		// Without this, the source would play the click clip in OnEnable as soon as the scene
		// activates, because its clip is set and playOnAwake defaults to true.
		pauseSound.playOnAwake = false;
		// GameButtonController is added inside the listener expression, on the same object as the
		// Button.
		pause.AddComponent<Button> ().onClick.AddListener (pause.AddComponent<GameButtonController> ().OnPauseButtonClick);

		GameObject character = Make ("Character");
		// The Image has no sprite here, so the console prints nothing for Character until a sprite
		// is set on it.
		character.AddComponent<Image> ();
		ForChar face = character.AddComponent<ForChar> ();
		face.sad = Blank ("face_sad");
		face.happy = Blank ("face_happy");
		face.normal = Blank ("face_normal");
		character.AddComponent<ObjectTransformation> ();
	}

	static GameObject AnswerButton (string name, GameObject parent)
	{
		GameObject go = Make (name, parent);
		go.AddComponent<Image> ();
		// No listener is added here.
		go.AddComponent<Button> ();
		go.AddComponent<ButtonsSpawn> ();
		return go;
	}

	static void GameOver ()
	{
		Common ();
		GameObject handlerObject = Make ("ButtonHandler");
		ButtonHandlerGameOver handler = handlerObject.AddComponent<ButtonHandlerGameOver> ();
		// This source keeps playOnAwake, so the game-over clip starts when the scene activates.
		handler.audioSource = handlerObject.AddComponent<AudioSource> ();
		handler.audioSource.clip = Clip ("game_over");
		handler.click = Clip ("click");
		GameObject mode = Make ("Mode");
		mode.AddComponent<Image> ();
		DefineMode define = mode.AddComponent<DefineMode> ();
		define.classicSprite = Blank ("mode_classic");
		define.timeTrialSprite = Blank ("mode_time_trial");
		// Both labels start with empty text.
		Label ("YourAnswer", "").gameObject.AddComponent<DefineYourAnswer> ();
		Label ("HighestAnswer", "").gameObject.AddComponent<DefineHighestAnswer> ();
		Button ("ButtonHome", handler.OnHomeButtonClicked);
		Button ("ButtonPlayAgain", handler.PlayAgain);
	}
}
