/*
 * Serializable shapes for the question JSON: a list of questions, each holding its text.
 */
using System.Collections.Generic;

[System.Serializable]
public class QuestionList
{
    public List<Question> Questions;
}

[System.Serializable]
public class Question
{
    public string text;
}
