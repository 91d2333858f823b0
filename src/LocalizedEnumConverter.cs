using System;
using Infralution.Localization;
using Zentevik.Obtedex.ActiveReports.DataContainers.Properties;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Enum Converter based on Resources.Designer.cs
    /// </summary>
    public class LocalizedEnumConverter : ResourceEnumConverter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedEnumConverter"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        public LocalizedEnumConverter(Type type)
            : base(type, Resources.ResourceManager)
        {
        }
    }
}
