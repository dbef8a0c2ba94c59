/*
 * Holds the shared state of a round as a scene-wide singleton: remaining chances, correct answers,
 * the true and displayed results of the current question, and flags that gate answer input. Awake
 * sets the static instance, so readers must run after it. Chances start at 3, and input waits for
 * the first touch.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    static GameManager instance;

    int turnCounter, correctAnswers;
    /// <summary>
    /// QuestionResult is the true answer and DisplayedResult is what the question shows; they are
    /// equal when the shown equation is correct.
    /// </summary>
    float questionResult, displayedResult;
    bool isFirstTouch, isAnswerSelected, isClassicMode, isAnimationInMotion;

    void Awake()
    {
        instance = this;
        turnCounter = 3;
        isFirstTouch = true;
    }

    public static GameManager Instance
    {
        get { return instance; }
    }

    public float QuestionResult
    {
        get{ return questionResult; }
        set{ questionResult = value; }
    }

    public int CorrectAnswers
    {
        get{ return correctAnswers; }
        set{ correctAnswers = value; }
    }

    public float DisplayedResult
    {
        get { return displayedResult; }
        set { displayedResult = value; }
    }

    //Property for the TurnCounter variable
    public int TurnCounter
    {
        get{ return turnCounter; }
        set{ turnCounter = value; }
    }

    //Property for the FirstTouch variable 
    public bool IsFirstTouch
    {
        get { return isFirstTouch; }
        set{ isFirstTouch = value; }
    }

    //Property for the AnswerSelected variable 
    public bool IsAnswerSelected
    {
        get { return isAnswerSelected; }
        set{ isAnswerSelected = value; }
    }

    //Property for the IsClassicMode variable 
    public bool IsClassicMode
    {
        get { return isClassicMode; }
        set{ isClassicMode = value; }
    }

    public bool IsAnimationInMotion
    {
        get { return isAnimationInMotion; }
        set { isAnimationInMotion = value; }
    }

}
