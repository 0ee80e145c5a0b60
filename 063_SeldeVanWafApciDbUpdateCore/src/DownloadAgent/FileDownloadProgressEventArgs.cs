/*
 * Mutable event data that combines group-level progress with one named file's progress and the
 * counts of all files and of files still awaiting download.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DownloadAgent
{
    public class FileDownloadProgressEventArgs : EventArgs
    {
        public int AllFilesCount { get; set; }
        public int AwaitingFilesCount { get; set; }
        public string Filename { get; set; }
        public int FileProgress { get; set; }
        public string GroupDownloadID { get; set; }
        public int GroupProgress { get; set; }
    }
}
