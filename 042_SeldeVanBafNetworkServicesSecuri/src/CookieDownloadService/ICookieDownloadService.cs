namespace SeldeVan.Baf.NetworkServices.SecurityService.CookieDownloadService
{
    public interface ICookieDownloadService
    {
        /// <summary>
        /// Logs in at the download url with the user's credentials and returns the login cookie it hands out.
        /// </summary>
        CookieDownloadResponse Download(CookieDownloadRequest request);

        /// <summary>
        /// Presents the current cookie at the download url; the new cookie is null once the server no longer accepts it.
        /// </summary>
        CookieRefreshResponse Refresh(CookieRefreshRequest request);
    }

    public interface ICookieDownloadServiceFactory
    {
        ICookieDownloadService CreateService();
    }

    public class CookieDownloadServiceFactory : ICookieDownloadServiceFactory
    {
        public ICookieDownloadService CreateService()
        {
            return new CookieDownloadService();
        }
    }
}
