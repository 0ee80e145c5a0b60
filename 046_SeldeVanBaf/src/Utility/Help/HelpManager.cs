/*
 * Finds the localized help pages for the application. The constructor loads an XML index named by
 * the HelpFile setting and picks a help directory for the current UI language. GetShortcut and
 * GetDefaultShortcut then build page paths inside that directory, and Available reports whether a
 * usable directory was found. When the index file is missing, the document stays empty and no
 * directory is chosen.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using SeldeVan.Baf.Utility.Properties;

namespace SeldeVan.Baf.Utility.Help
{
    public class HelpManager
	{
		/// <summary>
		/// Directory holding the index file; the help folder named inside the index is resolved
		/// relative to it.
		/// </summary>
		private string m_MetaPath;
		private string m_HelpPath;
	    private XmlDocument m_MetaXmlDocument = new XmlDocument();
        private bool m_Available = false;
        
		public HelpManager()
		{
		    // A relative HelpFile setting is taken relative to the application's startup folder,
		    // not the working directory.
		    string helpFilePath = EnsureAbsolutePath(Settings.Default.HelpFile);
			m_MetaPath = Path.GetDirectoryName(helpFilePath);

			if(File.Exists(helpFilePath))
			{
				// Load the index over help
                m_MetaXmlDocument.Load(helpFilePath);

                // Get the available help files path
                m_Available = SetHelpPath();
			}
			else m_Available = false;
		}

        public string GotoPageScript
        {
            get
            {

                return Properties.Settings.Default.HelpGotoPageScript;
            }

        }
		public string GetShortcut(string applicationId)
		{
            // Get all shortcuts
            XmlNodeList shortcuts = m_MetaXmlDocument.GetElementsByTagName("shortcut");
            
			// Ids are compared with case-sensitive ordinal equality and the first match wins. For
			// id "app1" with chapter "intro.htm" and help directory C:\Help\help_en-US, the result
			// is C:\Help\help_en-US\intro.htm. When no id matches, the method returns an empty
			// string.
			foreach(XmlNode shortcut in shortcuts)
			{
                // Is this the shortcut for the id
                if (shortcut.Attributes.GetNamedItem("id").Value == applicationId)
                {
                    // Return it to the HelpManager
                    return m_HelpPath + "\\" +  shortcut.Attributes.GetNamedItem("chapter").Value;
                }
			}

			return "";
		}

        public string GetDefaultShortcut()
        {
            return Path.Combine(this.m_HelpPath, Properties.Settings.Default.HelpDefaultPage);
        }

        /// <summary>
        /// Property indicating if help is available
        /// </summary>
        public bool Available
        {
            get{ return m_Available; }
        }

        private string EnsureAbsolutePath(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || Path.IsPathRooted(filePath))
            {
                return filePath;
            }
            return Path.Combine(Application.StartupPath, filePath);
        }

		/// <summary>
		/// Method that set the help file paths using the settings
		/// </summary>
		/// <returns>bool</returns>
		private bool SetHelpPath()
		{
            // Get the language
            string language = Thread.CurrentThread.CurrentUICulture.Name;

			XmlNodeList helpNodes = m_MetaXmlDocument.GetElementsByTagName("help");
			if(helpNodes.Count > 0 && helpNodes.Item(0) != null && helpNodes.Item(0).Attributes != null)
			{
				XmlAttributeCollection attributes = helpNodes.Item(0).Attributes;
				string helpMetaFilepath = attributes.GetNamedItem("filepath").Value;
				string helpMetaFilePrefix= attributes.GetNamedItem("fileprefix").Value;
				string defaultHelpLanguage = attributes.GetNamedItem("defaultlanguage").Value;
                
                // For filepath "docs", prefix "help_" and culture "sv-SE", this gives <index
                // folder>\docs\help_sv-SE. Only the first help element is read. When neither this
                // folder nor the default-language one exists, m_HelpPath keeps the
                // default-language path while false is returned.
                m_HelpPath = Path.Combine(Path.Combine(m_MetaPath, helpMetaFilepath), helpMetaFilePrefix + language);

				// Is there a directory for given language, else use default
				if(!Directory.Exists(m_HelpPath))
				{
					m_HelpPath = Path.Combine(Path.Combine(m_MetaPath, helpMetaFilepath), helpMetaFilePrefix + defaultHelpLanguage);
                    if(!Directory.Exists(m_HelpPath))
                    {
                        return false;
                    }
				}
                return true;
			}
            return false;
		}
	}
}
