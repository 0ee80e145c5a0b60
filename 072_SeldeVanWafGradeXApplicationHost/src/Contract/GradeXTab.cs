/*
 * The tabs of the GradeX tool that the host can switch to.
 */
namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Contract
{
    public enum GradeXTab
    {
        Diagnose,
        Calibrate,
        Test,
        Program,
        Replay
    }
}
