using System;
using System.IO;

namespace SeldeVan.Installer.HelperClasses
{
    #region Using
    /// <summary>
    /// This class is responsible for handelling the jobard and PSL files
    /// </summary>
    #endregion
    public static class JobcardHandler
    {
        static readonly string OriginalPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Tech Tool\VCADSPro\Jobcard\jobcard.mdb";
        static readonly string BackupDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\TechToolInstaller\Backup";
        static readonly string BackupPath = BackupDirectory + @"\jobcard.mdb";
        static readonly string PSLDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Tech Tool\Waf";
        static readonly string PSLPath = PSLDirectory + @"\ProductSessionLog.sdf" ;
        static readonly string PSLRenamePath = PSLDirectory + @"\ProductSessionLog_MIG.sdf";

        #region Using
        /// <summary>
        /// copies the content of Jobcard file to Backup folder.
        /// </summary>
        /// <returns>True: if the copy is successfull.</returns>
        #endregion
        public static bool Backup()
        {
            try
            {
                if (File.Exists(OriginalPath))
                {
                    Directory.CreateDirectory(BackupDirectory);
                    File.Copy(OriginalPath, BackupPath, true);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #region Using
        /// <summary>
        /// Restores the jobcard file from backup folder to the original path
        /// </summary>
        /// <returns>True: if the restore is successfull.</returns>
        #endregion
        public static bool Restore()
        {
            try
            {
                if (File.Exists(BackupPath))
                {
                    File.Copy(BackupPath, OriginalPath, true);
                    File.Delete(BackupPath);
                    Directory.Delete(BackupDirectory);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #region Using
        /// <summary>
        /// This method changes the name of the PSL file.
        /// </summary>
        #endregion
        public static bool RenamePSL()
        {
            try
            {
                if (File.Exists(PSLPath))
                {
                    File.Move(PSLPath, PSLRenamePath);
                }
                else
                {
                    return false;
                }
            }
            catch(Exception)
            {
                return false;
            }
            return true;
        }
    }
}
