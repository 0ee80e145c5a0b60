/*
 * Wraps a failure in a J1939 database operation, keeping the cause as inner exception.
 */
using System;
using SeldeVan.Waf.VehicleCom.Common.Error;

namespace SeldeVan.Waf.VehicleCom.DataSource
{
  public class J1939DbException : ApplicationException
  {
    public J1939DbException(Exception ex)
      : base("Failed to perform J1939 database operation  --->  ", ex)
    {
    }
  }
}
