using System.Collections.ObjectModel;
using System.Linq;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.UpdateInformation.Entities
{
  /// <summary>
  /// A release; Viewed tells whether the current user has opened it. The first business area is selected.
  /// </summary>
  public class Version : NotifyPropertyChanged, IVersion
  {
    private bool viewed;
    private IBusinessArea selectedBusinessArea;

    public Version(string number, bool viewed, ObservableCollection<IBusinessArea> businessAreas)
    {
      Number = number;
      this.viewed = viewed;
      BusinessAreas = businessAreas;
    }

    public string Number { get; private set; }

    public bool Viewed
    {
      get { return viewed; }
      set
      {
        viewed = value;
        RaisePropertyChanged("Viewed");
      }
    }

    public ObservableCollection<IBusinessArea> BusinessAreas { get; private set; }

    public IBusinessArea SelectedBusinessArea
    {
      get { return selectedBusinessArea ?? BusinessAreas.FirstOrDefault(); }
      set
      {
        selectedBusinessArea = value;
        RaisePropertyChanged("SelectedBusinessArea");
      }
    }

    public override string ToString()
    {
      return Number;
    }
  }

  public class BusinessArea : IBusinessArea
  {
    public BusinessArea(string id, string name, System.Collections.Generic.IEnumerable<ICategory> categories)
    {
      Id = id;
      Name = name;
      Categories = new ObservableCollection<ICategory>(categories);
    }

    public string Id { get; private set; }

    public string Name { get; private set; }

    public ObservableCollection<ICategory> Categories { get; private set; }

    public IVersion Version { get; set; }

    public override string ToString()
    {
      return Name;
    }
  }

  public class Category : ICategory
  {
    public Category(string id, string number, string text, System.Collections.Generic.IEnumerable<INote> notes)
    {
      Id = id;
      Number = Numbers.Parse(number);
      Text = text;
      Notes = new ObservableCollection<INote>(notes);
    }

    public string Id { get; private set; }

    public int Number { get; private set; }

    public string Text { get; private set; }

    public ObservableCollection<INote> Notes { get; private set; }
  }

  public class Note : INote
  {
    public Note(string id, string number, string text, System.Collections.Generic.IEnumerable<IDescription> descriptions)
    {
      Id = id;
      Number = Numbers.Parse(number);
      Text = text;
      Descriptions = new ObservableCollection<IDescription>(descriptions);
    }

    public string Id { get; private set; }

    public int Number { get; private set; }

    public string Text { get; private set; }

    public ObservableCollection<IDescription> Descriptions { get; private set; }
  }

  public class Description : IDescription
  {
    public Description(string number, string text)
    {
      Number = Numbers.Parse(number);
      Text = text;
    }

    public int Number { get; private set; }

    public string Text { get; private set; }
  }

  /// <summary>
  /// The order numbers of the release-note file (text); one that is no number sorts first.
  /// </summary>
  internal static class Numbers
  {
    internal static int Parse(string number)
    {
      int value;
      return int.TryParse(number, out value) ? value : 0;
    }
  }

  /// <summary>
  /// Two categories are the same when their ids are (a category merged from another business service's file).
  /// </summary>
  public class CategoryComparer : System.Collections.Generic.IEqualityComparer<ICategory>
  {
    public bool Equals(ICategory x, ICategory y)
    {
      if (ReferenceEquals(x, y))
      {
        return true;
      }

      return x != null && y != null && x.Id == y.Id;
    }

    public int GetHashCode(ICategory obj)
    {
      return obj == null || obj.Id == null ? 0 : obj.Id.GetHashCode();
    }
  }
}
