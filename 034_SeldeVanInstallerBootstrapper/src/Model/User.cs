/*
 * User credentials and type record whose Username prefers RMIUsername.
 */
namespace SeldeVan.Installer.Bootstrapper.Model
{
    using HelperClasses.Enums;
    using HelperClasses.Interface;

    public class User : IUser
    {
        private string username;

        public string Username
        {
            get
            {
                // Returns RMIUsername whenever it is non-null and non-empty, otherwise the stored
                // value. The setter writes only the stored value, so while RMIUsername is set,
                // assigning Username does not change what is read back.
                if (string.IsNullOrEmpty(this.RMIUsername))
                {
                    return this.username;
                }

                return this.RMIUsername;
            }

            set
            {
                this.username = value;
            }
        }

        public string RMIUsername { get; set; }
        public string Password { get; set; }
        public string ClientID { get; set; }
        public UserType Type { get; set; }
        public bool Authenticated { get; set; }
    }
}
