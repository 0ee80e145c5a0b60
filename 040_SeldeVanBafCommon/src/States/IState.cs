using System;

namespace SeldeVan.Baf.Common.States
{
    /// <summary>
    /// Définit les propriétés communes des états partagés entre les services.
    /// </summary>
    public interface IState
    {
        /// <summary>
        /// Retourne la date de création de la demande.
        /// </summary>
        DateTime CreateDate { get; }
    }
}
