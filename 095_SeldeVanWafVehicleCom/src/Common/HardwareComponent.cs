/*
 * Read-only description of one hardware component. It adds a serial number to module type, part
 * number, revision and caption, and every value is fixed in the constructor.
 */
#region

using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Common;
using SeldeVan.Waf.VehicleCom.Common.Enums;
#endregion

namespace SeldeVan.Waf.VehicleCom.Common
{
  public class HardwareComponent
  {
    #region private fields
		
    private ModuleType _moduleType;
    private string _partNumber;
    private string _revision;
    private string _serialNumber;
    private string _caption;
    #endregion
  
	  public string Caption
    {
      get { return _caption; }
    }

    public ModuleType ModuleType
    {
      get { return _moduleType; }
    }

    public string Revision
    {
      get { return _revision; }
    }
        
    public string PartNumber
    {
      get { return _partNumber; }
    }
        
    public string SerialNumber
    {
      get { return _serialNumber; }
    }

    /// <summary>
    /// Mind the argument order: the serial number comes before the revision, so swapped positional
    /// string arguments would silently store each value in the other's field.
    /// </summary>
    public HardwareComponent(ModuleType moduleType, string partNumber, string serialNumber, string revision, string caption)
    {
	    Tracer.TraceVerboseEntered();
      _moduleType = moduleType;
      _partNumber = partNumber;
      _serialNumber = serialNumber;
      _revision = revision;
	    _caption = caption;
	    Tracer.TraceVerboseLeaving();
    }
  }
}
