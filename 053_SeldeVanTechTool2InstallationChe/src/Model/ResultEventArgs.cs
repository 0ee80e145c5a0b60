/*
 * Internal event data that bundles a Result with its own title and a progress percentage, each
 * readable but set only by the constructor.
 */
namespace SeldeVan.TechTool2.InstallationCheck.Model
{
    using System;

    internal class ResultEventArgs : EventArgs
    {
        public Result Result { get; private set; }

        public string Title { get; private set; }

        public int ProgressPercentage { get; private set; }

        /// <summary>
        /// Values are stored unchecked, so the percentage is not clamped to any range.
        /// </summary>
        public ResultEventArgs(Result result, string title, int progressPercentage)
        {
            this.Result = result;
            this.Title = title;
            this.ProgressPercentage = progressPercentage;
        }
    }
}
