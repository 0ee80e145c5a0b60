/*
 * Builds the list of release-note versions shown to the user by walking a folder tree on disk and
 * reading per-culture XML files. The constructor refreshes SecurityManager and captures the user's
 * business areas, and the first read of Versions scans service, area and version folders. Areas
 * and categories from different services are merged under one Version object per number.
 * GetCategories loads each file into shared XML fields that GetNotes and GetDescriptions then
 * query, so those two only give correct results while GetCategories is reading that file. Viewed
 * flags are read and written through ViewedVersionHelper for the current user.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.UpdateInformation.Common.Helpers;
using SeldeVan.Waf.Settings.Common.Helpers;
using SeldeVan.Waf.UpdateInformation.Domains;
using SeldeVan.Waf.UpdateInformation.Entities;
using SeldeVan.Waf.UpdateInformation.Helpers;
using SeldeVan.Waf.UpdateInformation.Proxies;

namespace SeldeVan.Waf.UpdateInformation.Presenters
{
  public class UpdateInformationPresenter : IUpdateInformationPresenter
  {
    /// <summary>
    /// Business-area ids the user may see, taken from SecurityManager in the constructor; an empty
    /// list means no filtering, and entries are compared with upper-cased folder names.
    /// </summary>
    private List<string> businessAreas;

    /// <summary>
    /// Created on first use; supplies display names for business areas through GetResourceValue.
    /// </summary>
    private ResourceManager resourceManager;

    private ViewedVersionHelper viewedVersionHelper;

    private IServiceFactory serviceFactory;

    /// <summary>
    /// Gets the service factory.
    /// </summary>
    protected IServiceFactory ServiceFactory
    {
      get
      {
        if (serviceFactory == null)
        {
          serviceFactory = new ServiceFactory();
        }
        return serviceFactory;
      }
    }

    /// <summary>
    /// Gets the resource manager.
    /// </summary>
    protected ResourceManager ResourceManager
    {
      get
      {
        if (this.resourceManager == null)
        {
          this.resourceManager = new ResourceManager("SeldeVan.Waf.UpdateInformation.Resources.UpdateInfoTexts", typeof(UpdateInformationPresenter).Assembly);
        }
        return this.resourceManager;
      }
    }

    private ViewedVersionHelper ViewedVersionHelper
    {
      get
      {
        if (this.viewedVersionHelper == null)
        {
          this.viewedVersionHelper = new ViewedVersionHelper();
        }
        return this.viewedVersionHelper;
      }
    }

    /// <summary>
    /// Document and namespace manager of the .vcv file that GetCategories is currently reading;
    /// each new file replaces both.
    /// </summary>
    private XmlDocument xmlDocument;

    private XmlNamespaceManager xmlNamespaceManager;

    private ObservableCollection<IVersion> versions;

    private IVersion selectedVersion;

    public ObservableCollection<IVersion> Versions
    {
      get
      {
        if (this.versions == null)
        {
          // Built once on first access and cached, so folders added on disk later are not picked
          // up by this presenter.
          this.versions = new ObservableCollection<IVersion>(this.GetVersions());
        }
        return this.versions;
      }
    }

    /// <summary>
    /// Gets or sets the selected version.
    /// </summary>
    public IVersion SelectedVersion
    {
      get
      {
        if (this.selectedVersion == null)
        {
          // Defaults to the newest version because GetVersions sorts descending; stays null when
          // no version folders were found.
          this.selectedVersion = this.Versions.FirstOrDefault();
        }
        return this.selectedVersion;
      }
      set
      {
        try
        {
          // Keeps the user on the same business area when switching versions by selecting the area
          // with the matching Id in the new version. If the current version, its selected area or
          // the new value is null, the exception is swallowed and the new version's selection is
          // left unchanged.
          IBusinessArea businessArea = value.BusinessAreas.FirstOrDefault(p => p.Id == this.selectedVersion.SelectedBusinessArea.Id);
          if (businessArea != null)
          {
            value.SelectedBusinessArea = businessArea;
          }
        }
        catch (Exception)
        {
        }
        // Assigned even when the area lookup failed; a null value makes the getter fall back to
        // the first version on its next read.
        this.selectedVersion = value; 
      }
    }

    public UpdateInformationPresenter()
    {
      // Refresh runs before BusinessAreas is read, so the filter uses the refreshed values.
      SecurityManager.Instance.Refresh();
      businessAreas = SecurityManager.Instance.BusinessAreas;
    }

    /// <summary>
    /// Sets the version as viewed.
    /// </summary>
    public void SetVersionAsViewed(IVersion version)
    {
      Tracer.TraceVerboseEntered(version);
      // The view is stored per current user and version number, not per Version object.
      this.ViewedVersionHelper.SetVersionAsViewed(SecurityManager.Instance.CurrentUser, version.Number);
      Tracer.TraceVerboseLeaving();
    }

    /// <summary>
    /// Gets the versions.
    /// </summary>
    /// <returns>Enumerable list of versions.</returns>
    private IEnumerable<IVersion> GetVersions()
    {
      Tracer.TraceVerboseEntered();

      List<IVersion> versions = new List<IVersion>();

      // Expected layout is root/service/area/version, with the folder names used as ids and
      // version numbers; a missing root makes GetDirectories throw out of the Versions getter.
      var businessServices = FolderHelper.ExpandEnvironmentVariables(SeldeVan.Waf.UpdateInformation.Properties.Settings.Default.UpdateInfoFilesPath);

      foreach (string businessServiceFolder in Directory.GetDirectories(businessServices))
      {
        string businessServiceId = Path.GetFileName(businessServiceFolder);
       
        foreach (string businessAreaFolder in Directory.GetDirectories(businessServiceFolder))
        {
          // The folder name keeps its original case for ids and lookups and is upper-cased only
          // for the permission check.
          string businessAreaId = Path.GetFileName(businessAreaFolder);
          //Filter on business area
          //businessAreas assigned empty or contains business area then get version and categories
          if (this.businessAreas.Count==0 || this.businessAreas.Contains(businessAreaId.ToUpper()))
          {
            foreach (string dir in Directory.GetDirectories(businessAreaFolder))
            {
              string number = Path.GetFileName(dir);
              // Folders with the same version number under different services or areas share one
              // Version object, e.g. S1/A/2.1 and S2/B/2.1 give one 2.1 holding areas A and B.
              IVersion version = versions.FirstOrDefault(v => v.Number == number);
              if (version == null)
              {
                bool viewed = this.ViewedVersionHelper.GetVersionViewed(SecurityManager.Instance.CurrentUser, number);
                version = new Entities.Version(number, viewed, new ObservableCollection<IBusinessArea>());
                versions.Add(version);
              }

              // Read before the area lookup because both branches need them: a new area takes the
              // list directly and an existing area merges it.
              var categories = this.GetCategories(businessServiceId, businessAreaId, number, dir);

              // Area ids match exactly and case-sensitively here, so the same area under two
              // services collapses into one entry.
              IBusinessArea businessArea = version.BusinessAreas.FirstOrDefault(ba => ba.Id == businessAreaId);
              if (businessArea == null)
              {
                // The display name is looked up in the resources by folder name and falls back to
                // the folder name itself.
                businessArea = new Entities.BusinessArea(businessAreaId, this.GetResourceValue(businessAreaId), categories) { Version = version }; 
                version.BusinessAreas.Add(businessArea);
              }
              else
              {
                // Categories that CategoryComparer judges already present are skipped, so the
                // first service scanned keeps its category and the later one's notes for it are
                // not added.
                var categoryComparer = new CategoryComparer();
                foreach (ICategory category in categories)
                {
                  if (!businessArea.Categories.Contains(category, categoryComparer))
                  {
                    businessArea.Categories.Add(category);
                  }
                }
              }
            }
          }

        }

      }

      Tracer.TraceVerboseLeaving(versions);
      // Sorted newest first with VersionComparer, so "1.10" ranks above "1.9"; the ordering runs
      // when the ObservableCollection enumerates it.
      return versions.OrderByDescending(v => v, new VersionComparer());
    }

    /// <summary>
    /// Gets the categories.
    /// </summary>
    /// <param name="businessService">The business service identifier.</param>
    /// <param name="businessArea">The business area identifier.</param>
    /// <param name="version">The version number.</param>
    /// <param name="versionFolder">The folder to version.</param>
    /// <returns>Enumerable list of categories.</returns>
    private IEnumerable<ICategory> GetCategories(string businessService, string businessArea, string version, string versionFolder)
    {
      Tracer.TraceVerboseEntered(businessService, businessArea, version, versionFolder);

      List<ICategory> categories = new List<ICategory>();

      // Version 2.1, service S1, area A and culture de-DE give 2.1_S1_A_de-DE.vcv; a missing file
      // only logs an error and yields no categories.
      string fileName = version +"_"+ businessService + "_" + businessArea + "_" + this.GetCultureName() + ".vcv";
      if (File.Exists(Path.Combine(versionFolder, fileName)))
      {
        this.xmlDocument = new XmlDocument();
        // A null resolver stops the loader from fetching external DTDs or entities that the file
        // references.
        this.xmlDocument.XmlResolver = null;
        this.xmlDocument.Load(Path.Combine(versionFolder, fileName));
        this.xmlNamespaceManager = new XmlNamespaceManager(this.xmlDocument.NameTable);
        // Binds prefix x to the root element's namespace so the XPath queries match elements in
        // that default namespace; unprefixed XPath names match only elements with no namespace.
        this.xmlNamespaceManager.AddNamespace("x", this.xmlDocument.DocumentElement.NamespaceURI);

        XmlNodeList categoryNodes = this.xmlDocument.DocumentElement.SelectNodes("x:Category", this.xmlNamespaceManager);
        foreach (XmlNode categoryNode in categoryNodes)
        {
          // Each Category needs Id, Number and Text children; if one is absent, SelectSingleNode
          // returns null and reading InnerText throws.
          string id = categoryNode.SelectSingleNode("x:Id", this.xmlNamespaceManager).InnerText;
          string number = categoryNode.SelectSingleNode("x:Number", this.xmlNamespaceManager).InnerText;
          string text = categoryNode.SelectSingleNode("x:Text", this.xmlNamespaceManager).InnerText;

          // Notes are read now, while xmlDocument still holds this file.
          categories.Add(new Entities.Category(id, number, text, this.GetNotes(id)));
        }
      }
      else
      {
        Tracer.TraceError("File not found: {0}", Path.Combine(versionFolder, fileName));
      }

      Tracer.TraceVerboseLeaving(categories);
      return categories.OrderBy(x => x.Number);
    }

    /// <summary>
    /// Gets the notes.
    /// </summary>
    /// <param name="categoryId">The category identifier.</param>
    /// <returns>Enumerable list of notes.</returns>
    private IEnumerable<INote> GetNotes(string categoryId)
    {
      Tracer.TraceVerboseEntered(categoryId);

      List<INote> notes = new List<INote>();

      // Notes are matched by a CategoryId child; the id is inserted unquoted, so XPath compares it
      // as a number and id 7 also matches a CategoryId of 07.
      XmlNodeList noteNodes = this.xmlDocument.DocumentElement.SelectNodes(string.Format("x:Note[x:CategoryId={0}]", categoryId), this.xmlNamespaceManager);
      foreach (XmlNode noteNode in noteNodes)
      {
        string id = noteNode.SelectSingleNode("x:Id", this.xmlNamespaceManager).InnerText;
        string number = noteNode.SelectSingleNode("x:Number", this.xmlNamespaceManager).InnerText;
        string text = noteNode.SelectSingleNode("x:Text", this.xmlNamespaceManager).InnerText;

        notes.Add(new Entities.Note(id, number, text, this.GetDescriptions(id)));
      }

      Tracer.TraceVerboseLeaving(notes);
      return notes.OrderBy(x => x.Number);
    }

    /// <summary>
    /// Gets the descriptions.
    /// </summary>
    /// <param name="noteId">The note identifier.</param>
    /// <returns>Enumerable list of descriptions.</returns>
    private IEnumerable<IDescription> GetDescriptions(string noteId)
    {
      Tracer.TraceVerboseEntered(noteId);

      List<IDescription> descriptions = new List<IDescription>();

      // Same numeric matching as GetNotes, this time on the NoteId child.
      XmlNodeList descriptionNodes = this.xmlDocument.DocumentElement.SelectNodes(string.Format("x:Description[x:NoteId={0}]", noteId), this.xmlNamespaceManager);
      foreach (XmlNode descriptionNode in descriptionNodes)
      {
        string number = descriptionNode.SelectSingleNode("x:Number", this.xmlNamespaceManager).InnerText;
        string text = descriptionNode.SelectSingleNode("x:Text", this.xmlNamespaceManager).InnerText;

        descriptions.Add(new Entities.Description(number, text));
      }

      Tracer.TraceVerboseLeaving(descriptions);
      return descriptions.OrderBy(x => x.Number);
    }

    /// <summary>
    /// Gets the name of the culture.
    /// </summary>
    /// <returns>String.</returns>
    private string GetCultureName()
    {
      Tracer.TraceVerboseEntered();
      // The UI culture picks the file language; the invariant culture has an empty name and falls
      // back to en-GB.
      string cultureName = System.Globalization.CultureInfo.CurrentUICulture.Name;
      if (string.IsNullOrEmpty(cultureName))
      {
        cultureName = "en-GB";
        Tracer.TraceWarning("Could not get current culture name. Using en-GB as default.");
      }
      Tracer.TraceVerboseLeaving(cultureName);
      return cultureName;
    }

    private string GetResourceValue(string key)
    {
      return GetResourceValue(key, key);
    }
    private string GetResourceValue(string key, string defaultValue)
    {
      // GetString returns null for an unknown key, so the default, usually the key itself, is
      // shown instead.
      string value = ResourceManager.GetString(key);
      return value ?? defaultValue;
    }           
  }
}
