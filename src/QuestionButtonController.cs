/*
 * Handles the correct and wrong buttons on a question. Each accepts one answer, only after the
 * first touch, by comparing GameManager's true and displayed results. A right judgement is
 * counted. In classic mode a wrong one costs a chance and may end the game with a saved score;
 * otherwise only the character reacts. The question then slides off-screen, and half a second
 * later it is destroyed and the next one is asked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class QuestionButtonController : MonoBehaviour
{
    public void OnCorrectButtonClick()
    {
        // IsAnswerSelected blocks repeat clicks until LoadQuestion clears it for the next
        // question.
        if(!GameManager.Instance.IsFirstTouch && !GameManager.Instance.IsAnswerSelected)
        {
            GameManager.Instance.IsAnswerSelected = true;
            if (GameManager.Instance.QuestionResult == GameManager.Instance.DisplayedResult)
            {
                GameManager.Instance.CorrectAnswers = GameManager.Instance.CorrectAnswers + 1;
                ForChar.instance.WhenHappy();
            } 
            else
            {
                if(GameManager.Instance.IsClassicMode)
                {
                    WrongAnswer();
                }
                else
                {
                    ForChar.instance.WhenSad();
                }
            }
            MoveQuestionToOut();
        }
    }

    /// <summary>
    /// Takes one chance and shows the count; at zero or below the game ends.
    /// </summary>
    void WrongAnswer()
    {
        GameManager.Instance.TurnCounter--;
        GameObject.Find("ChancesText").GetComponent<TextMesh>().text = "Chance : " + GameManager.Instance.TurnCounter;
        ForChar.instance.WhenSad();
        if (GameManager.Instance.TurnCounter <= 0) 
        {
            LoadGameOverScene();
        }
    }

    void LoadGameOverScene()
    {
        // Saves this round's score and raises the classic high score only when it is strictly
        // beaten.
        DataStorage.StoreClassicCurrentGameAnswers(GameManager.Instance.CorrectAnswers);
        if(GameManager.Instance.CorrectAnswers > DataStorage.RetrieveClassicHighScoreAnswers())
        {
            DataStorage.StoreClassicHighScoreAnswers(GameManager.Instance.CorrectAnswers);
        }
        SceneManager.LoadScene("GameOver");
    }

    public void MoveQuestionToOut()
    {
        Vector3 offScreenLocation = transform.position;
        offScreenLocation.x = 19.2f;
		iTween.MoveTo(gameObject, offScreenLocation, 1.0f);
		// The next question is requested halfway through the one-second slide, while this object
		// is still moving.
		Invoke ("LoadNextQuestion", 0.5f);
    }

	void LoadNextQuestion()
	{
        // Any ClassicTimerText(Clone) object is destroyed before this question object.
        if(GameObject.Find("ClassicTimerText(Clone)"))
        {
            Destroy (GameObject.Find("ClassicTimerText(Clone)"));
        }
		Destroy (gameObject);
		GameController.instance.AskQuestion ();
	}

	public void OnWrongButtonClick()
	{
		if(!GameManager.Instance.IsFirstTouch && !GameManager.Instance.IsAnswerSelected)
        {
            GameManager.Instance.IsAnswerSelected = true;
            // Pressing wrong counts as right when the shown result differs from the true one.
            if (GameManager.Instance.QuestionResult != GameManager.Instance.DisplayedResult)
            {
                GameManager.Instance.CorrectAnswers = GameManager.Instance.CorrectAnswers + 1;
                ForChar.instance.WhenHappy();
            }
            else
            {
                if(GameManager.Instance.IsClassicMode)
                {
                    WrongAnswer();
                }
                else
                {
                    ForChar.instance.WhenSad();
                }
            }
            MoveQuestionToOut();
        }
	}
}
