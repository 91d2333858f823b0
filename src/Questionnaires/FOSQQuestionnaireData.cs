/*
 * Supplies the full FOSQ questionnaire's reporting container type and a fixed map from five
 * category names to question numbers, exposed through the Categories override.
 */
using System.Collections.Generic;
using Zentevik.Obtedex.TherapyDataContainers.Base;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Questionnaires
{
    public class FOSQQuestionnaireData : BaseFOSQInteractionData
    {
        public override ReportingDataContainerType ReportingDataContainerType
        {
            get
            {
                return ReportingDataContainerType.FOSQuestionnaire;
            }
        }

        /// <summary>
        /// Dictionary representing muliple scores for different categories.
        /// </summary>
        private readonly Dictionary<string, List<int>> _categories = new Dictionary<string, List<int>>{
			{"Activity", new List<int>{5, 14, 15, 16, 22, 23, 24, 25, 26}},
			{"Vigilance", new List<int>{6, 7, 17, 18, 19, 20, 21}},
			{"Intimacy", new List<int>{27, 28, 29, 30}},
			{"Productivity", new List<int>{1, 2, 3, 4, 8, 9, 10, 11}},
			{"SocialOutcome", new List<int>{12, 13}}
		};

        /// <summary>
        /// Question numbers 1 to 30 each appear in exactly one category; the getter returns the
        /// same mutable dictionary on every read.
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
