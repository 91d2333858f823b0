/*
 * Accessory is an equipment item whose Type both constructors fix to EquipmentType.Accessory. Its
 * typed Equals hands off to the EquipmentData comparison, so null never matches.
 */
using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Equipment
{
    /// <summary>
    /// Class for a standard accessory found in Encore Desktop
    /// </summary>
    public class Accessory : EquipmentData, IEquatable<Accessory>
    {
        public Accessory() : base(EquipmentType.Accessory)
        {

        }

        /// <summary>
        /// ID and Description are set only after the base constructor has fixed the Type.
        /// </summary>
        public Accessory(int id, string description) : base(EquipmentType.Accessory)
        {
            this.ID = id;
            this.Description = description;
        }

        #region IEquatable<Accessory> Members

        public bool Equals(Accessory other)
        {
            return base.Equals(other);
        }

        #endregion
    }
}
