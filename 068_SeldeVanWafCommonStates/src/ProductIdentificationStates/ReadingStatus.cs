namespace SeldeVan.Waf.Common.States.ProductIdentificationStates
{
  public enum ReadingStatus
  {
    None,
    Started,
    Finished,
    Failed
  }
}
