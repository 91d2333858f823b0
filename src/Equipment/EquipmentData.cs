/*
 * Base for equipment items: each item gets its EquipmentType once, at construction.
 * TypeDescription then turns that type into text through the converter registered for
 * EquipmentType, and subclasses pass their own type to the second constructor.
 */
using System;
using System.ComponentModel;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Equipment
{
    /// <summary>
    /// Equality compares only ID, Description and Type. Deleted, ExternalId, EquipmentGuid and
    /// SortOrder are ignored, and a null argument is never equal.
    /// </summary>
    public class EquipmentData : IEquatable<EquipmentData>
     {
         /// <summary>
         /// Without an explicit type, an item is classed as EquipmentType.Other.
         /// </summary>
         public EquipmentData() : this(EquipmentType.Other)
        {

        }
        public EquipmentData(EquipmentType type)
        {
            Type = type;
            Deleted = false;
        }

        public int ID { get; set; }
        public String Description { get; set; }
        public bool Deleted { get; set; }
        /// <summary>
        /// The private setter means only a constructor can set the type.
        /// </summary>
        public EquipmentType Type { get; private set; }

        /// <summary>
        /// This is looked up once per instance, and TypeDescription reuses it on every read.
        /// </summary>
        private readonly TypeConverter _typeConverter = TypeDescriptor.GetConverter(typeof(EquipmentType));
        public String TypeDescription
        {
            get
            {
                return _typeConverter.ConvertToString(Type);
            }
        }

        public String ExternalId { get; set; }
        public Guid EquipmentGuid { get; set; }
        public int SortOrder { get; set; }
        public bool Equals(EquipmentData other)
        {
            return (other != null) && (ID == other.ID) && (Description == other.Description) && (Type == other.Type);
        }
     }
 }
