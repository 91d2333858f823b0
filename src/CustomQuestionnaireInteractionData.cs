using System;
using System.Collections.Generic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Container for a custom question.
    /// </summary>
    [Serializable]
    public class CustomQuestion : IEquatable<CustomQuestion>
    {
        /// <summary>
        /// Backing fields are private, but the class is marked Serializable, so binary
        /// serialization keeps these field names as part of the stored form.
        /// </summary>
        int _id;
        int _questionnaireId;
        int _number;
        string _text;
        CustomQuestionType _type;
        bool _required;
        string _response;

        /// <summary>
        /// Gets or sets the question ID.
        /// </summary>        
        public int ID 
        { 
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the questionnaire ID.
        /// </summary>
        public int QuestionnaireID 
        { 
            get { return _questionnaireId; }
            set { _questionnaireId = value; }
        }

        /// <summary>
        /// Gets or sets the question number within the questionnaire.
        /// </summary>        
        public int Number 
        { 
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// Gets or sets the text of the question.
        /// </summary>        
        public string Text 
        { 
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// Gets or sets the question type.
        /// </summary>
        public CustomQuestionType Type 
        { 
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the question is required (must be answered before questionnaire form submission succeeds).
        /// </summary>        
        public bool Required 
        { 
            get { return _required; }
            set { _required = value; }
        }

        /// <summary>
        /// Gets or sets the response string.
        /// </summary>        
        public string Response 
        { 
            get { return _response; }
            set { _response = value; }
        }

        /// <summary>
        /// Determines if one CustomQuestion is equal to another.
        /// </summary>
        /// <param name="other">Q2 to compare to.</param>
        /// <returns>True if all members are the same, otherwise false.</returns>
        public bool Equals(CustomQuestion other)
        {
            // ID is not compared, so two questions with different IDs but the same questionnaire,
            // number, text, type, required flag and response are equal. Strings are compared by
            // value with ordinal, case-sensitive equality. A null other is never equal.
            if ((other != null)
               && (this._questionnaireId == other.QuestionnaireID)
               && (this._number == other.Number)
               && (this._text == other.Text)
               && (this._type == other.Type)
               && (this._required == other.Required)
               && (this._response == other.Response))
            { return true; }
            else { return false; }
        }
    }

    /// <summary>
    /// Container for custom questionnaire interaction data.
    /// </summary>
    public class CustomQuestionnaireInteractionData : InteractionData
    {
        /// <summary>
        /// Initializes a new instance of CustomQuestionnaireInteractionData class.
        /// </summary>
        public CustomQuestionnaireInteractionData()
        {
            // The list starts empty, so questions can be added without a null check.
            QuestionList = new List<CustomQuestion>();
        }

        /// <summary>
        /// Gets the reporting data container type.
        /// </summary>        
        public override ReportingDataContainerType ReportingDataContainerType
        {
            get { return ReportingDataContainerType.CustomQuestionnaire; }
        }

        /// <summary>
        /// Gets or sets the custom questionnaire version.
        /// </summary>
        public int QuestionnaireVersion { get; set; }

        /// <summary>
        /// Gets or sets the custom questionnaire title.
        /// </summary>
        public string QuestionnaireTitle { get; set; }

        /// <summary>
        /// Gets or sets a list of questions within the questionnaire.
        /// </summary>        
        public List<CustomQuestion> QuestionList { get; set; }
    }
}
