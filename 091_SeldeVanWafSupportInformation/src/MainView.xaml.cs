/*
 * A user control loads team support entries from an XML file in the common application data folder
 * when it is built, keeps those whose key is in the allowed business areas, and binds them to a
 * combo box. Choosing an entry shows its joined info rows in a text box, found again by key.
 * Available reports whether any entry besides the blank placeholder was loaded. The close button
 * detaches the control from its parent panel or closes its parent window, then raises
 * CloseButtonClick. Client id and business areas are fetched on first read and then cached.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.SupportInformation.Proxies;
using SeldeVan.Waf.Utility.Shared.Helpers;

namespace SeldeVan.Waf.SupportInformation
{
    /// <summary>
    /// Interaction logic for MainView.xaml
    /// </summary>
    public partial class MainView : UserControl
    {
        /// <summary>
        /// A null value makes the ServiceFactory getter create a ServiceFactory on first read; the
        /// private setter lets another implementation be assigned inside this class.
        /// </summary>
        IServiceFactory serviceFactory = null;
        protected IServiceFactory ServiceFactory
        {
            get
            {
                if (this.serviceFactory == null)
                {
                    this.serviceFactory = new ServiceFactory();
                }

                return this.serviceFactory;
            }
            private set { this.serviceFactory = value; }
        }

        /// <summary>
        /// After a successful load, index 0 is a blank placeholder, followed by one entry per kept
        /// teamItem in file order.
        /// </summary>
        List<TeamItem> m_teamItems;
        private bool m_Available = false;

        public delegate void CloseButtonClickEventHandler(object sender);

        public event CloseButtonClickEventHandler CloseButtonClick;

        private string clientId = null;
        private List<string> allowedBusinessAreas = null;

        /// <summary>
        /// Contructor
        /// </summary>
        public MainView()
        {
            InitializeComponent();
            this.BindEvents();

            // The folder is shared by all users of the machine, so every user sees the same file.
            string xmlPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Tech Tool\Information\SupportInformation\SupportInformation.xml");
            // False when the file is missing, when loading throws before items are bound, or when
            // only the placeholder is bound.
            m_Available = LoadSupportInformationComboBox(xmlPath);
        }

        public string ClientId
        {
            get
            {
                if (this.clientId == null)
                {
                    // The registry is read again on each access while the result stays null.
                    this.clientId = RegistryHelper.GetClientId();
                }
               
                return this.clientId;
            }
        }

        private List<string> AllowedBusinessAreas
        {
            get
            {
                if (this.allowedBusinessAreas == null)
                {
                    // An empty list means no filtering, so every teamItem is kept.
                    this.allowedBusinessAreas = WelvolioWrapper.Instance.GetBusinessAreas();
                }

                return this.allowedBusinessAreas;
            }
        }

        public bool Available
        {
            get
            {
                return m_Available;
            }
        }
        /// <summary>
        /// Binds the events.
        /// </summary>
        private void BindEvents()
        {
            Tracer.TraceVerboseEntered();

            this.supportInformationComboBox.SelectionChanged += supportInformationComboBox_SelectionChanged;
            this.closeButton.Click += closeButton_Click;		

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Handles the SelectionChanged event of the supportInformationComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs" /> instance containing the event data.</param>
        protected void supportInformationComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            // The placeholder is selected by default, and its empty Information clears the text
            // box.
            this.supportInformationTextBox.Text = m_teamItems.Find(ti => ti.Key == supportInformationComboBox.SelectedValue.ToString()).Information;

            Tracer.TraceVerboseLeaving();
        }
        /// <summary>
        /// Loads the support information combo box.
        /// </summary>
        private bool LoadSupportInformationComboBox(string xmlPath)
        {
            Tracer.TraceVerboseEntered(xmlPath);

            // A missing file returns false before the combo box is touched.
            if (!File.Exists(xmlPath))
            {
                return false;
            }

            try
            {
                ConfigXmlDocument doc = new ConfigXmlDocument();
                doc.Load(xmlPath);
                // The leading "//" matches supportInformation elements at any depth in the
                // document.
                XmlNodeList teamItemsList = doc.DocumentElement.SelectNodes("//supportInformation/teamItem");
                m_teamItems = new List<TeamItem>();
                // Index 0 always holds a placeholder with empty key, name and information.
                m_teamItems.Add(new TeamItem("", "", ""));

                foreach (XmlNode teamItem in teamItemsList)
                {
                    // The key is compared case-insensitively, so an allowed "Sales" keeps a key
                    // "SALES".
                    if (this.AllowedBusinessAreas.Count == 0 || this.AllowedBusinessAreas.Exists(ba => ba.ToLower() == teamItem.Attributes["key"].Value.ToLower()))
                    {
                        string info = "";
                        XmlNodeList infoRowList = teamItem.SelectNodes("infoRow");
                        foreach (XmlNode infoRow in infoRowList)
                        {
                            // Each row is followed by a newline, so rows "A" and "B" give "A",
                            // newline, "B", newline.
                            info = info + infoRow.InnerText + Environment.NewLine;
                        }
                        m_teamItems.Add(new TeamItem(teamItem.Attributes["key"].Value, teamItem.Attributes["displayName"].Value, info));
                    }
                }

                // This key match is case-sensitive, unlike the filter above.
                TeamItem mainTeam = m_teamItems.Find(t => t.Key == WelvolioWrapper.Instance.MainBusinessArea);
                TeamItem defaultTeam = m_teamItems.Find(t => t.Key == Properties.Settings.Default.DefaultBusinessArea);
                supportInformationComboBox.DisplayMemberPath = "DisplayName";
                supportInformationComboBox.SelectedValuePath = "Key";
                supportInformationComboBox.ItemsSource = m_teamItems;

                // An empty main business area would match the placeholder, so the empty-key check
                // sends that case on to the default team.
                if (mainTeam != null && !string.IsNullOrEmpty(mainTeam.Key))
                {
                    supportInformationComboBox.SelectedItem = mainTeam;
                }
                else if (defaultTeam != null)
                {
                    supportInformationComboBox.SelectedItem = defaultTeam;
                }
                else
                {
                    // With neither team found, the placeholder is selected.
                    supportInformationComboBox.SelectedIndex = 0;
                }

                if (supportInformationComboBox.SelectedIndex == 0 && supportInformationComboBox.Items.Count > 0)
                {
                    supportInformationComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                // The exception is traced and not rethrown, so the result below still counts
                // whatever items were bound.
                Tracer.TraceException(e);
            }

            // The placeholder counts as one item: placeholder plus one team gives 2 and returns
            // true, and placeholder alone returns false.
            bool result = supportInformationComboBox.Items.Count > 1;

            Tracer.TraceVerboseLeaving(result);
            return result;
        }
        /// <summary>
        /// Raises the <see cref="E:CloseButtonClick" /> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        protected virtual void OnCloseButtonClick(object sender)
        {
            // The event is invoked directly, so a caller must first check that it has a
            // subscriber, as closeButton_Click does.
            CloseButtonClick(sender);
        }
        /// <summary>
        /// Handles the Click event of the closeButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void closeButton_Click(object sender, RoutedEventArgs e)
        {       
            // Any parent that is not a Panel is handled as a Window. The event is raised only
            // after the control has been removed or its window closed.
            if (this.Parent is Panel)
            {
                (this.Parent as Panel).Children.Remove(this);
            }
            else
            {
                (this.Parent as Window).Close();
            }

            if (CloseButtonClick != null)
            {
                this.OnCloseButtonClick(sender);
            }
        }

    }

    /// <summary>
    /// TeamItem object
    /// </summary>
    internal class TeamItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TeamItem" /> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="displayName">Display name.</param>
        /// <param name="information">The information.</param>
        public TeamItem(string key, string displayName, string information)
        {
            // Key is the value that SelectedValuePath reads and that the lookups match.
            // DisplayName is the text the combo box shows.
            this.Key = key;
            this.DisplayName = displayName;
            this.Information = information;
        }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        public string Key { get; set; }
        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>
        /// The display name.
        /// </value>
        public string DisplayName { get; set; }
        /// <summary>
        /// Gets or sets the information.
        /// </summary>
        /// <value>
        /// The information.
        /// </value>
        public string Information { get; set; }
    }
}
