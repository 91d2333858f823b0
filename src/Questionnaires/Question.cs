/*
 * Represents one numbered question with its numeric and text answers, compared by value across all
 * three.
 */
using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Questionnaires
{
    public class Question : IEquatable<Question>
    {
        public int QuestionNumber { get; set; }
        /// <summary>
        /// Starts at -1 until an answer is assigned.
        /// </summary>
        private int _answer = -1;
        public int Answer
        {
            get { return _answer; }
            set { _answer = value; }
        }
        public string TextAnswer { get; set; }

        /// <summary>
        /// A null other gives false, and two null texts count as equal.
        /// </summary>
        public bool Equals(Question other)
        {
            return other != null
                && this._answer == other._answer
                && this.QuestionNumber == other.QuestionNumber
                && this.TextAnswer == other.TextAnswer;
        }
    }
}
