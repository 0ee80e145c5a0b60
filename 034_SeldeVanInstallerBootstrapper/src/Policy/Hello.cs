/*
 * Class with an empty public method and a private method that returns true.
 */
namespace SeldeVan.Installer.Bootstrapper.Policy
{
    public class Hello
    {
        public void LetsRunThis()
        {
        }

        private bool ExecuteSync(object sender)
        {
            return true;
        }
    }
}
