using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Abstract base class for all interaction data.
    /// </summary>
    [Serializable]
    public abstract class InteractionData : BaseReportingDataContainer
    {
        /// <summary>
        /// Initializes a new instance of InteractionData class.
        /// </summary>
        protected InteractionData()
        {
        }

        /// <summary>
        /// Initializes a new instance of InteractionData class.
        /// </summary>
        /// <param name="interactionTime">time of interaction data.</param>
        protected InteractionData(DateTime interactionTime)
        {
            // The parameterless constructor leaves InteractionTime at DateTime.MinValue.
            InteractionTime = interactionTime;
        }

        /// <summary>
        /// Gets or sets the first name of the user the clinician interacted with.
        /// </summary>
        public string CreatedByFirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name of the user the clinician interacted with.
        /// </summary>
        public string CreatedByLastName { get; set; }

        /// <summary>
        /// Gets or sets the title of the user the clinician interacted with.
        /// </summary>
        public string CreatedByTitle { get; set; }

        /// <summary>
        /// Gets or sets the time of the interaction.
        /// </summary>
        public DateTime InteractionTime { get; set; }
    }
}
