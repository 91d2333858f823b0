/*
 * Unit tests for the equipment and contact containers: equality of masks, humidifiers, accessories
 * and devices; expiry, sort order and equality of device assignments; the display text of a
 * setting; and contact-method lookup. Most tests build their objects inline. The assignment test
 * uses one helper, so its assignments differ only in their deactivate date.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Zentevik.Obtedex.ActiveReports.DataContainers;
using Zentevik.Obtedex.ActiveReports.DataContainers.Equipment;

namespace DataContainers.Tests
{
    public class EquipmentTests
    {
        [Fact]
        public void EquipmentIsEqualWhenIdDescriptionAndTypeMatch()
        {
            Assert.True(new Mask(1, "Nasal").Equals(new Mask(1, "Nasal")));
            Assert.False(new Mask(1, "Nasal").Equals(new Mask(2, "Nasal")));
            Assert.False(new Humidifier(1, "Heated").Equals(new Humidifier(1, "Plain")));
            // The Mask is passed as EquipmentData, so a matching ID and description alone must not
            // make an Accessory equal a Mask. The equipment type is part of equality.
            Assert.False(new Accessory(3, "Filter").Equals((EquipmentData)new Mask(3, "Filter")));
            var device = new DeviceData { ID = 5, Type = "Auto", Description = "CPAP", Model = "500" };
            Assert.True(device.Equals(new DeviceData { ID = 5, Type = "Auto", Description = "CPAP", Model = "500" }));
            // Only Model differs from the equal device above, so Model is also part of device
            // equality.
            Assert.False(device.Equals(new DeviceData { ID = 5, Type = "Auto", Description = "CPAP", Model = "600" }));
        }

        [Fact]
        public void DeviceAssignmentsExpireOnTheirDeactivateDateSortByItAndCompareTheirFields()
        {
            var past = Assignment(DateTime.Today.AddDays(-1));
            var today = Assignment(DateTime.Today);
            var future = Assignment(DateTime.Today.AddDays(10));
            var assignments = new List<DeviceAssignmentData> { future, past, today };

            // The list starts out of order, so after Sort the next assertions show the
            // assignments' own ordering, which is by deactivate date, earliest first.
            assignments.Sort();

            // Yesterday and today both count as expired and only the future date does not. An
            // assignment therefore expires on its deactivate date itself, not the day after.
            Assert.Equal(new[] { true, true, false }, new[] { past.Expired, today.Expired, future.Expired });
            Assert.Equal(new[] { past, today, future }, assignments);
            Assert.True(past.Equals(Assignment(DateTime.Today.AddDays(-1))));
            Assert.False(past.Equals(today));
            Assert.False(past.Equals(null));
        }

        private static DeviceAssignmentData Assignment(DateTime deactivate)
        {
            return new DeviceAssignmentData { CompanyID = 1, PatientID = 2, EncoreID = "P2", DeviceSerialNumber = "SN1", DeactivateDate = deactivate };
        }

        [Fact]
        public void DisplayValueAddsTheUnitWhenThereIsOne()
        {
            Assert.Equal("10 cmH2O", new DeviceSetting { Value = "10", UnitOfMeasurement = "cmH2O" }.DisplayValue);
            Assert.Equal("On", new DeviceSetting { Value = "On" }.DisplayValue);
        }

        [Fact]
        public void ContactMethodsGiveEmptyTextWhenUnsetAndKeepTheLastValueSet()
        {
            var methods = new ContactMethodsData();
            // A type that was never set reads back as the empty string, not null.
            Assert.Equal(string.Empty, methods.GetValue(ContactMethodType.Email));

            methods.SetValue(ContactMethodType.Phone, "555-0100");
            // A second value for the same type replaces the first instead of adding to it.
            methods.SetValue(ContactMethodType.Phone, "555-0199");

            Assert.Equal("555-0199", methods.GetValue(ContactMethodType.Phone));
        }
    }
}
