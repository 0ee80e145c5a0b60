namespace SeldeVan.Waf.Common.States.ProductIdentificationStates
{
  public enum ReadingStatus
  {
    None,
    Started,
    Finished,
    Failed,

    // The names under which the software administration (Complete) and the logged product data (Completed)
    // read and report a finished reading: the same value as Finished.
    Complete = Finished,
    Completed = Finished
  }
}
