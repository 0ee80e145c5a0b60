using System.Collections.ObjectModel;
using SeldeVan.Waf.UpdateInformation.Entities;

namespace SeldeVan.Waf.UpdateInformation.Presenters
{
  /// <summary>
  /// The release notes the view shows: the versions found, the one selected, and marking one as viewed.
  /// </summary>
  public interface IUpdateInformationPresenter
  {
    ObservableCollection<IVersion> Versions { get; }

    IVersion SelectedVersion { get; set; }

    void SetVersionAsViewed(IVersion version);
  }
}
