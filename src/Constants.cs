/*
 * Collects the keys and values the game's scripts must agree on: PlayerPrefs key names and flag
 * values, scene names, object tags, Animator trigger names, timing, and the anchor rectangles for
 * the two answer slots. Each string must match the name used in the project's scenes, tags or
 * animators. Renaming a PlayerPrefs key leaves values saved under the old key unread.
 */
using UnityEngine;


public static class Constants
{
	//KEYS
	public const string PLAYERPREF_GAME_MODE = "GameMode";
	public const string PLAYERPREF_TIMETRIAL_MODE = "TimeTrial";
	public const string PLAYERPREF_CLASSIC_MODE = "Classic";
	public const string PLAYERPREF_TIMETRIAL_CURRECTGAME_ANSWERS = "TimerTrialCurrentGameAnswers";
	public const string PLAYERPREF_CLASSIC_CURRECTGAME_ANSWERS = "ClassicCurrentGameAnswers";
	public const string PLAYERPREF_TIMETRIAL_HIGHSCORE_ANSWERS = "TimerTrialHighScoreAnswers";
	public const string PLAYERPREF_CLASSIC_HIGHSCORE_ANSWERS = "ClassicHighScoreAnswers";
	public const string PLAYERPREF_SOUND = "Sound";
	public const string PLAYERPREF_MUSIC = "Music";
	/// <summary>
	/// Sound and music flags store 1 for on and 0 for off, so an unset key reads as off.
	/// </summary>
	public const int PLAYERPREF_SOUND_ON = 1;
	public const int PLAYERPREF_SOUND_OFF = 0;
	public const int PLAYERPREF_MUSIC_ON = 1;
	public const int PLAYERPREF_MUSIC_OFF = 0;
	public const string PLAYERPREF_FIRST_RUN = "FirstRun";
	/// <summary>
	/// First-run flags use the opposite convention, where 0 means yes, so an unset key counts as a
	/// first run.
	/// </summary>
	public const int PLAYERPREF_FIRST_RUN_NO = 1;
	public const int PLAYERPREF_FIRST_RUN_YES = 0;


	//Operation Constants
	public const int PLUS_OPERATION = 0;
	public const int MINUS_OPERATION = 1;
	public const int MULTIPLICAITON_OPERATION = 2;
	public const int DIVISION_OPERATION = 3;

	//SCENES
	public const string MODE_SELECT_SCENE = "ModeSelect";
	public const string GAME_SCENE = "NewGameScene";
	public const string GAME_OVER_SCENE = "GameOver";
	public const string INSTRUCTION_SCENE = "Instruction";

	//TAGS
	public const string TAG_QUESTION = "Question";
	public const string TAG_CORRECT_BUTTON = "CorrectButton";
	public const string TAG_WRONG_BUTTON = "WrongButton";
	public const string TAG_PERSISTENT_OBJECT = "PersistentObject";
	public const string TAG_GAME_CONTROLLER = "GameController";
	public const string TAG_BUTTON_HANDLER = "ButtonHandler";
	public const string TAG_QUESTION_TEXT = "QuestionText";
	public const string TAG_BUTTONS_ANIMATIONS = "ButtonsAnimation";

	//Integers
	public const int CLASSIC_MODE_TIME_LIMIT = 6;

	//Float
	public const float QUESTION_ANIMATION_SPEED = 1f;

	//Trigger Strings
	public const string TRIGGER_QUESTION = "TriggerOUT";
	public const string TRIGGER_OUT_BUTTONS = "TriggerOUTButton";
	public const string TRIGGER_IN_BUTTONS = "TriggerINButton";
	public const string OUT_ANIMATION = "OutAnimation";

	//Vectors
	public static Vector2 POSITION_CORRECT_ANCHOR_MIN = new Vector2 (0.2f, 0.25f);
	public static Vector2 POSITION_CORRECT_ANCHOR_MAX = new Vector2 (0.4f, 0.35f);
	public static Vector2 POSITION_WRONG_ANCHOR_MIN = new Vector2 (0.6f, 0.25f);
	public static Vector2 POSITION_WRONG_ANCHOR_MAX = new Vector2 (0.8f, 0.35f);
}
