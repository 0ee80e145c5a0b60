using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Settings.Common.Helpers;

namespace SeldeVan.Waf.UpdateInformation.Common.Helpers
{
  /// <summary>
  /// Keeps per user which versions' update information has been viewed, in the file Settings.ViewedVersionsFileName
  /// in the update information folder (Settings.UpdateInfoFilesPath):
  /// &lt;ViewedVersions&gt;&lt;User Id="..."&gt;&lt;Version Number="..." /&gt;&lt;/User&gt;&lt;/ViewedVersions&gt;.
  /// </summary>
  internal class ViewedVersionHelper
  {
    private readonly string fileName;

    public ViewedVersionHelper()
    {
      var settings = global::SeldeVan.Waf.UpdateInformation.Properties.Settings.Default;
      fileName = Path.Combine(FolderHelper.ExpandEnvironmentVariables(settings.UpdateInfoFilesPath), settings.ViewedVersionsFileName);
    }

    public bool GetVersionViewed(string userId, string versionNumber)
    {
      return FindUser(Load(), userId)?.Elements("Version").Any(v => (string)v.Attribute("Number") == versionNumber) ?? false;
    }

    public void SetVersionAsViewed(string userId, string versionNumber)
    {
      try
      {
        var document = Load();
        var user = FindUser(document, userId);
        if (user == null)
        {
          user = new XElement("User", new XAttribute("Id", userId ?? string.Empty));
          document.Root.Add(user);
        }

        if (!user.Elements("Version").Any(v => (string)v.Attribute("Number") == versionNumber))
        {
          user.Add(new XElement("Version", new XAttribute("Number", versionNumber)));
        }

        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
        document.Save(fileName);
      }
      catch (Exception ex)
      {
        Tracer.TraceException(ex);
      }
    }

    private XDocument Load()
    {
      try
      {
        if (File.Exists(fileName))
        {
          return XDocument.Load(fileName);
        }
      }
      catch (Exception ex)
      {
        Tracer.TraceException(ex);
      }

      return new XDocument(new XElement("ViewedVersions"));
    }

    private static XElement FindUser(XDocument document, string userId)
    {
      return document.Root.Elements("User").FirstOrDefault(u => string.Equals((string)u.Attribute("Id"), userId ?? string.Empty, StringComparison.OrdinalIgnoreCase));
    }
  }
}
