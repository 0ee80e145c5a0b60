/*
 * Collects VCads logs in two steps. First, the application folder is copied into the shared log
 * folder when both folders exist. Then the vehicle and matrix files are each copied from the old
 * log folder into the root of the shared log folder, if present. The second step runs even when
 * the folder copy is skipped, and the two file copies do not depend on each other.
 */
using System;
using System.IO;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class VCads : LogCollector
    {
        /// <summary>
        /// Old application log path.
        /// </summary>
        private readonly string _vCadsLogPathOld;

        private readonly string _vCadsLogVehicle;

        private readonly string _vCadsLogMatrix;

        public VCads(ICollectorIO collectorIo, string applicationLogPath, string vCadsLogPathOld, string vCadsLogVehicle, string vCadsLogMatrix)
        {
            ApplicationLogPath = applicationLogPath;
            _vCadsLogPathOld = vCadsLogPathOld;
            _vCadsLogVehicle = vCadsLogVehicle;
            _vCadsLogMatrix = vCadsLogMatrix;
            CollectorIo = collectorIo;
        }

        /// <summary>
        /// Execute.
        /// </summary>

        public override void Execute()
        {
            ValidateAttributes();
            CreateDirectory();
            if (CollectorIo.CheckFolderExists(ApplicationLogPath) && CollectorIo.CheckFolderExists(LogPath))
            {
                // Passes true and an empty string to CopyDirectory, where other collectors pass an
                // extension or a file name.
                CollectorIo.CopyDirectory(ApplicationLogPath, LogPath, true, string.Empty);
            }

            VCadsLogVehicle();
            VCadsLogMatrix();
        }

        /// <summary>
        /// Validate attributes.
        /// </summary>

        protected override void ValidateAttributes()
        {
            // All four values must be non-empty, so a missing vehicle or matrix name also stops
            // the folder copy.
            if (string.IsNullOrEmpty(ApplicationLogPath) || string.IsNullOrEmpty(_vCadsLogPathOld) || string.IsNullOrEmpty(_vCadsLogVehicle) || string.IsNullOrEmpty(_vCadsLogMatrix))
            {
                throw new ArgumentNullException("Attributes cant be empty");
            }
        }

        /// <summary>
        /// Copies the vehicle log.
        /// </summary>

        private void VCadsLogVehicle()
        {
            // The file is looked up as the old log folder plus the vehicle file name and saved
            // under the same name in LogPath, overwriting any earlier copy.
            var path = Path.Combine(_vCadsLogPathOld, _vCadsLogVehicle);
            if (CollectorIo.CheckFileExists(path))
            {
                var destpath = Path.Combine(LogPath, _vCadsLogVehicle);
                CollectorIo.Copy(path, destpath, true);
            }
        }

        /// <summary>
        /// Copies the matrix log.
        /// </summary>

        private void VCadsLogMatrix()
        {
            // Same lookup and overwrite as the vehicle log, using the matrix file name.
            var path = Path.Combine(_vCadsLogPathOld, _vCadsLogMatrix);
            if (CollectorIo.CheckFileExists(path))
            {
                var destpath = Path.Combine(LogPath, _vCadsLogMatrix);
                CollectorIo.Copy(path, destpath, true);
            }
        }
    }
}
