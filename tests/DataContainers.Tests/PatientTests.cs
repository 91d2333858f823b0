/*
 * Tests that patient age counts whole years and that full-name formatting fills the template's
 * placeholders.
 */
using System;
using Xunit;
using Zentevik.Obtedex.ActiveReports.DataContainers;

namespace DataContainers.Tests
{
    public class PatientTests
    {
        [Fact]
        public void AgeCountsWholeYearsFromTheBirthDate()
        {
            Assert.Equal(30, new Patient { BirthDate = DateTime.Today.AddYears(-30) }.Age);
            // A birth date one day short of thirty years gives 29, so a year counts only once the
            // birthday is reached. With no birth date set, Age is -1.
            Assert.Equal(29, new Patient { BirthDate = DateTime.Today.AddYears(-30).AddDays(1) }.Age);
            Assert.Equal(-1, new Patient().Age);
        }

        [Fact]
        public void FullNameFillsTheTemplateAndDropsSeparatorsWhenANameIsMissing()
        {
            var patient = new Patient();

            Assert.Equal("Dr Jane Smith", patient.GetFullName("%Title% %FirstName% %LastName%", "Jane", "Smith", "Dr"));
            // The empty first name removes its placeholder and the comma before it, leaving only
            // the last name.
            Assert.Equal("Smith", patient.GetFullName("%LastName%, %FirstName%", "", "Smith", null));
            Assert.Equal(string.Empty, patient.GetFullName(null, "Jane", "Smith", "Dr"));
        }
    }
}
