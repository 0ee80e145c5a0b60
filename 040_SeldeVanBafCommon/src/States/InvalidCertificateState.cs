using System;

namespace SeldeVan.Baf.Common.States
{
    /// <summary>
    /// Represents a state announcing that a queried certificate seems to be invalid.
    /// </summary>
    [Serializable]
    public class InvalidCertificateState : IState
    {
        public DateTime CreateDate { get; set; }

        public InvalidCertificateState()
        {
            CreateDate = DateTime.Now;
        }
    }
}
