/*
 * Maps symbolic image and icon names to files under one graphics folder and loads them as WPF
 * image sources. The folder is read once from the application resource waf:GraphicsPath, placed
 * relative to the executable's directory, and then cached. Each size family (XSmall, Small,
 * Medium, Large, XLarge) adds its own subfolder, while ImageType and IconType files sit in the
 * folder itself. A public GetImageSource overload for each enum asks the matching GetImagePath for
 * a full path and passes it to the private string overload, which builds the ImageSource. Unmapped
 * enum values are reported to Tracer and give an empty path instead of throwing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SeldeVan.Baf.Utility.Tracing;


namespace SeldeVan.Waf.Utility.Ui
{
    /// <summary>
    /// Image container class.
    /// </summary>
    public static class Images
    {
        #region Enum

        /// <summary>
        /// Icons stored as .ico files directly in the graphics folder. Their path getter is
        /// private, so callers reach them only through GetImageSource(IconType).
        /// </summary>
        public enum IconType
        {
            Settings,
            Application,
            Question,
            Error,
            Warning,
            Info,
            Help,

            // Names the callers use that have no file mapping here yet (GetImagePath traces them and gives an empty path).
            BafError,
            BridgeHead,
            Configure,
            Download,
            Main,
            Torronix,
            TorronixSymbol,
            WafApplication
        }

        /// <summary>
        /// Images stored directly in the graphics folder, with no size subfolder. Both .png and
        /// .gif files are used.
        /// </summary>
        public enum ImageType
        {
            Starting,
            Brand,
            Information,
            Waiting,
            Note,
            Print,
            Save,

            // Names the callers use that have no file mapping here yet (GetImagePath traces them and gives an empty path).
            Authorization,
            Close,
            Confirmation,
            Error,
            Progress,
            Warning,
            Welvolio
        }

        /// <summary>
        /// The XLarge subfolder holds only the animated progress GIF, which WafAnimatedImage loads
        /// for its Progress_XLarge type.
        /// </summary>
        public enum ImageTypeXLarge
        {
            Progress_Animated
        }

        /// <summary>
        /// Images in the XSmall subfolder. Collapse and Expand resolve to Tree_Collapse.png and
        /// Tree_Expand.png, so a member's name is not always its file name.
        /// </summary>
        public enum ImageTypeXSmall
        {
            Ascend_Descend,
            Ascending,
            Close,
            Descending,
            Collapse,
            Expand,
            Open
        }

        /// <summary>
        /// Images in the Small subfolder. A member added here needs its own case in
        /// GetImagePath(ImageTypeSmall); without one, the default branch traces it and the returned
        /// path is empty.
        /// </summary>
        public enum ImageTypeSmall
        {
            Calendar,
            Caution,
            CentralData_0,
            CentralData_100,
            Close,
            Collapse,
            Connected,
            Copy,
            Delete,
            Disconnected,
            Download,
            DownloadSession,
            Edit,
            Error,
            Exit,
            Expand,
            File,
            Filter,
            FinishSession,
            Help,
            History,
            Import,
            Information,
            Lock,
            Logout,
            Move_Left,
            Move_Right,
            Note,
            OBD,
            Open,
            Print,
            ProductAvailable,
            ProductBusy,
            ProductConnected,
            ProductConnectedNotSelected,
            ProductDisconnected,
            Progress_Animated,
            Refresh,
            Save,
            Search,
            SendOrder,
            Session,
            Settings,
            Signal,
            StatusAlert,
            StatusConfirmed,
            StatusInformation,
            StatusWarning,
            UserPreferences,
            Warning,
            Work_Animated,
            StatusNoFaultFound,
            StatusConfirm,
            Status_Warning,
            StatusVerifyFail,
            StatusVerifyPass,
            StatusVerifyUnknown,
            StatusPending,
            StatusUnknown,
            MultipleNodes,
            Angle_Double_Left,
            Angle_Double_Right,
            Angle_Left,
            Angle_Right,
            WritingError,

            // Names the callers use that have no file mapping here yet (GetImagePath traces them and gives an empty path).
            Alert,
            AutoRefresh,
            ButtonErrorDelete,
            Cancelled,
            Care,
            CheckMark,
            ConnectedNotSelected,
            ConnectedPsp,
            ConnectedPspNotSelected,
            ConnectedWarning,
            DataCard,
            DisConnectedPsp,
            DownloadingSession,
            Expired,
            Fail,
            FileAttachment,
            GreenCheck,
            IconYesNo,
            MeasuringValue,
            Nok,
            Not,
            Ok,
            Pass,
            Printer,
            ProductConnectedUpdating,
            SearchUser,
            Setup,
            StatusNeg,
            StatusOk,
            SymbolAref,
            SymbolDownload,
            Update,
            VehicleLock,
            WarningMarkedCircle,

            // Other names the callers use for the images above.
            Error16x16 = Error,
            Information16x16 = Information,
            Warning16x16 = Warning,
            ProgressAnimated = Progress_Animated,
            Locked = Lock,
            NoFaultFound = StatusNoFaultFound,
            Pending = StatusPending,
            Unknown = StatusUnknown,
            VerifyFail = StatusVerifyFail,
            VerifyPass = StatusVerifyPass,
            VerifyUnknown = StatusVerifyUnknown
        }

        /// <summary>
        /// Images in the Medium subfolder. The two animated members are the GIFs that
        /// WafAnimatedImage loads for its medium types.
        /// </summary>
        public enum ImageTypeMedium
        {
            Caution,
            CentralData_0,
            CentralData_100,
            Error,
            Help,
            Information,
            Move_Left,
            Move_Right,
            Note,
            Progress_Animated,
            Warning,
            Work_Animated,
            Angle_Double_Left,
            Angle_Double_Right,
            Angle_Left,
            Angle_Right,

            // Other names the callers use for the images above.
            AngleDoubleLeft = Angle_Double_Left,
            AngleDoubleRight = Angle_Double_Right,
            AngleLeft = Angle_Left,
            AngleRight = Angle_Right,
            MoveLeft = Move_Left,
            MoveRight = Move_Right,
            Error24x24 = Error,
            Information24x24 = Information,
            Warning24x24 = Warning,
            WarningMedium = Warning
        }

        /// <summary>
        /// Images in the Large subfolder. Battery_Charge resolves to Battery_32x32.png, the only
        /// file here whose name carries a size.
        /// </summary>
        public enum ImageTypeLarge
        {
            Authorization,
            Caution,
            Error,
            Help,
            Information,
            Progress_Animated,
            Question,
            Warning,
            Work_Animated,
            Battery_Charge,
            Angle_Double_Left,
            Angle_Double_Right,
            Angle_Left,
            Angle_Right,

            // Names the callers use that have no file mapping here yet (GetImagePath traces them and gives an empty path).
            BafError,
            CallBack,
            Confirmation,
            Lock,
            WarningExclamationMark,

            // Other names the callers use for the images above.
            Authorization32x32 = Authorization,
            Error32x32 = Error,
            Information32x32 = Information,
            Question32x32 = Question,
            Warning32x32 = Warning
        }


        #endregion

        #region FilePath

        /// <summary>
        /// Cache for graphicsPath. An empty string means not yet resolved, so a failed lookup
        /// leaves it empty and the next access tries again.
        /// </summary>
        private static string _graphicsPath = "";
        /// <summary>
        /// Resolves the graphics folder on first use. A TextBlock that is in no visual tree is used
        /// only to read the resource value through SetResourceReference. Its Text is then combined
        /// with the directory of the entry assembly. For example, an executable in C:\App and
        /// resource text Graphics give C:\App\Graphics. If the text is empty, Path.Combine returns
        /// the directory alone.
        /// </summary>
        private static string graphicsPath
        {
            get
            {
                if (string.IsNullOrEmpty(_graphicsPath))
                {
                    try
                    {
                        var textBlock = new TextBlock();
                        textBlock.SetResourceReference(TextBlock.TextProperty, "waf:GraphicsPath");
                        // GetEntryAssembly returns null when no managed entry point started the
                        // process, which is why the executing assembly is the fallback.
                        var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                        var directory = Path.GetDirectoryName(assembly.Location);
                        _graphicsPath = Path.Combine(directory, textBlock.Text);					
                    }
                    catch (ResourceReferenceKeyNotFoundException)
                    {
                        // After this message the property returns the empty cache. Every
                        // GetImagePath then yields a bare relative path such as Small\Save.png,
                        // and the message box appears again on each later access.
                        MessageBox.Show("Resource not found. waf:GraphicsPath");
                    }
                }
                return _graphicsPath;
            }
        }

        /// <summary>
        /// Each public GetImageSource overload gets the file path from the matching GetImagePath
        /// and loads it through the private string overload. A path that cannot be converted
        /// therefore yields null instead of an exception.
        /// </summary>
        public static ImageSource GetImageSource(ImageType type)
        {
            return GetImageSource(GetImagePath(type));
        }

        public static ImageSource GetImageSource(ImageTypeXSmall type)
        {
            return GetImageSource(GetImagePath(type));
        }

        public static ImageSource GetImageSource(ImageTypeSmall type)
        {
            return GetImageSource(GetImagePath(type));
        }

        public static ImageSource GetImageSource(ImageTypeMedium type)
        {
            return GetImageSource(GetImagePath(type));
        }

        public static ImageSource GetImageSource(ImageTypeLarge type)
        {
            return GetImageSource(GetImagePath(type));
        }

        public static ImageSource GetImageSource(ImageTypeXLarge type)
        {
            return GetImageSource(GetImagePath(type));
        }

        /// <summary>
        /// Icons use the same loading route; the .ico file is converted like any other image file.
        /// </summary>
        public static ImageSource GetImageSource(IconType type)
        {
            return GetImageSource(GetImagePath(type));
        }

        #endregion

        #region Image path getters

        /// <summary>
        /// Returns a full path for an image stored in the graphics folder itself. An unmapped value
        /// passes an ApplicationException to Tracer.TraceException without throwing and returns an
        /// empty string. That empty string is never combined with the folder, so callers can test
        /// it with string.IsNullOrEmpty.
        /// </summary>
        public static string GetImagePath(ImageType type)
        {
            var path = "";
            switch (type)
            {
                case ImageType.Brand:
                    path = "Brand.gif";
                    break;
                case ImageType.Starting:
                    path = "ApplicationSplash.png";
                    break;
                case ImageType.Information:
                    path = "InformationButton.png";
                    break;
                case ImageType.Waiting:
                    path = "Waiting.gif";
                    break;
                case ImageType.Note:
                	path = "Note_32x32.png";
                	break;
                case ImageType.Print:
                	path = "Print.png";
                	break;
                case ImageType.Save:
                	path = "Save.png";
                	break;
                default:
                    Tracer.TraceException(new ApplicationException("Image file missing for: " + type));
                    break;
            }			
            if (!string.IsNullOrEmpty(path))
            {
                path = Path.Combine(graphicsPath, path);
            }
            return path;
        }

        /// <summary>
        /// Same pattern for the XSmall subfolder. For example, Ascending with graphicsPath
        /// C:\App\Graphics gives C:\App\Graphics\XSmall\Ascending.png.
        /// </summary>
        public static string GetImagePath(ImageTypeXSmall type)
        {
            var path = "";
            switch (type)
            {
                case ImageTypeXSmall.Ascend_Descend:
                    path = "Ascend_Descend.png";
                    break;
                case ImageTypeXSmall.Ascending:
                    path = "Ascending.png";
                    break;
                case ImageTypeXSmall.Close:
                    path = "Close.png";
                    break;
                case ImageTypeXSmall.Descending:
                    path = "Descending.png";
                    break;
                case ImageTypeXSmall.Collapse:
                    path = "Tree_Collapse.png";
                    break;
                case ImageTypeXSmall.Expand:
                    path = "Tree_Expand.png";
                    break;
                case ImageTypeXSmall.Open:
                    path = "Open.png";
                    break;
                default:
                    Tracer.TraceException(new ApplicationException("Image file missing for: " + type));
                    break;
            }
            if (!string.IsNullOrEmpty(path))
            {
                // The subfolder and its backslash are part of the literal, so the file name is
                // joined to the subfolder before Path.Combine adds the root.
                path = Path.Combine(graphicsPath, @"XSmall\"+path);
            }
            return path;
        }
        
        /// <summary>
        /// Mapping for the Small subfolder. Several members map to renamed files: Connected and
        /// Disconnected read VcnConnected.png and VcnDisconnected.png, and Collapse and Expand read
        /// the Tree_ files. WafAnimatedImage loads its Progress_Small and Work_Small GIFs through
        /// this method.
        /// </summary>
        public static string GetImagePath(ImageTypeSmall type)
		{
			var path = "";
			switch (type)
			{
				case ImageTypeSmall.Calendar:
					path = "Calendar.png";
					break;
				case ImageTypeSmall.Caution:
					path = "Caution.png";
					break;
				case ImageTypeSmall.CentralData_0:
					path = "CentralData_0.png";
					break;
				case ImageTypeSmall.CentralData_100:
					path = "CentralData_100.png";
					break;
				case ImageTypeSmall.Close:
					path = "Close.png";
					break;
				case ImageTypeSmall.Copy:
					path = "Copy.png";
					break;
				case ImageTypeSmall.Collapse:
					path = "Tree_Collapse.png";
					break;
				case ImageTypeSmall.Connected:
					path = "VcnConnected.png";
					break;
                case ImageTypeSmall.Disconnected:
                    path = "VcnDisconnected.png";
                    break;
				case ImageTypeSmall.Delete:
					path = "Delete.png";
					break;
				case ImageTypeSmall.Download:
					path = "Download.png";
					break;
                case ImageTypeSmall.DownloadSession:
                    path = "DownloadSession.png";
                    break;
				case ImageTypeSmall.Edit:
					path = "Edit.png";
					break;
				case ImageTypeSmall.Error:
					path = "Error.png";
					break;
				case ImageTypeSmall.Exit:
					path = "Exit.png";
					break;
				case ImageTypeSmall.Expand:
					path = "Tree_Expand.png";
					break;
				case ImageTypeSmall.File:
					path = "File.png";
					break;
				case ImageTypeSmall.Filter:
					path = "Filter.png";
					break;
				case ImageTypeSmall.FinishSession:
					path = "FinishSession.png";
					break;
				case ImageTypeSmall.Help:
					path = "Help.png";
					break;
				case ImageTypeSmall.History:
					path = "History.png";
					break;
				case ImageTypeSmall.Import:
					path = "Import.png";
					break;
				case ImageTypeSmall.Information:
					path = "Information.png";
					break;
				case ImageTypeSmall.Lock:
					path = "Lock.png";
					break;
				case ImageTypeSmall.Logout:
					path = "Logout.png";
					break;
				case ImageTypeSmall.Move_Left:
					path = "Move_Left.png";
					break;
				case ImageTypeSmall.Move_Right:
					path = "Move_Right.png";
					break;
				case ImageTypeSmall.Note:
					path = "Note.png";
					break;
				case ImageTypeSmall.OBD:
					path = "OBD.png";
					break;
				case ImageTypeSmall.Open:
					path = "Open.png";
					break;
				case ImageTypeSmall.Print:
					path = "Print.png";
					break;
				case ImageTypeSmall.ProductAvailable:
					path = "ProductAvailable.png";
					break;
				case ImageTypeSmall.ProductBusy:
					path = "ProductBusy.png";
					break;
				case ImageTypeSmall.ProductConnected:
					path = "ProductConnected.png";
					break;
				case ImageTypeSmall.ProductConnectedNotSelected:
					path = "ProductConnectedNotSelected.png";
					break;
				case ImageTypeSmall.ProductDisconnected:
					path = "ProductDisconnected.png";
					break;
				// The white variant of the progress GIF is the one used in every size folder that
				// has a progress animation.
				case ImageTypeSmall.Progress_Animated:
					path = "Progress_Animated_white.gif";
					break;
				case ImageTypeSmall.Refresh:
					path = "Refresh.png";
					break;
				case ImageTypeSmall.Save:
					path = "Save.png";
					break;
				case ImageTypeSmall.Search:
					path = "Search.png";
					break;
				case ImageTypeSmall.SendOrder:
					path = "SendOrder.png";
					break;
				case ImageTypeSmall.Session:
					path = "Session.png";
					break;
				case ImageTypeSmall.Settings:
					path = "Settings.png";
					break;
				case ImageTypeSmall.Signal:
					path = "Signal.png";
					break;
				case ImageTypeSmall.StatusAlert:
					path = "StatusAlert.png";
					break;
				case ImageTypeSmall.StatusConfirmed:
					path = "StatusConfirmed.png";
					break;
				case ImageTypeSmall.StatusInformation:
					path = "StatusInformation.png";
					break;
				case ImageTypeSmall.StatusWarning:
					path = "StatusWarning.png";
					break;
				case ImageTypeSmall.UserPreferences:
					path = "UserPreferences.png";
					break;
				case ImageTypeSmall.Warning:
					path = "Warning.png";
					break;
				case ImageTypeSmall.Work_Animated:
					path = "Work_Animated.gif";
					break;
				case ImageTypeSmall.StatusNoFaultFound:
					path = "StatusNoFaultFound.png";
					break;
				case ImageTypeSmall.StatusConfirm:
					path = "StatusConfirm.png";
					break;
				case ImageTypeSmall.StatusVerifyFail:
					path = "StatusVerifyFail.png";
					break;
				case ImageTypeSmall.StatusVerifyPass:
					path = "StatusVerifyPass.png";
					break;
				case ImageTypeSmall.StatusVerifyUnknown:
					path = "StatusVerifyUnknown.png";
					break;
				case ImageTypeSmall.StatusPending:
					path = "StatusPending.png";
					break;
				case ImageTypeSmall.StatusUnknown:
					path = "StatusUnknown.png";
					break;
				case ImageTypeSmall.MultipleNodes:
					path = "MultipleNodes.png";
					break;
				case ImageTypeSmall.Angle_Double_Left:
					path = "Angle_Double_Left.png";
					break;
				case ImageTypeSmall.Angle_Double_Right:
					path = "Angle_Double_Right.png";
					break;
				case ImageTypeSmall.Angle_Left:
					path = "Angle_Left.png";
					break;
				case ImageTypeSmall.Angle_Right:
					path = "Angle_Right.png";
					break;
				case ImageTypeSmall.WritingError:
					path = "WritingError.png";
					break;

				// Members of ImageTypeSmall without a case above end here and return an empty
				// path.
				default:
					Tracer.TraceException(new ApplicationException("Image file missing for: " + type));
					break;
			}
			if (!string.IsNullOrEmpty(path))
			{
				path = Path.Combine(graphicsPath, @"Small\"+path);
			}
			return path;
		}

        /// <summary>
        /// Mapping for the Medium subfolder. Unlike the other getters, an unmapped value is
        /// reported through Tracer.TraceError with a format string rather than an
        /// ApplicationException. The returned path is still empty.
        /// </summary>
        public static string GetImagePath(ImageTypeMedium type)
        {
            var path = "";
            switch (type)
            {
                case ImageTypeMedium.Caution:
                    path = "Caution.png";
                    break;
                case ImageTypeMedium.CentralData_0:
                    path = "CentralData_0.png";
                    break;
                case ImageTypeMedium.CentralData_100:
                    path = "CentralData_100.png";
                    break;
                case ImageTypeMedium.Error:
                    path = "Error.png";
                    break;
                case ImageTypeMedium.Help:
                    path = "Help.png";
                    break;
                case ImageTypeMedium.Information:
                    path = "Information.png";
                    break;
                case ImageTypeMedium.Move_Left:
                    path = "Move_Left.png";
                    break;
                case ImageTypeMedium.Move_Right:
                    path = "Move_Right.png";
                    break;
                case ImageTypeMedium.Note:
                    path = "Note.png";
                    break;
                case ImageTypeMedium.Progress_Animated:
                    path = "Progress_Animated_white.gif";
                    break;
                case ImageTypeMedium.Warning:
                    path = "Warning.png";
                    break;
                case ImageTypeMedium.Work_Animated:
                    path = "Work_Animated.gif";
                    break;
                case ImageTypeMedium.Angle_Double_Left:
					path = "Angle_Double_Left.png";
					break;
				case ImageTypeMedium.Angle_Double_Right:
					path = "Angle_Double_Right.png";
					break;
				case ImageTypeMedium.Angle_Left:
					path = "Angle_Left.png";
					break;
				case ImageTypeMedium.Angle_Right:
					path = "Angle_Right.png";
					break;
                default:
                    Tracer.TraceError("Image file missing for: '{0}'.", type);
                    break;
            }			
            if (!string.IsNullOrEmpty(path))
            {
                path = Path.Combine(graphicsPath, @"Medium\"+path);
            }
            return path;
        }

		/// <summary>
		/// Mapping for the Large subfolder, which WafAnimatedImage also uses for Progress_Large and
		/// Work_Large. The verbatim @ prefix on the GIF names changes nothing, since they contain
		/// no backslashes.
		/// </summary>
		public static string GetImagePath(ImageTypeLarge type)
		{
			var path = "";
			switch (type)
			{
                case ImageTypeLarge.Authorization:
                    path = "Authorization.png";
                    break;
                case ImageTypeLarge.Caution:
					path = "Caution.png";
					break;
				case ImageTypeLarge.Error:
					path = "Error.png";
					break;
				case ImageTypeLarge.Help:
					path = "Help.png";
					break;
				case ImageTypeLarge.Information:
					path = "Information.png";
					break;
				case ImageTypeLarge.Progress_Animated:
					path = @"Progress_Animated_white.gif";
					break;
				case ImageTypeLarge.Question:
					path = "Question.png";
					break;
				case ImageTypeLarge.Warning:
					path = "Warning.png";
					break;
				case ImageTypeLarge.Work_Animated:
					path = @"Work_Animated.gif";
					break;
                case ImageTypeLarge.Battery_Charge:
                    path = "Battery_32x32.png";
                    break;
                case ImageTypeLarge.Angle_Double_Left:
					path = "Angle_Double_Left.png";
					break;
				case ImageTypeLarge.Angle_Double_Right:
					path = "Angle_Double_Right.png";
					break;
				case ImageTypeLarge.Angle_Left:
					path = "Angle_Left.png";
					break;
				case ImageTypeLarge.Angle_Right:
					path = "Angle_Right.png";
					break;
                default:
					Tracer.TraceException(new ApplicationException("Image file missing for: " + type));
					break;
			}			
			if (!string.IsNullOrEmpty(path))
			{
				path = Path.Combine(graphicsPath, @"Large\"+path);
			}
			return path;
		}
        
        /// <summary>
        /// Mapping for the XLarge subfolder, with a single entry. Any other value can only come
        /// from a cast integer, and it falls to the default branch.
        /// </summary>
        public static string GetImagePath(ImageTypeXLarge type)
        {
            var path = "";
            switch (type)
            {
                case ImageTypeXLarge.Progress_Animated:
                    path = @"Progress_Animated_white.gif";
                    break;
                default:
                    Tracer.TraceException(new ApplicationException("Image file missing for: " + type));
                    break;
            }
            if (!string.IsNullOrEmpty(path))
            {
                path = Path.Combine(graphicsPath, @"XLarge\" + path);
            }
            return path;
        }

        /// <summary>
        /// Maps icons to .ico files in the root of the graphics folder. It is reachable only
        /// through GetImageSource(IconType).
        /// </summary>
        private static string GetImagePath(IconType type)
        {
            var path = "";
            switch (type)
            {
                case IconType.Application:
                    path = "Application.ico";
                    break;
                case IconType.Settings:
                    path = "Settings.ico";
                    break;
                case IconType.Question:
                    path = "Question.ico";
                    break;
                case IconType.Error:
                    path = "Error.ico";
                    break;
                case IconType.Warning:
                    path = "Warning.ico";
                    break;
                case IconType.Info:
                    path = "Info.ico";
                    break;
                case IconType.Help:
                    path = "Help.ico";
                    break;
                default:
                    Tracer.TraceException(new ApplicationException("Image file missing for: " + type));
                    break;
            }
            if (!string.IsNullOrEmpty(path))
            {
                path = Path.Combine(graphicsPath, path);
            }
            return path;
        }

        #endregion

        /// <summary>
        /// Gets the image from a path.
        /// </summary>
        private static ImageSource GetImageSource(string imageUri)
        {
            // ImageSourceConverter reads the file path string as a URI and builds an image from
            // it. Every exception the conversion raises is swallowed and null is returned, so
            // callers and bindings get no image rather than an error.
            try
            {
                return (ImageSource)new ImageSourceConverter().ConvertFromInvariantString(imageUri);
            }
            catch { return null; }
        }
    }
}
