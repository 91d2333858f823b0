namespace Zentevik.Obtedex.TherapyDataContainers.PTD
{
    /// <summary>
    /// A patient's therapy device data (PTD). The report containers only hold and hand it on.
    /// </summary>
    public class PatientTherapyDeviceData
    {
    }
}
