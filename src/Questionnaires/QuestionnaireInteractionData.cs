using System;
using System.Collections.Generic;
using Encore.Utilities.DataContainers;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Questionnaires {
    /// <summary>
    /// Interaction data that can hold patient answers for questionnaires
    /// </summary>
    public abstract class QuestionnaireInteractionData : InteractionData     {
       #region CONSTRUCTORS
        /// <summary>
        /// Each constructor creates the list, so Questions is never null right after construction,
        /// whichever base constructor runs.
        /// </summary>
        protected QuestionnaireInteractionData()
            : base() {
            Questions = new List<Question>();
        }

        /// <summary>
        /// The start time is handed to the base interaction data, and the question list still
        /// starts empty.
        /// </summary>
        protected QuestionnaireInteractionData(DateTime startTime)
            : base(startTime) {
            Questions = new List<Question>();
        }
        #endregion CONSTRUCTORS

        #region PROPERTIES
        /// <summary>
        /// Questions and answers for FOSQ
        /// </summary>
        public List<Question> Questions {
            get;
            set;
        }
        #endregion PROPERTIES
    }
}
