namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    /// <summary>
    /// Device PrescriptionSetting data.
    /// </summary>
    public class DeviceSetting
    {
        /// <summary>
        /// Gets or sets the Setting name.
        /// </summary>
        /// <value>
        /// The Setting name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Setting value.
        /// </summary>
        /// <value>
        /// The Setting value.
        /// </value>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the Setting value unit of measurement.
        /// </summary>
        /// <value>
        /// The Setting value unit of measurement.
        /// </value>
        public string UnitOfMeasurement { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the Setting is bold.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the Setting is bold.
        /// </value>
        public bool IsBold { get; set; }

        /// <summary>
        /// Gets the display value with unit of measurement.
        /// </summary>
        /// <value>
        /// The display value with unit of measurement.
        /// </value>
        public string DisplayValue => string.IsNullOrEmpty(UnitOfMeasurement) ? Value : (Value + " " + UnitOfMeasurement);
    }
}
