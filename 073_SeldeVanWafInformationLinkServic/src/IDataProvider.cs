namespace SeldeVan.Waf.InformationLinkService
{
    /// <summary>
    /// Gives where the data of each schema is kept.
    /// </summary>
    public interface IDataProvider
    {
        string GetPathToData(Schemas.Schemas schema);
    }
}
