/*
 * The host's view of the GradeX tool's user interface: tab switching, busy state, context and
 * replay requests, and the key presses and replay ends the tool reports on its own.
 */
using System;

namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Contract
{
    public interface IGradeXUiService
    {
        event EventHandler<GradeXKeyEventArgs> KeyPressed;

        event EventHandler ReplayFinished;

        bool IsBusy { get; }

        void SwitchTab(GradeXTab tab);

        void ContextChanged();

        void ApplicationFinished();

        void StartReplay(string replayId, string replayFile);

        void StopReplay();

        void Close();
    }
}
