namespace SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Reader
{
    /// <summary>
    /// Implementation of <see cref="AdapterConfigurationsAdapterConfiguration"/> used in this assembly
    /// (Adding a specialized property CurrentDriverVersion)
    /// </summary>
    public class AdapterConfiguration : AdapterConfigurationsAdapterConfiguration
    {
        // This class has specialized the constructor with no parameters
        // Which works accceptable until we get another constructor with parameters. At that time we 
        // need to add a new constructor passing the parameters to the base class.
        // It is then VERY important to add a new default constructor with no parameters since it
        // is used by a serializer.
        public string CurrentDriverVerison { get; set; }
    }
}
