namespace SeldeVan.Baf.Utility.Tracing
{
    public enum InternalDependency
    {
        LvdReadout, /*E.g. DTC's and error codes*/
        ModuleAdjustments,
        Eswm,
        Initalizers,
        Mapping
    }
}
