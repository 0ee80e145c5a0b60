/*
 * Contract for entities that load from XML, write XML and reset.
 */
namespace SybeNia.Common.Entities
{
    public interface IEntity
    {
        string RootElementName { get; }
        void Fill(string xml);
        string ToXml();
        void Clear();
    }
}
