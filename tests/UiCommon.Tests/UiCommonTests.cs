using System;
using System.Collections.Generic;
using System.IO;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Ui.Common.Attributes;
using SeldeVan.Waf.Settings.Common.Helpers;
using Xunit;

namespace UiCommon.Tests
{
    public class UiCommonTests
    {
        private class UserViewModel : NotifyPropertyChanged
        {
            private string userInfo;

            public string UserInfo
            {
                get { return userInfo; }
                set { userInfo = value; RaisePropertyChanged(() => UserInfo); }
            }

            [DependsOnProperty(nameof(UserInfo))]
            public string UserName => userInfo;

            [DependsOnProperty(nameof(UserName))]
            public string Greeting => "Hello " + UserName;
        }

        [Fact]
        public void RaisingByExpressionAnnouncesThePropertyAndWhatDependsOnIt()
        {
            var viewModel = new UserViewModel();
            var raised = new List<string>();
            viewModel.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            viewModel.UserInfo = "anna";

            Assert.Equal(new[] { "UserInfo", "UserName", "Greeting" }, raised);
        }

        [Fact]
        public void CommandRunsWithItsParameterOnlyAsTheCanExecuteRuleAllows()
        {
            object received = null;
            var allowed = false;
            var command = new DelegateCommand(o => received = o, o => allowed && o != null);

            Assert.False(command.CanExecute("x"));
            allowed = true;
            Assert.False(command.CanExecute(null));
            Assert.True(command.CanExecute("x"));

            command.Execute("x");
            Assert.Equal("x", received);
        }

        [Fact]
        public void FolderSettingExpandsSpecialFoldersAndEnvironmentVariables()
        {
            Environment.SetEnvironmentVariable("UICOMMON_TEST_DIR", "sub");
            var common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            var expanded = FolderHelper.ExpandEnvironmentVariables(@"%CommonApplicationData%\Tech Tool\%UICOMMON_TEST_DIR%\%NoSuchVariable%");

            Assert.Equal(common + @"\Tech Tool\sub\%NoSuchVariable%", expanded);
        }
    }
}
