/*
 * Counts down from 10 on a one-second DispatcherTimer after a network error, showing the count in
 * CurrentTime. When the count is spent, the timer stops and the connection is retried through the
 * shared NetworkErrorMessageDialog instance. The retry-now and cancel commands stop the timer and
 * call that same instance.
 */
using System;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

using System.Windows.Threading;


namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    /// <summary>
    /// The view model to setup the ViewModelWindow that handles the UI
    /// </summary>
    public class NetworkErrorViewModel : ViewModelBase
    {
        #region Fields

        private DispatcherTimer timer;
        /// <summary>
        /// Seconds remaining before an automatic retry. It is shown as text through CurrentTime.
        /// </summary>
        private int counter = 10;
        private string _currentTime;

        #endregion

        #region Properties

        public RelayCommand RetryNowCommand { get; private set; }
        public RelayCommand CancelCommand { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Cionstructor for view model
        /// </summary>
        public NetworkErrorViewModel()
        {
            RetryNowCommand = new RelayCommand(RetryNowCommandExecute);
            CancelCommand = new RelayCommand(CancelCommandExecute);


            timer = new DispatcherTimer();
            // A one-second tick. Because DispatcherTimer runs Tick on the dispatcher thread,
            // CurrentTime updates on the UI thread.
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.Tick += timer_Tick;
            timer.Start();
            // Shows "10" before the first tick.
            CurrentTime = counter.ToString();
        }

        #endregion
        private void RetryNowCommandExecute()
        {

            NetworkErrorMessageDialog.GetInstance().RetryConnection();
            timer.Stop();
        }

        private void CancelCommandExecute()
        {
            timer.Stop();
            NetworkErrorMessageDialog.GetInstance().CancelConnection();
        }

        public string CurrentTime 
        {
            get
            {
                return _currentTime;
            }
            set
            {
                _currentTime = value;
                this.RaisePropertyChanged("CurrentTime");

            }
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // Ten ticks bring the display down from "10" to "0". The retry fires on the eleventh
            // tick, about 11 seconds after construction.
            if (counter > 0)
            {
                counter--;
                CurrentTime = counter.ToString();
            }
            else
            {
                // Stopping first ensures the automatic retry is triggered only once.
                timer.Stop();
                NetworkErrorMessageDialog.GetInstance().RetryConnection();
            }
        }
    }
}
