using System.Collections.Generic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.PatientMessages
{
    /// <summary>
    /// The list on PatientMessagesData holds this base type, so the canned and custom kinds must be
    /// told apart by their runtime type.
    /// </summary>
    public abstract class PatientBaseMessage
    {
        /// <summary>
        /// Gets or sets the effective date.
        /// </summary>
        /// <value>
        /// The effective date.
        /// </value>
        public System.DateTime EffectiveDate { get; set; }

        /// <summary>
        /// Gets or sets the expected end date.
        /// </summary>
        /// <value>
        /// The expected end date.
        /// </value>
        public System.DateTime ExpectedEndDate { get; set; }

        /// <summary>
        /// Gets or sets the recurrence count, or how many extra copies should be sent
        /// at the recurrence interval indicated. This value, added to 1, is the number
        /// of instances of this message in each recurrence interval.
        /// </summary>
        /// <value>
        /// The recurrence count.
        /// </value>
        public int RecurrenceCount { get; set; }

        /// <summary>
        /// Gets or sets the recurrence interval translation key.
        /// </summary>
        /// <value>
        /// The recurrence interval translation key.
        /// </value>
        public string RecurrenceIntervalTranslationKey { get; set; }
    }

    /// <summary>
    /// MessageID is nullable, so a canned message may have no identifier. Code reading it must
    /// handle null.
    /// </summary>
    public class PatientCannedMessage : PatientBaseMessage
    {
        /// <summary>
        /// Gets or sets the message identifier.
        /// </summary>
        /// <value>
        /// The message identifier.
        /// </value>
        public int? MessageID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [preemptive message].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [preemptive message]; otherwise, <c>false</c>.
        /// </value>
        public bool PreemptiveMessage { get; set; }
    }

    /// <summary>
    /// The text is carried as entered.
    /// </summary>
    public class PatientCustomMessage : PatientBaseMessage
    {
        /// <summary>
        /// Gets or sets the message text.
        /// </summary>
        /// <value>
        /// The message text.
        /// </value>
        public string MessageText { get; set; }
    }

    /// <summary>
    /// Patient message has been accessed
    /// </summary>
    public class PatientMessagesData : InteractionData
    {
        /// <summary>
        /// The recurrence interval and the delivery status are carried as translation keys, not
        /// display text, and are resolved at render time. Messages may be null when it is not set.
        /// </summary>
        public override ReportingDataContainerType ReportingDataContainerType => ReportingDataContainerType.PatientMessages;
        /// <summary>
        /// Gets or sets the messages.
        /// </summary>
        /// <value>
        /// The messages.
        /// </value>
        public IList<PatientBaseMessage> Messages { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [clear factory messages].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [clear factory messages]; otherwise, <c>false</c>.
        /// </value>
        public bool ClearFactoryMessages { get; set; }

        /// <summary>
        /// Gets or sets the delivery status translation key.
        /// </summary>
        /// <value>
        /// The delivery status translation key.
        /// </value>
        public string DeliveryStatusTranslationKey { get; set; }
    }
}
