/*
 * A label built from product data that carries its brand and engine parameters. It can turn itself
 * into XML, save itself, and load from a file, an XML reader or a chassis id.
 */
using System.Xml;
using System.Xml.Linq;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Entities.Labels
{
    public interface ITea2PlusLabel : ILabel
    {
        ProductBrand ProductBrand { get; }

        EngineLabelParameter EngineLabelParameter { get; }

        XDocument Serialize();

        string Save();

        void Deserialize(string filename);

        void Deserialize(XmlReader reader);

        void Load(string chassis);
    }
}
