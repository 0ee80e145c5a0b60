namespace SeldeVan.Baf.NetworkServices.SecurityService.PasswordService
{
    public interface IPasswordService
    {
        void ChangePassword(string userId, string oldPassword, string newPassword);
    }

    public interface IPasswordServiceFactory
    {
        IPasswordService CreatePasswordService();
    }
}
