/*
 * Mask is an equipment item typed EquipmentType.Mask by both constructors. Its typed Equals uses
 * the base comparison of ID, Description and Type.
 */
using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Equipment
{
    public class Mask : EquipmentData, IEquatable<Mask>
    {
        public Mask() : base(EquipmentType.Mask)
        { }

        public Mask(int id, string description) : base(EquipmentType.Mask)
        {
            this.ID = id;
            this.Description = description;
        }

        #region IEquatable<Mask> Members

        public bool Equals(Mask other)
        {
            return base.Equals(other);
        }

        #endregion
    }
}
