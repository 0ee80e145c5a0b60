/*
 * Defines one operation step whose Execute returns a log entry and whose TTRemovalCheck returns a
 * boolean.
 */
namespace SeldeVan.TechTool2.TTRemoval.Entities.Procedures
{
    public interface IProcedure
    {
        #region Properties

        string Description { get; set; }

        ILogEntry LogEntry { get; }

        ILogEntry Execute();

        bool TTRemovalCheck();

        #endregion
    }
}
