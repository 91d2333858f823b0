/*
 * A generic statistic that pairs a StatisticType with a typed value and exposes it untyped through
 * ISummaryStatistic. The name is the enum member's name. The description comes from the project
 * resources under "StatisticType_" plus that name.
 */
using System;
using System.Text;
using Zentevik.Obtedex.ActiveReports.DataContainers.Properties;

namespace Zentevik.Obtedex.ActiveReports.DataContainers
{
    public class SummaryStatistic<T> : ISummaryStatistic
    {

        private StatisticType statisticType;
        private T statisticValue;
        public SummaryStatistic(StatisticType type)
        {
            statisticType = type;
        }

        public SummaryStatistic(StatisticType type, T value)
            : this(type)
        {
            statisticValue = value;
        }

        public T Value
        {
            get
            {
                return statisticValue;
            }

            set
            {
                statisticValue = value;
            }
        }

        public StatisticType StatisticType
        {
            get
            {
                return statisticType;
            }
        }

        public string StatisticName
        {

            get
            {
                return statisticType.ToString();
            }
        }

        public string StatisticDescription
        {
            get
            {
                try
                {
                    // ResourceManager.GetString returns null for a missing key rather than
                    // throwing. The enum-name fallback below therefore covers only lookups that
                    // throw.
                    return Resources.ResourceManager.GetString("StatisticType_" + statisticType);
                }
                catch
                {
                    return statisticType.ToString();
                }
            }

        }

        public Object StatisticValue
        {
            get
            {
                return statisticValue;
            }
        }

        public Type DataType
        {
            get
            {
                // Needs a non-null value. A reference T left unset by the one-argument
                // constructor, or a nullable T with no value, makes this throw
                // NullReferenceException. For a float? holding 2.5, boxing yields System.Single,
                // not Nullable<float>.
                return statisticValue.GetType();
            }
        }
    }
}
