/*
 * Installer contract. Initialize takes product data and a cancellation token and Update runs the
 * install; both return an UpdateResult and progress and completion events are raised.
 */
using System;
using System.Threading;
using SeldeVan.Waf.ApciDbUpdate.ApciPlus;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Install
{
    internal interface IDataInstaller
    {
        event EventHandler<InstallProgressEventArgs> UpdateProgress;
        event EventHandler<InstallCompletedEventArgs> UpdateCompleted;

        UpdateResult Initialize(IProductData productData, CancellationToken cancellationToken);

        UpdateResult Update();
    }
}
