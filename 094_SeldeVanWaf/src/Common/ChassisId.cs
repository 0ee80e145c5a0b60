/*
 * A chassis id: a chassis series (letters and digits, at most 6) and a chassis number (at most 6 digits). ChassisSeries
 * gives the series as written (upper case), as its callers compare it with rule values and product history records;
 * ChassisNumber gives the number with leading zeros to 6 digits, ChassisNumberUnpadded the number as an integer. A
 * chassis id is written "<series> <number>" and read from that form, from "<series>-<number>", or from the series
 * directly followed by the number. Anything else raises InvalidChassisIdException.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.Common
{
    [Serializable]
    public class ChassisId : IEquatable<ChassisId>
    {
        private const int SeriesLength = 6;

        private const int NumberLength = 6;

        public ChassisId(string chassisId)
        {
            var text = (chassisId ?? string.Empty).Trim();
            var separator = text.IndexOfAny(new[] { ' ', '-' });
            string series;
            string number;
            if (separator >= 0)
            {
                series = text.Substring(0, separator);
                number = text.Substring(separator + 1);
            }
            else
            {
                var digits = text.Reverse().TakeWhile(char.IsDigit).Count();
                digits = Math.Min(digits, NumberLength);
                series = text.Substring(0, text.Length - digits);
                number = text.Substring(text.Length - digits);
            }

            Set(series, number);
        }

        public ChassisId(string chassisSeries, string chassisNumber)
        {
            Set(chassisSeries, chassisNumber);
        }

        public string ChassisSeriesUnpadded { get; private set; }

        public int ChassisNumberUnpadded { get; private set; }

        public string ChassisSeries
        {
            get { return ChassisSeriesUnpadded; }
        }

        public string ChassisNumber
        {
            get { return ChassisNumberUnpadded.ToString(CultureInfo.InvariantCulture).PadLeft(NumberLength, '0'); }
        }

        public override string ToString()
        {
            return ChassisSeriesUnpadded + " " + ChassisNumber;
        }

        public bool Equals(ChassisId other)
        {
            return other != null && ChassisSeriesUnpadded == other.ChassisSeriesUnpadded && ChassisNumberUnpadded == other.ChassisNumberUnpadded;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ChassisId);
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        private void Set(string chassisSeries, string chassisNumber)
        {
            var series = (chassisSeries ?? string.Empty).Trim().ToUpperInvariant();
            var number = (chassisNumber ?? string.Empty).Trim();
            if (series.Length == 0 || series.Length > SeriesLength || !series.All(char.IsLetterOrDigit))
            {
                throw new InvalidChassisIdException(string.Format("'{0}' is not a valid chassis series.", chassisSeries));
            }

            int parsed;
            if (number.Length == 0 || number.Length > NumberLength || !number.All(char.IsDigit)
                || !int.TryParse(number, NumberStyles.None, CultureInfo.InvariantCulture, out parsed))
            {
                throw new InvalidChassisIdException(string.Format("'{0}' is not a valid chassis number.", chassisNumber));
            }

            ChassisSeriesUnpadded = series;
            ChassisNumberUnpadded = parsed;
        }
    }

    [Serializable]
    public class InvalidChassisIdException : ArgumentException
    {
        public InvalidChassisIdException(string message)
            : base(message)
        {
        }

        protected InvalidChassisIdException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
