/*
 * Humidifier is an equipment item whose Type both constructors fix to EquipmentType.Humidifier.
 * Its Equals defers to EquipmentData, so two humidifiers match on ID and Description.
 */
using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Equipment
{
    public class Humidifier : EquipmentData, IEquatable<Humidifier>
    {
        public Humidifier() : base(EquipmentType.Humidifier)
        { }

        public Humidifier(int id, string description) : base(EquipmentType.Humidifier)
        {
            this.ID = id;
            this.Description = description;
        }

        #region IEquatable<Humidifier> Members

        public bool Equals(Humidifier other)
        {
            return base.Equals(other);
        }

        #endregion
    }
}
