/*
 * Abstract base for FOSQ questionnaire interactions that adds a category map, per-category scores
 * and a total Score on top of the question list inherited from QuestionnaireInteractionData.
 */
using System.Collections.Generic;
using Encore.Utilities.DataContainers;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Questionnaires {
    public abstract class BaseFOSQInteractionData : QuestionnaireInteractionData {
        #region CONSTRUCTORS
        /// <summary>
        /// Chains to the parameterless base constructor, so the inherited Questions list starts
        /// empty.
        /// </summary>
        protected BaseFOSQInteractionData()
            : base() {
        }
        #endregion CONSTRUCTORS

        #region PROPERTIES
        /// <summary>
        /// Categories and questions to use
        /// </summary>
        public virtual Dictionary<string, List<int>> Categories {
            get;
            private set;
        }        

        /// <summary>
        /// Each score is a plain double that reads 0.0 until set.
        /// </summary>
        public double ActivityLevel { get; set; }
        public double Vigilance { get; set; }
        public double Intimacy { get; set; }
        public double GeneralProductivity { get; set; }
        public double SocialOutcome { get; set; }
        public double Score { get; set; }
        #endregion PROPERTIES
    }
}
