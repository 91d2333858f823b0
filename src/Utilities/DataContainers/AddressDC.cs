using System;

namespace Encore.Utilities.DataContainers
{
    /// <summary>
    /// A postal address. The report containers only hold one per patient, office, physician and
    /// insurance plan.
    /// </summary>
    [Serializable]
    public class AddressDC
    {
    }
}
