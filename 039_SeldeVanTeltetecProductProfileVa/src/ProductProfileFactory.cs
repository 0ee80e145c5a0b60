/*
 * Builds a ProductProfileHandler from the concrete feed reader, the file handler with its checksum
 * handler, and the metadata handler, using the supplied log4net logger. Each call creates a fresh
 * set of objects, and no state is shared between them.
 */
using log4net;

namespace SeldeVan.Teltetec.ProductProfileValidater
{
	using SeldeVan.Teltetec.ProductProfileValidater.FileHandler;
    using SeldeVan.Teltetec.ProductProfileValidater.Proxy;

    public sealed class ProductProfileFactory
    {
        public static ProductProfileHandler InitProductProfileHandler(ILog Log)
        {
            var productProfileFeed = new ProductProfileFeed();
            IProductProfileFileHandler productProfileFileHandler = new ProductProfileFileHandler(new CheckSumHandler());
            IProductProfileMetaDataHandler productProfileMetaDataHandler = new ProductProfileMetaDataHandler();
            return new ProductProfileHandler(productProfileFeed, productProfileFileHandler, productProfileMetaDataHandler, Log);
        }
    }
}
