using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.SupportInformation;
using SeldeVan.Waf.UpdateInformation.Presenters;
using Xunit;

namespace Reporting.Tests
{
    [Collection("Reporting services")]
    public class InformationTests
    {
        private static void SignIn(string userId)
        {
            var security = new Service<ISecurityService>(new BasicHttpBinding());
            try
            {
                security.Proxy.DoLogOff(new LogOffRequest());
                if (userId != null)
                {
                    security.Proxy.LoginOnline(new LoginRequest { UserID = userId, Password = userId, AuthenticationMethod = AuthenticationMethod.StaticPassword });
                }
            }
            finally
            {
                security.Close();
            }
        }

        /// <summary>091: the help-desk choice offers the partner's business areas and preselects the user's main one;
        /// with nobody signed in there is no main area, and that is asked again later.</summary>
        [Fact]
        public void SupportInformation_GathersTheBusinessAreas_AndTheSignedInUsersMainArea()
        {
            try
            {
                SignIn(null);
                Assert.Null(WelvolioWrapper.Instance.MainBusinessArea);

                SignIn("workshop1");
                Assert.Equal(new[] { "VTC", "MACK", "UD" }, WelvolioWrapper.Instance.GetBusinessAreas());
                Assert.Equal("MACK", WelvolioWrapper.Instance.MainBusinessArea);
            }
            finally
            {
                SignIn(null);
            }
        }

        private static void WriteNotes(string root, string businessService, string businessArea, string version, string content)
        {
            string folder = Path.Combine(root, businessService, businessArea, version);
            Directory.CreateDirectory(folder);
            if (content != null)
            {
                File.WriteAllText(Path.Combine(folder, version + "_" + businessService + "_" + businessArea + "_en-GB.vcv"),
                    "<ReleaseNotes xmlns=\"http://tempuri.org/ReleaseNotes.xsd\">" + content + "</ReleaseNotes>");
            }
        }

        /// <summary>093: with no release notes for the user the window opens on no version.</summary>
        [Fact]
        public void UpdateInformation_WithoutReleaseNotes_SelectsNoVersion()
        {
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateInfoNone");
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("ReportingTestsUpdateInfo", root);

            try
            {
                SignIn(null);
                var presenter = new UpdateInformationPresenter();

                Assert.Empty(presenter.Versions);
                Assert.Null(presenter.SelectedVersion);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ReportingTestsUpdateInfo", null);
            }
        }

        /// <summary>093: versions newest first (numerically), a version's business areas from every business service,
        /// categories, notes and descriptions in their number order and each under its own parent; a version marked as
        /// viewed stays viewed.</summary>
        [Fact]
        public void UpdateInformation_ReadsTheReleaseNotes_AndRemembersViewedVersions()
        {
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateInfo");
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
            Environment.SetEnvironmentVariable("ReportingTestsUpdateInfo", root);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");

            WriteNotes(root, "R003", "VTC", "2.10",
                "<Category><Id>7</Id><Number>10</Number><Text>Fixes</Text></Category>" +
                "<Category><Id>3</Id><Number>2</Number><Text>News</Text></Category>" +
                "<Note><Id>20</Id><CategoryId>3</CategoryId><Number>2</Number><Text>Second news</Text></Note>" +
                "<Note><Id>21</Id><CategoryId>3</CategoryId><Number>1</Number><Text>First news</Text></Note>" +
                "<Note><Id>22</Id><CategoryId>7</CategoryId><Number>1</Number><Text>A fix</Text></Note>" +
                "<Description><NoteId>21</NoteId><Number>2</Number><Text>b</Text></Description>" +
                "<Description><NoteId>21</NoteId><Number>1</Number><Text>a</Text></Description>" +
                "<Description><NoteId>22</NoteId><Number>1</Number><Text>c</Text></Description>");
            WriteNotes(root, "R003", "VTC", "2.9", "<Category><Id>1</Id><Number>1</Number><Text>Old</Text></Category>");
            WriteNotes(root, "R010", "MACK", "2.10", null);

            try
            {
                SignIn(null);
                var presenter = new UpdateInformationPresenter();

                Assert.Equal(new[] { "2.10", "2.9" }, presenter.Versions.Select(v => v.Number));
                var latest = presenter.Versions[0];
                Assert.Equal(new[] { "MACK", "VTC" }, latest.BusinessAreas.Select(b => b.Id).OrderBy(id => id));
                Assert.Empty(latest.BusinessAreas.Single(b => b.Id == "MACK").Categories);

                var vtc = latest.BusinessAreas.Single(b => b.Id == "VTC");
                Assert.Equal("VTC", vtc.Name);
                Assert.Equal(new[] { "News", "Fixes" }, vtc.Categories.Select(c => c.Text));
                Assert.Equal(new[] { "First news", "Second news" }, vtc.Categories[0].Notes.Select(n => n.Text));
                Assert.Equal(new[] { "a", "b" }, vtc.Categories[0].Notes[0].Descriptions.Select(d => d.Text));
                Assert.Empty(vtc.Categories[0].Notes[1].Descriptions);
                Assert.Equal("c", vtc.Categories[1].Notes.Single().Descriptions.Single().Text);

                Assert.False(presenter.Versions[1].Viewed);
                presenter.SetVersionAsViewed(presenter.Versions[1]);
                var again = new UpdateInformationPresenter();
                Assert.True(again.Versions.Single(v => v.Number == "2.9").Viewed);
                Assert.False(again.Versions.Single(v => v.Number == "2.10").Viewed);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ReportingTestsUpdateInfo", null);
            }
        }
    }
}
