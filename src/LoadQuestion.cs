/*
 * Builds a random arithmetic statement such as "12  +  7  =  19" when the object starts and shows
 * it in its Text component. The true result and the displayed result are written to GameManager,
 * where the answer buttons later compare them. About half the time the shown result is the true
 * one; otherwise it is shifted. Animation callbacks record in GameManager whether the question is
 * moving.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadQuestion : MonoBehaviour
{
	public int numberLowerLimit;
	public int numberHigherLimit;

	string[] mathOperation = {"+", "-", "x", "/"};

	int displayedNumber;

	void Start () 	
	{
		GenerateQuestion ();
	}

	void GenerateQuestion () 	
	{
		string question = string.Empty;
		GameManager.Instance.IsAnswerSelected = false;

		// Random.Range with int arguments excludes the upper bound, hence the +1 to include
		// numberHigherLimit.
		float firstNumber = Random.Range (numberLowerLimit, numberHigherLimit + 1);
		float secondNumber = Random.Range (numberLowerLimit, numberHigherLimit + 1);
		int selectedOperation = Random.Range (0, mathOperation.Length);

		// For division the first number is rebuilt as a multiple of the second, so the quotient is
		// whole; for example, second 4 and temp 6 give 24 / 4 = 6.
		if (selectedOperation == 3) 
		{
			// A zero divisor is replaced by a value from 1 to 4.
			if(secondNumber == 0)
			{
				secondNumber = Random.Range (1, 5);
			}
			int tempNumber = Random.Range (numberLowerLimit, numberHigherLimit + 1);
			firstNumber = secondNumber * tempNumber;
		}
		question = question + firstNumber.ToString () + "  ";
		question = AttachMathOperation(selectedOperation, question);
		question = question + secondNumber.ToString ();
		question = question + "  =  ";
		CalculateResult (selectedOperation, firstNumber, secondNumber);

		GameManager.Instance.DisplayedResult = GameManager.Instance.QuestionResult;
		bool answerOrNot = Random.Range (0, 2) == 0 ? true : false;

		if (answerOrNot) 
		{
			question = question + (int)GameManager.Instance.QuestionResult;
		}
		else 
		{
			// Shifts the result up or down by 0 to 4 and stores the shown value for the answer
			// check.
			bool increaseOrDecrease = Random.Range (0, 2) == 0 ? true : false;
			if (increaseOrDecrease) 
			{
				displayedNumber = (int)(GameManager.Instance.QuestionResult + Random.Range (0, 5));
				GameManager.Instance.DisplayedResult = displayedNumber;
				question = question + displayedNumber;
			} 
			else 
			{
				displayedNumber = (int)(GameManager.Instance.QuestionResult - Random.Range (0, 5));
				GameManager.Instance.DisplayedResult = displayedNumber;
				question = question + displayedNumber;
			}
		}
		GetComponent<Text> ().text = question;
	}

	string AttachMathOperation(int selectedOperation, string question)
	{
		switch (selectedOperation) 
		{
		case 0:
			question = question + mathOperation [0] + "  ";
			break;
		case 1:
			question = question + mathOperation [1] + "  ";
			break;
		case 2:
			question = question + mathOperation [2] + "  ";
			break;
		case 3:
			question = question + mathOperation [3] + "  ";
			break;
		}
		return question;
	}

	void CalculateResult(int selectedOperation, float firstNumber, float secondNumber)
	{
		switch (selectedOperation) 
		{
		case 0:
			GameManager.Instance.QuestionResult = firstNumber + secondNumber;
			break;
		case 1:
			GameManager.Instance.QuestionResult = firstNumber - secondNumber;
			break;
		case 2:
			GameManager.Instance.QuestionResult = firstNumber * secondNumber;
			break;
		case 3:
			GameManager.Instance.QuestionResult = firstNumber / secondNumber;
			break;
		}
	}
	public void SetAnimationTrue() 
	{
		GameManager.Instance.IsAnimationInMotion = true;
	}
	public void SetAnimationFalse()
	{
		GameManager.Instance.IsAnimationInMotion = false;
	}
}
