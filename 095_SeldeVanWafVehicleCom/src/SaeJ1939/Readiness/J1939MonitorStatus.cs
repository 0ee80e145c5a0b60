/*
 * Plain data holder for the state of one monitored test, made of five enumerations and one public
 * field of each. It has no behaviour of its own.
 */
namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Readiness
{
    /// <summary>
    /// Structure of status test
    /// </summary>
    public class J1939MonitorStatus
    {
        /// <summary>
        /// System being tested
        /// </summary>
        public enum TestSystem
        {
            /// <summary>
            /// Values run from 0x00 to 0x10 without gaps, seventeen systems in all including
            /// NotAvailable.
            /// </summary>
            NotAvailable = 0x00,
            ComprehensiveComponent = 0x01,
            FuelSystem = 0x02,
            Misfire = 0x03,
            EgrSystem = 0x04,
            OxygenSensorHeater = 0x05,
            OxygenSensor = 0x06,
            AcSystemRefrigerant = 0x07,
            SecondaryAirSystem = 0x08,
            EvaporativeSystem = 0x09,
            HeatedCatalyst = 0x0A,
            Catalyst = 0x0B,
            NmhcConverting = 0x0C,
            NoxConvertingCatalystNoxAdsorber = 0x0D,
            DieselParticulateFilter = 0x0E,
            BoostPressureControl = 0x0F,
            ColdStartAidSystem = 0x10
        }

        /// <summary>
        /// Occurence of the monitored system
        /// </summary>
        public enum TestType
        {
            NotAvailable = 0x00,
            Continuously = 0x01,
            NonContinuously = 0x02
        }

        /// <summary>
        /// Time is needed for test to complete:
        /// </summary>
        public enum TestLifeTime
        {
            NotAvailable = 0x00,
            SinceLastReset = 0x01,
            DrivingCycle = 0x02,
        }

        /// <summary>
        /// Completion status of the monitored system
        /// </summary>
        public enum TestCompletion
        {
            NotAvailable = 0x00,
            NotReady = 0x01,
            Ready = 0x02,
            /// <summary>
            /// Error is 0x03, the only completion value besides NotAvailable, NotReady and Ready.
            /// </summary>
            Error = 0x03
        }

        /// <summary>
        /// Describes whether a test is supported and enabled, with separate values for supported,
        /// not supported, enabled and disabled.
        /// </summary>
        public enum TestStatus
        {
            NotAvailable = 0x00,
            Supported = 0x01,
            NotSupported = 0x02,
            Enabled = 0x03,
            Disabled = 0x04
        }

        /// <summary>
        /// Each enumeration gives 0x00 to NotAvailable, so every field of a new instance reads
        /// NotAvailable until it is assigned.
        /// </summary>
        public TestSystem System;
        public TestType Type;
        public TestLifeTime LifeTime;
        public TestCompletion Completion;
        public TestStatus Status;
    }
}
