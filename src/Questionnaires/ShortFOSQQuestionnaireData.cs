/*
 * Supplies the short FOSQ reporting container type and a fixed map from the full form's five
 * category names to question numbers, exposed through Categories.
 */
using System.Collections.Generic;
using Zentevik.Obtedex.TherapyDataContainers.Base;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Questionnaires
{
    public class ShortFOSQQuestionnaireData : BaseFOSQInteractionData
    {
        public override ReportingDataContainerType ReportingDataContainerType
        {
            get
            {
                return ReportingDataContainerType.ShortFOSQuestionnaire;
            }
        }

        /// <summary>
        /// Dictionary representing muliple scores for different categories.
        /// </summary>
        private readonly Dictionary<string, List<int>> _categories = new Dictionary<string, List<int>>
		{
			{"Activity", new List<int>{6, 8, 9}},
			{"Vigilance", new List<int>{3, 4, 7}},
			{"Intimacy", new List<int>{10}},
			{"Productivity", new List<int>{1, 2}},
			{"SocialOutcome", new List<int>{5}}
        };

        /// <summary>
        /// Each of questions 1 to 10 falls in exactly one category, for example question 7 under
        /// Vigilance; the same mutable dictionary is returned on every read.
        /// </summary>
        public override Dictionary<string, List<int>> Categories
        {
            get
            {
                return _categories;
            }
        }
    }
}
