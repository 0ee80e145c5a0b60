using System.IO;
using System.Linq;
using System.Xml.Linq;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    /// <summary>
    /// The "TT" chassis series entry of the product profile's CompaniesChassisSeries.xml.
    /// </summary>
    public class CompaniesChassis : ICompaniesChassis
    {
        private const string ChassisSeriesName = "ChassisSeries";
        private const string ChassisSeriesTT = "TT";
        private readonly string _path;

        public CompaniesChassis(string path)
        {
            _path = path;
        }

        public bool HasChassisTT()
        {
            return File.Exists(_path) && XElement.Load(_path).Descendants().Any(IsChassisTT);
        }

        public void SetCompaniesChassisSeries(bool hasCompaniesChassisSeries)
        {
            if (!File.Exists(_path))
            {
                return;
            }

            var companies = XElement.Load(_path);
            var chassisTT = companies.Descendants().Where(IsChassisTT).ToList();
            if (hasCompaniesChassisSeries == chassisTT.Any())
            {
                return;
            }

            if (hasCompaniesChassisSeries)
            {
                companies.Add(new XElement(ChassisSeriesName, ChassisSeriesTT));
            }
            else
            {
                chassisTT.ForEach(element => element.Remove());
            }

            companies.Save(_path);
        }

        private static bool IsChassisTT(XElement element)
        {
            return (element.Name.LocalName == ChassisSeriesName && element.Value == ChassisSeriesTT)
                   || (string)element.Attribute(ChassisSeriesName) == ChassisSeriesTT;
        }
    }
}
