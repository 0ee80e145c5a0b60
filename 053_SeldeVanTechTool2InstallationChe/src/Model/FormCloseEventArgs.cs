/*
 * Event data that carries an array of date strings, stored exactly as passed and without a null
 * check.
 */
using System;

namespace SeldeVan.TechTool2.InstallationCheck.Model
{
    public class FormCloseEventArgs : EventArgs
    {
        public string[] Dates { get; set; }

        public FormCloseEventArgs(string[] dates)
        {
            Dates = dates;
        }
    }
}
