using System.Windows.Controls;

namespace SeldeVan.Waf.UpdateInformation
{
  /// <summary>
  /// The main class, returnes the UserControl control of this application.
  /// </summary>
  public class Main
  {
    /// <summary>
    /// Starts this instance with the default business service.
    /// </summary>
    /// <returns>The main control of this application.</returns>
    public UserControl Start()
    {
      return this.Start("R003");
    }

    /// <summary>
    /// Starts this instance.
    /// </summary>
    /// <param name="businessServices">The comma-delimited list of business services.</param>
    /// <returns>The main control of this application.</returns>
    public UserControl Start(string businessServices)
    {
      return new UpdateInformation(businessServices);
    }
  }
}
