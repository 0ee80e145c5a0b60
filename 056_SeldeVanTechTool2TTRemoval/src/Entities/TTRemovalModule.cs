namespace SeldeVan.TechTool2.TTRemoval.Entities
{
    /// <summary>
    /// The module of the removal XML whose procedures an operation of <see cref="Managers.ITTRemovalManager"/> executes.
    /// </summary>
    public enum TTRemovalModule
    {
        UninstallTechToolCore,
        UninstallTechToolBranding,
        UninstallTechToolHelp,
        UninstallVcadsPro,
        UninstallGradeX,
        UninstallDC,
        UninstallTechToolProfiles,
        UninstallTechToolUpdateInfo,
        UninstallTechToolVersion,
        UninstallToolboxes,
        UninstallClientUpdate,
        UninstallFido,
        UninstallTTKline,
        UninstallUwaDrivers,
        RemoveVcadsSqlServer,
        RemoveApplicationDataFolder,
        RemoveTechToolProgramFilesFolder,
        RemoveRemainingFolders
    }
}
