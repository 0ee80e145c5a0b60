using System.Collections.ObjectModel;

namespace SeldeVan.Waf.UpdateInformation.Entities
{
  /// <summary>
  /// A release (version folder) with the business areas that have release notes for it.
  /// </summary>
  public interface IVersion
  {
    string Number { get; }

    bool Viewed { get; }

    ObservableCollection<IBusinessArea> BusinessAreas { get; }

    IBusinessArea SelectedBusinessArea { get; set; }
  }

  /// <summary>
  /// The release notes of one business area in a version, by category.
  /// </summary>
  public interface IBusinessArea
  {
    string Id { get; }

    string Name { get; }

    ObservableCollection<ICategory> Categories { get; }

    IVersion Version { get; set; }
  }

  public interface ICategory
  {
    string Id { get; }

    int Number { get; }

    string Text { get; }

    ObservableCollection<INote> Notes { get; }
  }

  public interface INote
  {
    string Id { get; }

    int Number { get; }

    string Text { get; }

    ObservableCollection<IDescription> Descriptions { get; }
  }

  public interface IDescription
  {
    int Number { get; }

    string Text { get; }
  }
}
