using System.Collections.Generic;
using System.ComponentModel;

using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.Commands
{
    /// <summary>
    /// The <see cref="SeldeVan.Waf.VehicleCom.ICalibrationRequest.CalibrationRequestProgressChanged" /> event occured or was handled.
    /// </summary>
    public class CalibrationRequestProgressChangedArgs : ProgressChangedEventArgs
    {
        #region Private Fields

        private IList<ICalibration> _calibration;

        #endregion Private Fields

        #region Public Constructors

        public CalibrationRequestProgressChangedArgs(IList<ICalibration> calibration, int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {
            _calibration = calibration;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The calibration results of the Calibration request that progress has changed.
        /// </summary>
        public IList<ICalibration> Calibration
        {
            get { return _calibration; }
        }

        #endregion Public Properties
    }
}
