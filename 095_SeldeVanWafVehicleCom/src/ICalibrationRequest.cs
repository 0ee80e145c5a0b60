/*
 * Declares a calibration command, built on ICommand, that can run synchronously and return
 * ICalibrationResults, or run asynchronously and report through the progress and completion
 * events; the node, vehicle and connection it works on are supplied through the setters and the
 * Connection property.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.VehicleCom.Commands;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom
{
    public interface ICalibrationRequest : ICommand
    {
        event System.EventHandler<CalibrationRequestAsyncCompletedArgs> AsyncOpCompleted;
        event System.EventHandler<CalibrationRequestProgressChangedArgs> ProgressChanged;

        ICalibrationResults Execute();

        void ExecuteAsync(object userState);

        void SetNode(J1939Node node);

        void SetVehicle(IVehicle vehicle);

        IList<IDataSource> DataSources { get; }

        IConnection Connection { get; set; }
    }
}
