/*
 * Non-generic view of a summary statistic, so statistics with different value types can share one
 * collection.
 */
using System;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    public interface ISummaryStatistic
    {
        StatisticType StatisticType { get; }
        string StatisticName { get; }
        string StatisticDescription { get; }
        Object StatisticValue { get; }
        Type DataType { get; }
    }
}
