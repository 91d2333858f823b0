/*
 * Tests the ESS score, the question-to-category tables of the long and short FOSQ forms, and
 * equality of questions and custom questions.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zentevik.Obtedex.ActiveReports.DataContainers;
using Zentevik.Obtedex.ActiveReports.DataContainers.Questionnaires;

namespace DataContainers.Tests
{
    public class QuestionnaireTests
    {
        [Fact]
        public void TheESSScoreIsTheSumOfTheAnswers()
        {
            var ess = new ESSQuestionnaireData();
            // Answers 3, 0, 2 and 1, numbered 1 to 4, sum to 6.
            ess.Questions.AddRange(new[] { 3, 0, 2, 1 }.Select((answer, i) => new Question { QuestionNumber = i + 1, Answer = answer }));

            Assert.Equal(6, ess.Score);
        }

        [Fact]
        public void EachFOSQQuestionBelongsToExactlyOneCategory()
        {
            // Flattening and sorting the category lists must give exactly 1 to 30, so no question
            // is missing or placed in two categories. The short form covers 1 to 10, and question
            // 10 is alone under Intimacy.
            Assert.Equal(Enumerable.Range(1, 30), new FOSQQuestionnaireData().Categories.Values.SelectMany(q => q).OrderBy(q => q));
            Assert.Equal(Enumerable.Range(1, 10), new ShortFOSQQuestionnaireData().Categories.Values.SelectMany(q => q).OrderBy(q => q));
            Assert.Equal(new[] { 10 }, new ShortFOSQQuestionnaireData().Categories["Intimacy"]);
        }

        [Fact]
        public void QuestionsAreEqualWhenTheirContentMatches()
        {
            var question = new Question { QuestionNumber = 2, Answer = 1, TextAnswer = "no" };
            Assert.True(question.Equals(new Question { QuestionNumber = 2, Answer = 1, TextAnswer = "no" }));
            // The text answers differ only in case, so the comparison is case-sensitive.
            Assert.False(question.Equals(new Question { QuestionNumber = 2, Answer = 1, TextAnswer = "No" }));
            Assert.False(question.Equals(null));

            var custom = new CustomQuestion { ID = 1, QuestionnaireID = 4, Number = 1, Text = "Sleep well?", Type = CustomQuestionType.Boolean, Response = "yes" };
            // The IDs differ yet the custom questions are equal, so ID is left out of equality.
            // Required, changed in the next line, is part of it.
            Assert.True(custom.Equals(new CustomQuestion { ID = 2, QuestionnaireID = 4, Number = 1, Text = "Sleep well?", Type = CustomQuestionType.Boolean, Response = "yes" }));
            Assert.False(custom.Equals(new CustomQuestion { ID = 1, QuestionnaireID = 4, Number = 1, Text = "Sleep well?", Type = CustomQuestionType.Boolean, Required = true, Response = "yes" }));
        }
    }
}
