namespace SeldeVan.Waf.BsActionControllers.Common.Entities
{
    /// <summary>
    /// The kind of user by chassis permission (EvaluationData.CurrentUserType).
    /// </summary>
    public enum UserType
    {
        Normal,
        Design,
        Development
    }
}
