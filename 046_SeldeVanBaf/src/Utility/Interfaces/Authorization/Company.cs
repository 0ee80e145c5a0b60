/*
 * Describes a company. Id and name are fixed by the constructor and read-only, while the main
 * business area and country code are settable and stay null until assigned.
 */
namespace SeldeVan.Baf.Utility.Interfaces.Authorization
{
    public class Company
    {
        private string id;
        private string name;
        private string mainBusinessArea;
        private string countryCode;

        public Company(string id, string name)
		{
			this.id = id;
			this.name = name;
		}

        public string Id
        {
            get { return id; }
        }

        public string Name
        {
            get { return name; }
        }

        public string MainBusinessArea
        {
            get { return mainBusinessArea; }
            set { mainBusinessArea = value; }
        }

        public string CountryCode
        {
            get { return countryCode; }
            set { countryCode = value; }
        }
    }
}
