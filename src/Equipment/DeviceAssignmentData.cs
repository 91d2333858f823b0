using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers.Equipment
{
    /// <summary>
    /// Container for device assignment data
    /// </summary>
    public class DeviceAssignmentData : IComparable<DeviceAssignmentData>, IEquatable<DeviceAssignmentData>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceAssignmentData" /> class.
        /// </summary>
        public DeviceAssignmentData()
        {
        }

        #region Properties

        /// <summary>  
        /// Gets or sets the ID associated with the DeviceCompany  
        /// </summary>  
        public int CompanyID { get; set; }

        /// <summary>  
        /// Gets or sets the database ID associated with the device patient assignment (if it exists)  
        /// </summary>  
        public int PatientID { get; set; }

        /// <summary>  
        /// Gets ot sets the Encore ID associated with the device patient assignment  
        /// </summary>  
        public string EncoreID { get; set; }

        /// <summary>  
        /// Gets or sets a value indicating whether the device should be deactivated  after the CMS period has been satisfied.
        /// </summary>  
        /// -  <c>True</c>      flag will still be sent to the data server to activate the CMS period after returns complete  but the device will not be put back into the active pool for assignment 
        public bool DeactivateAfterCMSCompliance { get; set; }

        /// <summary>  
        /// Gets or sets the the date on which the device should be deactivated.This date will determine the activation and return periods.  
        /// </summary>  
        public DateTime DeactivateDate { get; set; }

        /// <summary>  
        /// Gets or sets the last time on which the DeviceAssignment was updated.
        /// </summary>  
        public DateTime? LastUpdateTime { get; set; }

        /// <summary>  
        /// Gets or sets the serial number of the device 
        /// </summary>  
        public string DeviceSerialNumber { get; set; }

        /// <summary>
        /// This flag takes no part in Equals or CompareTo.
        /// </summary>
        public bool InBulkJobQueue { get; set; }

        /// <summary>  
        /// Gets a value indicating whether the device patient assignment is expired.  
        /// </summary>  
        /// -  <c>True</c>      indicates the deactivation date is earlier than the user's local date
        public bool Expired => DeactivateDate <= DateTime.Now.Date;

        #endregion


        #region IComparable<DeviceAssignmentData> Members

        /// <summary>
        /// Instances are ordered by DeactivateDate only. A null other sorts before this instance
        /// because the result is 1.
        /// </summary>
        public int CompareTo(DeviceAssignmentData other)
        {
            return other != null ? this.DeactivateDate.CompareTo(other.DeactivateDate) : 1;
        }

        #endregion


        #region IEquatable<DeviceAssignmentData> Members

        public bool Equals(DeviceAssignmentData other)
        {
            // A null other is never equal; any other instance is compared field by field.
            bool c = other != null;

            if (c)
            {
                if (!this.CompanyID.Equals(other.CompanyID))
                {
                    c = false;
                }
                else if (this.DeactivateAfterCMSCompliance != other.DeactivateAfterCMSCompliance)
                {
                    c = false;
                }
                else if (!this.DeactivateDate.Equals(other.DeactivateDate))
                {
                    c = false;
                }
                else if (!this.DeviceSerialNumber.Equals(other.DeviceSerialNumber))
                {
                    c = false;
                }
                else if (!this.EncoreID.Equals(other.EncoreID))
                {
                    c = false;
                }
                else if (this.PatientID != other.PatientID)
                {
                    c = false;
                }
            }

            return c;
        }

        #endregion
    }
}
