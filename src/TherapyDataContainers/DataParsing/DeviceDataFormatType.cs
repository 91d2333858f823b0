namespace Zentevik.Obtedex.TherapyDataContainers.DataParsing
{
    /// <summary>
    /// The kinds of device data, by the data source they come from.
    /// </summary>
    public enum SourceCategories
    {
        Unknown,
        Vent,
        Classic,
        ClassicPlus,
        Super
    }

    public static class DeviceDataFormatType
    {
        /// <summary>
        /// The kind of data a source gives; Unknown for a source with no kind, such as 0xff.
        /// </summary>
        public static SourceCategories SourceCategoryType(DeviceDataSource dataSource)
        {
            switch (dataSource)
            {
                case DeviceDataSource.Vent:
                    return SourceCategories.Vent;
                case DeviceDataSource.Classic:
                    return SourceCategories.Classic;
                case DeviceDataSource.ClassicPlus:
                    return SourceCategories.ClassicPlus;
                case DeviceDataSource.Super:
                    return SourceCategories.Super;
                default:
                    return SourceCategories.Unknown;
            }
        }
    }
}
