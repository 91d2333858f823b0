/*
 * Carries follow-up questionnaire data under its own reporting container type, with a Score that
 * callers set directly instead of one summed from answers.
 */
using Zentevik.Obtedex.TherapyDataContainers.Base;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Questionnaires
{
    /// <summary>
    /// Follow up questionnaire data.
    /// </summary>
    public class FollowUpQuestionnaireData : QuestionnaireInteractionData
    {
        public int Score { get; set; }

        public override ReportingDataContainerType ReportingDataContainerType
        {
            get
            {
                return ReportingDataContainerType.FollowUpQuestionnaire;
            }
        }
    }
}
