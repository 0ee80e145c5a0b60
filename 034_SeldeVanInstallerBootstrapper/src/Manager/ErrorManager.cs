/*
 * Runs the installer's prerequisite checks and collects their messages in ErrorList, which is
 * changed on the Bootstrapper dispatcher thread and announced through property-changed events.
 * Each check switches on only its own validation flags on the shared TTPreReq object, calls
 * Validator.Execute and then switches them off again, so later checks do not repeat earlier ones.
 * CheckForPreviousTT works in two steps with the removal manager: one call reports an earlier
 * install, a later call starts its removal, and the manager's TTRemovalFinished event resets
 * DoUpgradeTTRemoval.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;

using GalaSoft.MvvmLight.Command;
using log4net;
using SeldeVan.Installer.HelperClasses;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.EventArguments;
using SeldeVan.Installer.HelperClasses.Interface;
using SeldeVan.Installer.RequirementValidator;
using SeldeVan.Installer.VersionCheck;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
	public class ErrorManager : ManagerBase, IErrorManager
	{
		#region Fields

		private readonly TTPreReq preReqXML;
		private readonly ITTRemovalManager ttRemovalManager;

		/// <summary>
		/// Set by RunIsTTRemovalNeeded or by a CheckForPreviousTT call that finds an install; while
		/// true, the next CheckForPreviousTT call starts removal and clears it.
		/// </summary>
		private bool _ttRemovalNeeded;

		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#endregion Fields

		#region Constructors

		public ErrorManager(TTPreReq preReqXml,ITTRemovalManager ttRemovalManager)
		{
			ErrorList = new ObservableCollection<string>();
			LaunchUninstallationCommand = new RelayCommand(LaunchUninstallation);

			preReqXML = preReqXml;
			this.ttRemovalManager = ttRemovalManager;

			DoUpgradeTTRemoval = false;
            Validator.Log = Log;

            // Lets the removal manager's TTRemovalFinished event reset DoUpgradeTTRemoval and be
            // passed on to this manager's listeners.
            this.ttRemovalManager.PropertyChanged += OnTTRemovalManagerPropertyChanged;
		}

		#endregion Constructors

		#region Properties

		public ObservableCollection<string> ErrorList { get; private set; }
		public TechToolInfo TTInfo { get; set;}

		public RelayCommand LaunchUninstallationCommand { get; private set; }

	    public bool DoUpgradeTTRemoval { get; set; }

		#endregion Properties

		#region Methods

		/// <summary>
		/// Example: an install is found and DoUpgradeTTRemoval is false, so TTInfo is stored,
		/// PreviousTTDiscovered is raised, both flags are set and true is returned. On the next
		/// call DoUpgradeTTRemoval is true, so removal runs, _ttRemovalNeeded is cleared and true
		/// is returned; a third call returns false.
		/// </summary>
		public bool CheckForPreviousTT()
		{
			try
			{
				var result = Reg.TechToolExist();

				if(result != null && !DoUpgradeTTRemoval)
				{
					TTInfo = result;
					RaisePropertyChanged("PreviousTTDiscovered");

					DoUpgradeTTRemoval = true;
					_ttRemovalNeeded = true;

					return true;
				}
				else
				{
					if(_ttRemovalNeeded)
					{
                        RaisePropertyChanged("TTRemovalStarted");

                        ttRemovalManager.RunTTRemoval();

						_ttRemovalNeeded = false;

						return true;
					}
					else
					{
						return false;
					}
				}
			}
			catch (Exception exception)
			{
				Log.Error(exception);
				throw;
			}
		}

		public void RunIsTTRemovalNeeded()
		{
			Log.Info("Checking if TTRemoval is needed.");

			_ttRemovalNeeded = ttRemovalManager.IsTTRemovalNeeded();
			Log.Info(_ttRemovalNeeded ? "TTRemoval is needed" : "TTRemoval is not needed");
		}

		public bool UserPassedFirstCheck()
		{
			if(!Utilities.IsAdministrator)
			{
				AddErrorMessage("To install Tech Tool you must be an administrator. Log in as an administrator to run the installation.");
				return false;
			}

			// Only USB support and RSA are validated here; the flags are reset afterwards because
			// preReqXML is shared with the other checks.
			preReqXML.ValidateCPU = false;
			preReqXML.ValidateGraphics = false;
			preReqXML.ValidateInputDevice = false;
			preReqXML.ValidateUSBSupport = true;
			preReqXML.ValidateRSA = true;

			TestResult testResult = RequirementValidator.Validator.Execute(preReqXML, true);

			preReqXML.ValidateGraphics = false;
			preReqXML.ValidateInputDevice = false;
			preReqXML.ValidateUSBSupport = false;
			preReqXML.ValidateRSA = false;

			if(!testResult.Passed)
			{
				AddErrorMessage(testResult.ErrMessage);
			}

			return testResult.Passed;
		}

		/// <summary>
		/// Returns the validator's verdict only; unlike the other checks, a failure adds nothing to
		/// ErrorList.
		/// </summary>
		public bool UserHasAntiVirus()
		{
			preReqXML.ValidateAntivirus = true;

			TestResult testResult = RequirementValidator.Validator.Execute(preReqXML, false);

			preReqXML.ValidateAntivirus = false;

			return testResult.Passed;
		}

		public virtual bool UserPassedSecondCheck(long requiredDiskSpace)
		{
            ErrorList.Clear();

			try
			{
				// Bytes to gigabytes, e.g. 2147483648 gives 2.0; the value goes into each 32- and
				// 64-bit entry of the first two OS items that is present.
				var requiredDiskSpaceGb = requiredDiskSpace / (1024.0 * 1024 * 1024);

				if (preReqXML.OS[0].Bit32 != null)
				{
					preReqXML.OS[0].Bit32.DiscSpaceRequierd.GB = requiredDiskSpaceGb;
				}

				if (preReqXML.OS[0].Bit64 != null)
				{
					preReqXML.OS[0].Bit64.DiscSpaceRequierd.GB = requiredDiskSpaceGb;
				}

				if (preReqXML.OS[1].Bit32 != null)
				{
					preReqXML.OS[1].Bit32.DiscSpaceRequierd.GB = requiredDiskSpaceGb;
				}

				if (preReqXML.OS[1].Bit64 != null)
				{
					preReqXML.OS[1].Bit64.DiscSpaceRequierd.GB = requiredDiskSpaceGb;
				}
			}
			catch (ArgumentException exception)
			{
				// Only logged; the disk check still runs with whatever sizes preReqXML already
				// held.
				Log.Error(exception);
			}

			preReqXML.ValidateDiscSpaceRequierd = true;

			TestResult testResult = RequirementValidator.Validator.Execute(preReqXML, false);

			preReqXML.ValidateDiscSpaceRequierd = false;

			if (!testResult.Passed)
			{
				AddErrorMessage(testResult.ErrMessage);
			}

			return testResult.Passed;
		}

        public void AddError(string errorMessage)
        {
            // ErrorList is an ObservableCollection the UI can bind to, so it is changed on the
            // dispatcher's thread.
            Bootstrapper.Dispatcher.Invoke(() =>
            {
                ErrorList.Add(errorMessage);
            });
            RaisePropertyChanged("ErrorList");
        }

        internal virtual void AddErrorMessage(string errorMessage)
		{
            // Splits a multi-line message into one entry per line and drops blank lines, e.g.
            // "A\r\n\r\nB" adds "A" and "B" on Windows.
            foreach (string str in errorMessage.Split(new string[] { Environment.NewLine}, StringSplitOptions.None).Where(str => !string.IsNullOrEmpty(str)))
            {
                Bootstrapper.Dispatcher.Invoke(() => { ErrorList.Add(str); });
            }

			RaisePropertyChanged("ErrorList");
		}

		private void LaunchUninstallation()
		{
			try
			{
				try
				{
					// GetValue gives "0" when the value is missing; the id goes to clientid.txt in
					// the temp folder, and any failure here is ignored so the uninstall still runs
					// with TTInfo from CheckForPreviousTT.
					string clientId = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\" + Constants.ClientIdRegistryPath, Constants.ClientIdRegistryValue, "0").ToString();
					File.WriteAllText(string.Format("{0}{1}", Path.GetTempPath(), "clientid.txt"), clientId);
				}
				catch(Exception)
				{
					
				}

				if (Reg.UninstallTechTool(TTInfo.UninstallString))
				{
					RaisePropertyChanged("RequestClose");
				}
			}
			catch(Exception exception)
			{
				Log.Error(exception);
				throw;
			}
		}

		private void OnTTRemovalManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			string propertyName = e.PropertyName;

			if (propertyName == "TTRemovalFinished")
			{
				DoUpgradeTTRemoval = false;
				RaisePropertyChanged("TTRemovalFinished");
			}
		}

		#endregion Methods
	}
}
