using System.Collections.Generic;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// ContactMethods (i.e. PhoneNumber1, PhoneNumber2, CellPhone) from the Patient.
    /// </summary>
    public class ContactMethodsData
    {
        /// <summary>
        /// A dictionary so we can get an easy access to the current.
        /// </summary>
        private IDictionary<ContactMethodType, string> _currentMethods;

        /// <summary>
        /// Initializes a new instance of the ContactMethodsData class.
        /// </summary>
        public ContactMethodsData()
        {
            _currentMethods = new Dictionary<ContactMethodType, string>();
        }

        /// <summary>
        /// Gets the value of the ContactMethod passed in.
        /// </summary>
        /// <param name="contactMethod">A ContactMethodType.</param>
        /// <returns>A string containing the value of the ContactMethodType.</returns>
        public string GetValue(ContactMethodType contactMethod)
        {
            // A missing method yields an empty string, never null, unless null was stored with
            // SetValue.
            string value = string.Empty;

            // Checking for the key first avoids the KeyNotFoundException the indexer would throw
            // for an absent key.
            if (_currentMethods.ContainsKey(contactMethod))
            {
                value = _currentMethods[contactMethod];
            }

            return value;
        }

        /// <summary>
        /// Sets the value of a ContactMethodType.
        /// </summary>
        /// <param name="contactMethod">A ContactMethodType.</param>
        /// <param name="contactValue">A string containing the value of the ContactMethodType.</param>
        public void SetValue(ContactMethodType contactMethod, string contactValue)
        {
            // Setting a type that is already present overwrites it instead of throwing, so the
            // last value set wins.
            if (!_currentMethods.ContainsKey(contactMethod))
            {
                _currentMethods.Add(contactMethod, contactValue);
            }
            else
            {
                _currentMethods[contactMethod] = contactValue;
            }
        }
    }
}
