using UnityEngine;

/// <summary>
/// Thin wrapper over PlayerPrefs. Missing keys read as 0, or as an empty string for the mode.
/// </summary>
public class DataStorage
{

	/**
 * Stores the current gamemode pressed
 */
	public static void StoreModeDetail (string mode)
	{
		PlayerPrefs.SetString (Constants.PLAYERPREF_GAME_MODE, mode);
	}

	/**
 * Retrieves the current gamemode pressed
 */
	public static string RetrieveModeDetail ()
	{
		return PlayerPrefs.GetString (Constants.PLAYERPREF_GAME_MODE);
	}

	/**
 * Stores the current score of the player in a time trial game mode
 */
	public static void StoreTimerTrialCurrentGameAnswers (int correctAnswers)
	{
		PlayerPrefs.SetInt (Constants.PLAYERPREF_TIMETRIAL_CURRECTGAME_ANSWERS, correctAnswers);
	}

	/**
 * Retrieves the current score of the player in a time trial game mode
 */
	public static int RetrieveTimerTrialCurrentGameAnswers ()
	{
		return PlayerPrefs.GetInt (Constants.PLAYERPREF_TIMETRIAL_CURRECTGAME_ANSWERS);
	}

	/**
 * Stores the current score of the player in a classic game mode
 */
	public static void StoreClassicCurrentGameAnswers (int correctAnswers)
	{
		PlayerPrefs.SetInt (Constants.PLAYERPREF_CLASSIC_CURRECTGAME_ANSWERS, correctAnswers);
	}

	/**
 * Retrieves the current score of the player in a classic game mode
 */
	public static int RetrieveClassicCurrentGameAnswers ()
	{
		return PlayerPrefs.GetInt (Constants.PLAYERPREF_CLASSIC_CURRECTGAME_ANSWERS);
	}

	/**
 * Stores the highest score of the player in a time trial game mode
 */
	public static void StoreTimerTrialHighScoreAnswers (int correctAnswers)
	{
		PlayerPrefs.SetInt (Constants.PLAYERPREF_TIMETRIAL_HIGHSCORE_ANSWERS, correctAnswers);
	}

	/**
 * Retrieves the highest score of the player in a time trial game mode
 */
	public static int RetrieveTimerTrialHighScoreAnswers ()
	{
		return PlayerPrefs.GetInt (Constants.PLAYERPREF_TIMETRIAL_HIGHSCORE_ANSWERS);
	}

	/**
 * Stores the highest score of the player in a classic game mode
 */
	public static void StoreClassicHighScoreAnswers (int correctAnswers)
	{
		PlayerPrefs.SetInt (Constants.PLAYERPREF_CLASSIC_HIGHSCORE_ANSWERS, correctAnswers);
	}

	/**
 * Retrieves the highest score of the player in a classic game mode
 */
	public static int RetrieveClassicHighScoreAnswers ()
	{
		return PlayerPrefs.GetInt (Constants.PLAYERPREF_CLASSIC_HIGHSCORE_ANSWERS);
	}

	/**
 * Stores the sound state whether is off or on
 */
	public static void StoreSound (int sound)
	{
		PlayerPrefs.SetInt (Constants.PLAYERPREF_SOUND, sound);
	}

	/**
 * Retrieves the sound state whether is off or on
 */
	public static int RetrieveSound ()
	{
		return PlayerPrefs.GetInt (Constants.PLAYERPREF_SOUND);
	}

	/**
 * Stors the music state whether is off or on
 */
	public static void StoreMusic (int music)
	{
		PlayerPrefs.SetInt (Constants.PLAYERPREF_MUSIC, music);
	}

	/**
 * Retrieve the music state whether is off or on
 */
	public static int RetrieveMusic ()
	{
		return PlayerPrefs.GetInt (Constants.PLAYERPREF_MUSIC);
	}

	/**
 * Stors the first run state wheter is off or on
 */
	public static void StoreFirstRun (int firstRun)
	{
		PlayerPrefs.SetInt (Constants.PLAYERPREF_FIRST_RUN, firstRun);
	}

	/*
 * Retrieve the first run state wheter is off or on
 */
	public static int RetrieveFirstRun ()
	{
		return PlayerPrefs.GetInt (Constants.PLAYERPREF_FIRST_RUN);
	}
}
