/*
 * Loads JSON questions from the Questions resource; ReadData must run before GetRandomQuestion.
 */
using System.Linq;
using UnityEngine;

public static class QuestionsService
{
    static QuestionList QuestionList { get; set; }
    public static void ReadData()
    {
        string jsonText = Resources.Load<TextAsset>("Questions").text;
        QuestionList = JsonUtility.FromJson<QuestionList>(jsonText);
    }
    public static Question GetRandomQuestion()
    {
        // Integer Random.Range excludes its upper bound, so with 5 questions i is 0 to 4.
        int i = Random.Range(0, QuestionList.Questions.Count);
        return QuestionList.Questions[i];
    }
}
