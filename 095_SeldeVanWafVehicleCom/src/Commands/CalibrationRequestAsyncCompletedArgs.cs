/*
 * Carries the calibration results of a finished asynchronous calibration request, together with
 * the error, cancellation flag and user state kept by the standard AsyncCompletedEventArgs base.
 */
using System;
using System.ComponentModel;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.Commands
{
    public class CalibrationRequestAsyncCompletedArgs : AsyncCompletedEventArgs
    {
        private ICalibrationResults _calibrationResults;

        public CalibrationRequestAsyncCompletedArgs(ICalibrationResults calibrationResult, Exception e, bool cancelled, Object userState) :
            base(e, cancelled, userState) 
        {
            _calibrationResults = calibrationResult;
        }

        public ICalibrationResults CalibrationResults 
        {
            get 
            {
                // This throws if the operation failed or was cancelled, so callers see the error
                // instead of results that may be missing.
                RaiseExceptionIfNecessary();
                return _calibrationResults;
            }
        }
    }
}
