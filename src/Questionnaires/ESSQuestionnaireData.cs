/*
 * Holds ESS questionnaire results under the ESS container type, with a total score summed over the
 * Answer of each inherited question.
 */
using Zentevik.Obtedex.TherapyDataContainers.Base;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Questionnaires
{
    /// <summary>
    /// Used for serializing the ESS questionnaire data
    /// </summary>
    public class ESSQuestionnaireData : QuestionnaireInteractionData
    {
        /// <summary>
        /// Score total.
        /// </summary>
        private int _score;
        public int Score
        {
            get
            {
                // Zero marks an uncomputed score: the first read sums the answers and caches the
                // total, but a total of zero is summed again on each read.
                if (_score == 0)
                {
                    foreach (var question in Questions)
                        _score += question.Answer;
                }
                return _score;
            }
        }
        public override ReportingDataContainerType ReportingDataContainerType
        {
            get
            {
                return ReportingDataContainerType.ESSQuestionnaire;
            }
        }
    }
}
