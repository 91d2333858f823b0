/*
 * Tests that display text for equipment types, enum values, statistic names and report template
 * names is read from resources, and that the plain name is used when no resource exists. Enum text
 * is read through the type's TypeDescriptor converter.
 */
using System.ComponentModel;
using Xunit;
using Zentevik.Obtedex.ActiveReports.DataContainers;
using Zentevik.Obtedex.ActiveReports.DataContainers.Equipment;

namespace DataContainers.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void DisplayTextComesFromTheResources()
        {
            Assert.Equal("Mask", new Mask().TypeDescription);
            Assert.Equal("cmH2O", TypeDescriptor.GetConverter(typeof(UnitOfPressure)).ConvertToString(UnitOfPressure.CentimetersOfWater));
            Assert.Equal("Average AHI", new SummaryStatistic<float>(StatisticType.AverageAHI).StatisticDescription);
            // A template name that matches a resource key reads back as its display text. A name
            // without a resource, as in the next test, comes back unchanged.
            Assert.Equal("Compliance Summary", new ReportTemplate { TemplateName = "ReportElement_ComplianceSummary" }.TemplateName);
        }

        [Fact]
        public void TextWithoutAResourceFallsBackToTheName()
        {
            Assert.Equal("Device", new DeviceData().TypeDescription);
            Assert.Equal("Text", TypeDescriptor.GetConverter(typeof(CustomQuestionType)).ConvertToString(CustomQuestionType.Text));
            Assert.Equal("My template", new ReportTemplate { TemplateName = "My template" }.TemplateName);
        }
    }
}
