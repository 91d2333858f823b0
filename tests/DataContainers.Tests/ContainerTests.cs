/*
 * Checks that each interaction data container reports its own ReportingDataContainerType, and that
 * disposing a therapy CSV export row clears its fields but keeps the patient UUID.
 */
using Xunit;
using Zentevik.Obtedex.ActiveReports.DataContainers;
using Zentevik.Obtedex.ActiveReports.DataContainers.PatientMessages;
using Zentevik.Obtedex.ActiveReports.DataContainers.Questionnaires;

namespace DataContainers.Tests
{
    public class ContainerTests
    {
        [Fact]
        public void EachInteractionContainerReportsItsType()
        {
            // The array order matters: container i must report the enum value i + 1, so
            // DeviceRxInteraction maps to 1 and PatientMessagesClearedData to 17.
            InteractionData[] containers =
            {
                new DeviceRxInteraction(), new EquipmentInteraction(EquipmentType.Mask), new PatientActivationData(), new PatientDeactivationData(),
                new PatientContactInteraction(), new CustomQuestionnaireInteractionData(), new ESSQuestionnaireData(), new FOSQQuestionnaireData(),
                new ShortFOSQQuestionnaireData(), new FollowUpQuestionnaireData(), new HL7OrderData(), new PhonedInComplianceData(),
                new ComplianceVICData(), new ComplianceVIC90Data(), new PerformanceCheckData(), new PatientMessagesData(), new PatientMessagesClearedData(),
            };

            for (int i = 0; i < containers.Length; i++)
            {
                // Each expected value is the position plus one, cast straight to the enum.
                Assert.Equal((ReportingDataContainerType)(i + 1), containers[i].ReportingDataContainerType);
            }
        }

        [Fact]
        public void DisposingACSVRowClearsItButKeepsThePatientUUID()
        {
            var row = new TherapyCSVExport { FirstName = "Jane", AverageAHI = "2.1", Average90PercentLeak = "30", PatientUUID = "u-1" };

            // After Dispose, the name and both statistic strings read null, while PatientUUID
            // still holds u-1.
            row.Dispose();

            Assert.Null(row.FirstName);
            Assert.Null(row.AverageAHI);
            Assert.Null(row.Average90PercentLeak);
            Assert.Equal("u-1", row.PatientUUID);
        }
    }
}
