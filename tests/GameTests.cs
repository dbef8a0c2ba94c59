/*
 * Drives the quiz through the Game helper, which sends commands such as "wait", "click", "back"
 * and "show" to the console player and collects what it prints. Each test then checks the printed
 * screen lines, the device events marked with "* " and the values kept in PlayerPrefs. Most tests
 * start from Game.AtMenu or Game.Playing, which replay the splash wait and the start click, and
 * for Playing also a mode button, the 0.2-second wait and the touch to play. Some tests write
 * PlayerPrefs between commands so the next scene reads the planted value when it loads, and some
 * read GameManager.Instance or DataStorage directly.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void SplashShowsStartAfterSixSecondsAndStartShowsAnInterstitialAndOpensTheMenu ()
	{
		Game game = new Game ();
		// The start button appears only at 6 seconds: 3 + 2.9 = 5.9 seconds leaves it hidden, and
		// the next 0.1 reaches 6. That is also the wait Game.AtMenu uses.
		Assert.Contains ("Loading \"LOADING...\"", game.Do ("wait 3"));
		Assert.DoesNotContain ("ButtonStart", game.Do ("wait 2.9"));
		Assert.Contains ("ButtonStart [button]", game.Do ("wait 0.1"));
		string menu = game.Do ("click ButtonStart");
		// Clicking start shows the first AdMob interstitial unit and opens the mode select.
		Assert.Contains ("* ad: AdMob interstitial interstitial-unit-1 shown", menu);
		Assert.Contains ("[ModeSelect]", menu);
	}

	[Fact]
	public void MenuTurnsSoundAndMusicOnAtTheFirstVisitAndKeepsMusicOffLater ()
	{
		Game game = Game.AtMenu ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Music"));
		Assert.Contains ("music: menu_music", game.Last);

		// The second game plants FirstRun, Sound 1 and Music 0 during the splash, before the menu
		// loads. The menu then keeps the stored music setting instead of switching both settings
		// on.
		game = new Game ();
		PlayerPrefs.SetInt ("FirstRun", 1);
		PlayerPrefs.SetInt ("Sound", 1);
		PlayerPrefs.SetInt ("Music", 0);
		string menu = game.Do ("wait 6", "click ButtonStart");
		Assert.Contains ("ButtonMusic music_off [button]", menu);
		Assert.Contains ("ButtonSound sound_on [button]", menu);
		Assert.Contains ("music: off", menu);
	}

	[Fact]
	public void MenuShowsTheStoredBestOfBothModes ()
	{
		Game game = new Game ();
		// These keys are planted during the splash so the menu reads them when it opens. The
		// time-trial best lives under TimerTrialHighScoreAnswers but is shown on the
		// HighScoreTimeTrial label.
		PlayerPrefs.SetInt ("ClassicHighScoreAnswers", 7);
		PlayerPrefs.SetInt ("TimerTrialHighScoreAnswers", 12);
		string menu = game.Do ("wait 6", "click ButtonStart");
		Assert.Contains ("HighScoreClassic \"BEST SCORE CLASSIC: 7\"", menu);
		Assert.Contains ("HighScoreTimeTrial \"BEST SCORE TIME TRIAL: 12\"", menu);
	}

	[Fact]
	public void MenuTogglesSoundAndMusic ()
	{
		Game game = Game.AtMenu ();
		// A click is heard only when sound was on before the toggle: turning sound off plays it,
		// and turning it back on plays none.
		string off = game.Do ("click ButtonSound");
		Assert.Contains ("* sound: click", off);
		Assert.Contains ("ButtonSound sound_off", off);
		Assert.Equal (0, PlayerPrefs.GetInt ("Sound"));
		string on = game.Do ("click ButtonSound");
		Assert.DoesNotContain ("sound: click", on);
		Assert.Contains ("ButtonSound sound_on", on);
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));

		// Turning music off both stops the menu track and prints "music: off", and turning it on
		// again restarts the same track.
		string musicOff = game.Do ("click ButtonMusic");
		Assert.Contains ("* music: menu_music stops", musicOff);
		Assert.Contains ("ButtonMusic music_off", musicOff);
		Assert.Contains ("music: off", musicOff);
		Assert.Equal (0, PlayerPrefs.GetInt ("Music"));
		Assert.Contains ("* music: menu_music starts", game.Do ("click ButtonMusic"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Music"));
	}

	[Fact]
	public void InstructionsAndInfoOpenAndCloseAndBackClosesAPanelElseAsksToExit ()
	{
		Game game = Game.AtMenu ();
		string instructions = game.Do ("click ButtonInstructions");
		Assert.Contains ("InstructionsText \"", instructions);
		Assert.DoesNotContain ("ButtonClassicGameMode", instructions);
		Assert.Contains ("ButtonClassicGameMode", game.Do ("click ButtonInstructionsBack"));
		Assert.DoesNotContain ("InstructionsText", game.Last);

		Assert.Contains ("InfoText \"True False Quiz by Quiz Corner Games\"", game.Do ("click ButtonInfo"));
		Assert.Contains ("ButtonClassicGameMode", game.Do ("click ButtonInfoBack"));
		game.Do ("click ButtonInstructions");
		// While a panel is open, back closes it and the mode buttons return. With no panel open,
		// back opens the exit confirmation, and a second back closes it again.
		Assert.Contains ("ButtonClassicGameMode", game.Do ("back"));
		game.Do ("click ButtonInfo");
		Assert.DoesNotContain ("InfoText", game.Do ("back"));

		string exit = game.Do ("back");
		Assert.Contains ("ButtonExitYes [button]", exit);
		Assert.DoesNotContain ("ButtonClassicGameMode", exit);
		string back = game.Do ("back");
		Assert.DoesNotContain ("ButtonExitYes", back);
		Assert.Contains ("ButtonClassicGameMode", back);
	}

	[Fact]
	public void ExitNoReturnsToTheButtonsAndYesDestroysTheInterstitialAndQuits ()
	{
		Game game = Game.AtMenu ();
		game.Do ("click ButtonExit");
		Assert.Contains ("ButtonClassicGameMode", game.Do ("click ButtonExitNo"));
		Assert.False (game.Ended);
		game.Do ("click ButtonExit");
		string yes = game.Do ("click ButtonExitYes");
		// Dropping carriage returns lets the three events be matched in this order across line
		// ends: the interstitial is destroyed, then the click, then the quit.
		Assert.Contains ("* ad: AdMob interstitial interstitial-unit-1 destroyed\n* sound: click\n* quit", yes.Replace ("\r", ""));
		Assert.True (game.Ended);
	}

	[Fact]
	public void RateMoreAppsShareAndPrivacyPolicyOpenTheirLinks ()
	{
		Game game = Game.AtMenu ();
		Assert.Contains ("* url: https://play.google.com/store/apps/details?id=com.example.truefalsequiz", game.Do ("click ButtonRate"));
		string moreApps = "* url: https://play.google.com/store/apps/developer?id=Quiz+Corner+Games";
		// More Apps is clicked twice to check that a second click opens the same link again.
		Assert.Contains (moreApps, game.Do ("click ButtonMoreApps"));
		Assert.Contains (moreApps, game.Do ("click ButtonMoreApps"));
		string share = game.Do ("click ButtonShare");
		// Share prints the Android intent calls one by one: the action, the subject, the text and
		// then the start of the activity.
		Assert.Contains ("* android: android.content.Intent.setAction(android.content.Intent.ACTION_SEND)", share);
		Assert.Contains ("* android: android.content.Intent.putExtra(android.content.Intent.EXTRA_SUBJECT, True False Quiz)", share);
		Assert.Contains ("* android: android.content.Intent.putExtra(android.content.Intent.EXTRA_TEXT, https://play.google.com/store/apps/details?id=com.example.truefalsequiz)", share);
		Assert.Contains ("* android: com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent)", share);
		Assert.Contains ("* url: https://example.com/privacy-policy", game.Do ("click ButtonPrivacyPolicy"));
	}

	[Fact]
	public void ClassicAndTimeTrialStoreTheirTimeAndModeAndLoadTheGameAfterTheShortWait ()
	{
		Game game = Game.AtMenu ();
		// The mode button stores the time limit at once (5 for Classic, 60 for Time Trial) while
		// the scene is still ModeSelect. Only after 0.2 seconds does the game scene load, with the
		// mode name stored and that mode's track started.
		Assert.Contains ("[ModeSelect]", game.Do ("click ButtonClassicGameMode"));
		Assert.Equal (5, PlayerPrefs.GetInt ("timeToShow"));
		Assert.Contains ("[NewGameScene]", game.Do ("wait 0.2"));
		Assert.Equal ("Classic", PlayerPrefs.GetString ("GameMode"));
		Assert.Contains ("* music: classic_music starts", game.Last);

		game = Game.AtMenu ();
		game.Do ("click ButtonTimeTrialGameMode");
		Assert.Equal (60, PlayerPrefs.GetInt ("timeToShow"));
		Assert.Contains ("[NewGameScene]", game.Do ("wait 0.2"));
		Assert.Equal ("TimeTrial", PlayerPrefs.GetString ("GameMode"));
		Assert.Contains ("* music: time_trial_music starts", game.Last);
	}

	[Fact]
	public void TouchToPlayShowsTheAudioButtonsAQuestionTwoAnswersAndTheModesTimer ()
	{
		Game game = Game.Playing ("ButtonClassicGameMode");
		// Classic shows a 5-second clock and 3 chances. Time Trial shows a 60-second clock and no
		// chances, and one second of waiting takes its clock from 60 to 59.
		foreach (string shown in new[] { "ButtonSound sound_on [button]", "ButtonMusic music_on [button]", "ClassicTimeLeft \"5\"", "ChancesText \"Chance : 3\"", "ButtonCorrect", "ButtonWrong" }) {
			Assert.Contains (shown, game.Last);
		}
		Assert.DoesNotContain ("TouchToPlay", game.Last);
		// The correct button shows either the red or the green correct sprite.
		Assert.Matches ("ButtonCorrect (red|green)_correct \\[button\\]", game.Last);
		string operation;
		Assert.Equal (3, game.Question (out operation).Length);

		game = Game.Playing ("ButtonTimeTrialGameMode");
		Assert.Contains ("TimeTrialTimeLeft \"60\"", game.Last);
		Assert.DoesNotContain ("Chance", game.Last);
		Assert.DoesNotContain ("ClassicTimeLeft", game.Last);
		Assert.Contains ("TimeTrialTimeLeft \"59\"", game.Do ("wait 1"));
	}

	[Fact]
	public void QuestionsFollowTheirRules ()
	{
		// Two hundred questions are read and answered alternately right and wrong, and all four
		// operations must turn up at least once.
		Game game = Game.Playing ("ButtonTimeTrialGameMode");
		bool[] seen = new bool[4];
		for (int i = 0; i < 200; i++) {
			string operation;
			int[] n = game.Question (out operation);
			// IndexOf maps +, -, x and / to 0..3. Any other sign would give -1 and fail on the
			// array index.
			int index = "+-x/".IndexOf (operation);
			seen [index] = true;
			// Division must be exact with a quotient from 1 to 10, for example 24 / 3 = 8. For the
			// other operations the first number lies in 1..10, and every second number does too.
			if (operation == "/") {
				Assert.True (n [0] % n [1] == 0, n [0] + " / " + n [1]);
				Assert.InRange (n [0] / n [1], 1, 10);
			} else {
				Assert.InRange (n [0], 1, 10);
			}
			Assert.InRange (n [1], 1, 10);
			int result = Game.Result (n [0], operation, n [1]);
			Assert.Equal ((float)result, GameManager.Instance.QuestionResult);
			Assert.Equal ((float)n [2], GameManager.Instance.DisplayedResult);
			// The shown result may differ from the true one by at most 4, so for 6 + 3 = 9 any
			// shown value from 5 to 13 passes. GameManager must hold both the true and the shown
			// value.
			Assert.InRange (n [2], result - 4, result + 4);
			game.Answer (i % 2 == 0);
		}
		Assert.DoesNotContain (false, seen);
	}

	[Fact]
	public void AnsweringByReadingTheQuestionScoresChangesTheFaceAndBringsANewQuestion ()
	{
		Game game = Game.Playing ("ButtonTimeTrialGameMode");
		string right = game.Answer (true);
		Assert.Equal (1, GameManager.Instance.CorrectAnswers);
		Assert.Contains ("Character face_happy", right);
		Assert.Contains ("* sound: click", right);
		Assert.Contains ("* sound: swoosh_out", right);
		// Right after an answer both the outgoing and the new question are in the print, one line
		// each. One second later a single question remains and the face is back to normal.
		Assert.Equal (2, Regex.Matches (right, "QuestionText").Count);
		Assert.Equal (2, Regex.Matches (right, "ButtonCorrect").Count);
		string later = game.Do ("wait 1");
		Assert.Single (Regex.Matches (later, "QuestionText"));
		Assert.Single (Regex.Matches (later, "ButtonCorrect"));
		Assert.Contains ("Character face_normal", later);

		// A wrong answer shows the sad face and leaves the count of right answers at 1.
		Assert.Contains ("Character face_sad", game.Answer (false));
		Assert.Equal (1, GameManager.Instance.CorrectAnswers);
	}

	[Fact]
	public void ClassicLosesAChanceForAWrongAnswerAndForATimeoutAndEndsAtTheThird ()
	{
		Game game = Game.Playing ("ButtonClassicGameMode");
		// Classic gives 5 seconds per question. A right answer after 4.5 seconds restarts the
		// clock, so 4.5 seconds later it shows 1 with half a second left and no chance has been
		// lost.
		game.Do ("wait 4.5");
		game.Answer (true);
		Assert.Contains ("ClassicTimeLeft \"1\"", game.Do ("wait 4.5"));
		Assert.Contains ("Chance : 3", game.Last);

		// A wrong answer costs a chance (3 to 2). Then 4.9 seconds keep it at 2, and the 0.1 that
		// completes 5 seconds costs another (2 to 1).
		Assert.Contains ("ChancesText \"Chance : 2\"", game.Answer (false));
		Assert.Contains ("Character face_sad", game.Last);
		Assert.Contains ("Chance : 2", game.Do ("wait 4.9"));
		Assert.Contains ("ChancesText \"Chance : 1\"", game.Do ("wait 0.1"));

		// The third loss ends the game. The one right answer becomes both the current score and
		// the stored best.
		string over = game.Answer (false);
		Assert.Contains ("[GameOver]", over);
		Assert.Equal (1, PlayerPrefs.GetInt ("ClassicCurrentGameAnswers"));
		Assert.Equal (1, PlayerPrefs.GetInt ("ClassicHighScoreAnswers"));
		Assert.Contains ("YourAnswer \"1\"", over);
		Assert.Contains ("HighestAnswer \"1\"", over);
		Assert.Contains ("Mode mode_classic", over);
	}

	[Fact]
	public void TimeTrialEndsAfterSixtySecondsWithTheScoreAndTheNewBest ()
	{
		Game game = Game.Playing ("ButtonTimeTrialGameMode");
		// The best is planted as 1, and the three answers (right, wrong, right) score 2.
		PlayerPrefs.SetInt ("TimerTrialHighScoreAnswers", 1);
		game.Answer (true);
		game.Answer (false);
		game.Answer (true);
		// After 59.8 seconds of waiting the game scene is still up. The next 0.2 reach 60 and
		// bring game over, where 2 beats the planted best and is stored.
		Assert.Contains ("[NewGameScene]", game.Do ("wait 59.8"));
		string over = game.Do ("wait 0.2");
		Assert.Contains ("[GameOver]", over);
		Assert.Contains ("Mode mode_time_trial", over);
		Assert.Contains ("YourAnswer \"2\"", over);
		Assert.Contains ("HighestAnswer \"2\"", over);
		Assert.Contains ("music: game_over", over);
		Assert.Equal (2, PlayerPrefs.GetInt ("TimerTrialHighScoreAnswers"));
		Assert.Equal (2, DataStorage.RetrieveTimerTrialCurrentGameAnswers ());
		// Storing 3 through DataStorage afterwards shows on the menu, which reads the best when it
		// opens.
		DataStorage.StoreTimerTrialHighScoreAnswers (3);
		Assert.Contains ("BEST SCORE TIME TRIAL: 3", game.Do ("click ButtonHome"));
	}

	[Fact]
	public void GameSceneTogglesFollowTheSettingsAndNoClickIsHeardWithSoundOff ()
	{
		Game game = Game.AtMenu ();
		// Music is turned off at the menu, so the game scene loads silent and its music button
		// shows off. Turning it on there starts the Classic track and stores 1.
		game.Do ("click ButtonMusic", "click ButtonClassicGameMode");
		Assert.Contains ("music: off", game.Do ("wait 0.2"));
		Assert.Contains ("ButtonMusic music_off", game.Do ("click TouchToPlay"));
		string music = game.Do ("click ButtonMusic");
		Assert.Contains ("* music: classic_music starts", music);
		Assert.Contains ("ButtonMusic music_on", music);
		Assert.Equal (1, PlayerPrefs.GetInt ("Music"));

		string off = game.Do ("click ButtonSound");
		Assert.Contains ("* sound: click", off);
		Assert.Contains ("ButtonSound sound_off", off);
		// With sound off, two answers, the menu confirmation with No, and a music toggle print no
		// sound event at all. The toggle still stops the track and stores 0.
		string silent = game.Answer (true) + game.Answer (false) + game.Do ("click ButtonMenu", "click ButtonNo", "click ButtonMusic");
		Assert.DoesNotContain ("sound:", silent);
		Assert.Contains ("* music: classic_music stops", silent);
		Assert.Equal (0, PlayerPrefs.GetInt ("Music"));
		string on = game.Do ("click ButtonSound");
		Assert.Contains ("ButtonSound sound_on", on);
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
	}

	[Fact]
	public void MenuConfirmationNoStaysAndYesGoesToTheMenuEvenWhenPaused ()
	{
		Game game = Game.Playing ("ButtonClassicGameMode");
		// No keeps the game scene, and back opens the same confirmation as the menu button.
		Assert.Contains ("ButtonYes [button]", game.Do ("click ButtonMenu"));
		string no = game.Do ("click ButtonNo");
		Assert.DoesNotContain ("ButtonYes", no);
		Assert.Contains ("[NewGameScene]", no);
		Assert.Contains ("ButtonYes [button]", game.Do ("back"));
		// ResetCounter is planted as 1 so the test can see Yes set it to 0. Yes works even while
		// paused, and the next Classic game still loads after the 0.2-second wait.
		PlayerPrefs.SetInt ("ResetCounter", 1);
		game.Do ("click ButtonPause");
		Assert.Contains ("[ModeSelect]", game.Do ("click ButtonYes"));
		Assert.Equal (0, PlayerPrefs.GetInt ("ResetCounter"));
		game.Do ("click ButtonClassicGameMode");
		Assert.Contains ("[NewGameScene]", game.Do ("wait 0.2"));
	}

	[Fact]
	public void PauseFreezesTheTimerAndResumesIt ()
	{
		Game game = Game.Playing ("ButtonClassicGameMode");
		// Two seconds take the 5-second clock to 3. Ten paused seconds change neither the clock
		// nor the chances, and one second after resuming it reads 2.
		Assert.Contains ("ClassicTimeLeft \"3\"", game.Do ("wait 2"));
		game.Do ("click ButtonPause");
		string paused = game.Do ("wait 10");
		Assert.Contains ("ClassicTimeLeft \"3\"", paused);
		Assert.Contains ("Chance : 3", paused);
		game.Do ("click ButtonPause");
		Assert.Contains ("ClassicTimeLeft \"2\"", game.Do ("wait 1"));
	}

	[Fact]
	public void GameOverKeepsAHigherBestAndBackGoesHome ()
	{
		Game game = Game.Playing ("ButtonClassicGameMode");
		PlayerPrefs.SetInt ("ClassicHighScoreAnswers", 5);
		// Sixteen seconds with no answer use up all three 5-second chances (3 × 5 = 15), so the
		// game ends with 0 answers. The planted best of 5 is kept, shown and stored unchanged.
		string over = game.Do ("wait 16");
		Assert.Contains ("[GameOver]", over);
		Assert.Contains ("YourAnswer \"0\"", over);
		Assert.Contains ("HighestAnswer \"5\"", over);
		Assert.Equal (5, PlayerPrefs.GetInt ("ClassicHighScoreAnswers"));
		// Back from game over plays the click and returns to the menu, which shows the kept best.
		string home = game.Do ("back");
		Assert.Contains ("* sound: click", home);
		Assert.Contains ("[ModeSelect]", home);
		Assert.Contains ("BEST SCORE CLASSIC: 5", home);
	}

	[Fact]
	public void PlayAgainShowsAnInterstitialOnEverySecondRetryAndHomeStartsTheCountOver ()
	{
		Game game = Game.Playing ("ButtonClassicGameMode");
		// Each round is lost by waiting 16 seconds.
		game.Do ("wait 16");
		string ad = "ad: AdMob interstitial";
		// The first Play Again shows no ad. The second logs 2 and then shows the interstitial, and
		// the third shows none.
		string first = game.Do ("click ButtonPlayAgain");
		Assert.DoesNotContain (ad, first);
		Assert.Contains ("[NewGameScene]", first);
		string second = game.Do ("click TouchToPlay", "wait 16", "click ButtonPlayAgain");
		Assert.Contains ("* log: 2\n* " + ad + " interstitial-unit-1 shown", second.Replace ("\r", ""));
		Assert.DoesNotContain (ad, game.Do ("click TouchToPlay", "wait 16", "click ButtonPlayAgain"));
		game.Do ("click TouchToPlay", "wait 16");
		// After Home the count starts over, so the next Play Again counts as a first one again and
		// shows no ad.
		Assert.Contains ("[ModeSelect]", game.Do ("click ButtonHome"));
		string again = game.Do ("click ButtonClassicGameMode", "wait 0.2", "click TouchToPlay", "wait 16", "click ButtonPlayAgain");
		Assert.DoesNotContain (ad, again);
		Assert.Contains ("[NewGameScene]", again);
	}

	[Fact]
	public void WhenAdMobHasNoneLoadedAppLovinShowsOnItsSecondTry ()
	{
		Game game = new Game ();
		// The AdMob interstitial ID is emptied before the menu is reached, so AdMob has nothing to
		// show.
		AdvertisementsManager.instance.AdMobInterstitialID_1 = "";
		game.Do ("wait 6", "click ButtonStart", "click ButtonClassicGameMode", "wait 0.2");
		string shows = "";
		for (int retry = 1; retry <= 4; retry++) {
			shows += game.Do ("click TouchToPlay", "wait 16", "click ButtonPlayAgain");
		}
		Assert.DoesNotContain ("AdMob", shows);
		// Over four retries the AppLovin interstitial appears exactly once, after the last "log:
		// 2", which is on the fourth retry, the second time an ad is due.
		Assert.Single (Regex.Matches (shows, "\\* ad: AppLovin interstitial 2 shown"));
		Assert.Contains ("* log: AppLovin", shows);
		Assert.True (shows.IndexOf ("AppLovin interstitial") > shows.LastIndexOf ("* log: 2"), "shown on the fourth retry, the second try");
	}

	[Fact]
	public void LayoutFollowsTheScreenRatio ()
	{
		// Each row holds the screen width and height, the expected background sprite, the
		// background's x and y scale, and the character's x scale in the game scene. A 1080 × 1920
		// screen leaves every scale at 1.
		var sizes = new[] {
			Tuple.Create (1080, 1620, "background_3x2", 2.0f, 1.7f, 1.085f),
			Tuple.Create (1080, 1920, "background_16x9", 1f, 1f, 1f),
			Tuple.Create (1200, 2048, "background_5.12x3", 1.88f, 1.8f, 1f),
			Tuple.Create (1200, 1920, "background_8x5", 1.5f, 1.35f, 1.135f),
			Tuple.Create (1536, 2048, "background_4x3", 0.94f, 0.71f, 1.135f)
		};
		foreach (var size in sizes) {
			Game game = new Game (size.Item1, size.Item2);
			Assert.Contains ("Background " + size.Item3, game.Last);
			Vector3 scale = GameObject.Find ("Background").transform.localScale;
			Assert.Equal (size.Item4, scale.x, 3);
			Assert.Equal (size.Item5, scale.y, 3);
			game.Do ("wait 6", "click ButtonStart", "click ButtonClassicGameMode", "wait 0.2");
			Assert.Equal (size.Item6, GameObject.Find ("Character").transform.localScale.x, 3);
		}
		// The canvas, the camera and the sleep setting are checked once, on the state left by the
		// last size.
		Canvas canvas = GameObject.Find ("Canvas").GetComponent<Canvas> ();
		Assert.Equal (RenderMode.ScreenSpaceCamera, canvas.renderMode);
		Assert.Same (GameObject.Find ("Main Camera").GetComponent<Camera> (), canvas.worldCamera);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void TheNotificationIsScheduledAtStartAndMobileAdsInitializeCallsAndroid ()
	{
		Game game = new Game ();
		// The notification is scheduled while the first screen loads, so it shows in the first
		// print.
		Assert.Contains ("* android: com.myawesomenotifications.AlarmReceiver.setNotification(True False Quiz, Your brain is waiting: beat your best score!)", game.Last);
		// This call runs outside any command, so its event comes out with the next command, show.
		GoogleMobileAds.Android.MobileAdsClient.Instance.Initialize ("app-id-1");
		Assert.Contains ("* android: com.google.android.gms.ads.MobileAds.initialize(com.unity3d.player.UnityPlayer.currentActivity, app-id-1)", game.Do ("show"));
	}
}
