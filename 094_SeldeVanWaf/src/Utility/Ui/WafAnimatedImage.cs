/*
 * Plays an animated GIF inside a WPF Image by loading it as a GDI+ Bitmap and letting
 * ImageAnimator advance its frames. ImageType picks one of the progress or work GIFs from Images
 * and writes its path into GIFSource, whose change callback loads the Bitmap. RunAnimation starts
 * or stops ImageAnimator, and when HideWhenNotRunning is set it collapses the control while
 * stopped. Frame-change events arrive on the animator's own thread, so each one is posted to the
 * Dispatcher, where the current frame is copied into a BitmapSource and assigned to Source.
 * ImageType is applied only after the first start, which performs the initial lookup.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace SeldeVan.Waf.Utility.Ui
{
	public class WafAnimatedImage : System.Windows.Controls.Image
	{

		#region Delegates

		private delegate void UpdateWpfValueDelegate(DependencyProperty dp, object value);
		private delegate void OnFrameChangedDelegate();

		#endregion

		#region DLLImports

		[DllImport("gdi32.dll")]
		public static extern IntPtr DeleteObject(IntPtr hDc);  // getting rid of GarbageCollector issues from Bitmap.GetHBitmap()
		#endregion

		#region Dependency Properties
		public static readonly DependencyProperty ImageTypeProperty =
			DependencyProperty.Register("ImageType", typeof(ImgType), typeof(WafAnimatedImage),
			new UIPropertyMetadata(ImgType.None, ImageType_Changed));

		public static readonly DependencyProperty GIFSourceProperty =
			DependencyProperty.Register("GIFSource", typeof(string), typeof(WafAnimatedImage),
			new UIPropertyMetadata("", GIFSource_Changed));

		public static readonly DependencyProperty HideWhenNotRunningProperty =
			DependencyProperty.Register("HideWhenNotRunning", typeof(bool), typeof(WafAnimatedImage),
			new UIPropertyMetadata(true, HideWhenNotRunning_Changed));

		public static readonly DependencyProperty RunAnimationProperty =
			DependencyProperty.Register("RunAnimation", typeof(bool), typeof(WafAnimatedImage),
			new UIPropertyMetadata(false, RunAnimation_Changed));
		#endregion

		#region Private Variables
		/// <summary>
		/// The GDI+ image being animated. This control owns it and disposes it whenever GIFSource
		/// changes.
		/// </summary>
		private Bitmap bitmap = null;
		/// <summary>
		/// Set on the first PlayAnimation and never cleared. Before that, ImageType changes are
		/// stored but are not turned into a GIFSource.
		/// </summary>
		private bool isInitialized = false;
		#endregion

		/// <summary>
		/// Progress and Work members select the progress or work GIF at the named size. None clears
		/// GIFSource.
		/// </summary>
		public enum ImgType
		{
			Progress_Small,
			Progress_Medium,
			Progress_Large,
			Progress_XLarge,
			Work_Small,
			Work_Medium,
			Work_Large,
			None
		}

		#region Constructor
		public WafAnimatedImage()
		{
		}

		/// <summary>
		/// Only stores ImageType; nothing is loaded until RunAnimation first becomes true.
		/// </summary>
		public WafAnimatedImage(ImgType imageType)
			: this()
		{
			ImageType = imageType;
		}

		public WafAnimatedImage(ImgType imageType, bool hideWhenNotRunning)
			: this()
		{
			ImageType = imageType;
			HideWhenNotRunning = hideWhenNotRunning;
		}

		#endregion

		#region Accesors
		public ImgType ImageType
		{
			get { return (ImgType)GetValue(ImageTypeProperty); }
			set { SetValue(ImageTypeProperty, value); }
		}

		public string GIFSource
		{
			get { return (string)GetValue(GIFSourceProperty); }
			set
			{
				SetValue(GIFSourceProperty, value);
			}
		}

		public bool HideWhenNotRunning
		{
			get { return (bool)GetValue(HideWhenNotRunningProperty); }
			set { SetValue(HideWhenNotRunningProperty, value); }
		}

		public bool RunAnimation
		{
			get
			{
				return (bool)GetValue(RunAnimationProperty);
			}
			set
			{
				// A call from a worker thread is marshalled with a synchronous Dispatcher.Invoke
				// at Render priority. Bindings and XAML write through SetValue directly and bypass
				// this setter.
				if (Dispatcher.CheckAccess())
				{
					SetValue(RunAnimationProperty, value);
				}
				else
				{
					var del = new UpdateWpfValueDelegate(SetValue);
					object[] objValues = { RunAnimationProperty, value };
					Dispatcher.Invoke(del, DispatcherPriority.Render, objValues);
				}
			}
		}

		#endregion

		#region Event Handlers

		private static void ImageType_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((WafAnimatedImage)d).SetImageType();
		}

		private static void GIFSource_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((WafAnimatedImage)d).SetImageGIFSource();
		}

		private static void HideWhenNotRunning_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
		}

		private static void RunAnimation_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((WafAnimatedImage)d).SetRunAnimation();
		}

		#endregion

		#region Methods

		private void SetImageType()
		{
			if (isInitialized)
			{
				InitImageType();
			}
		}

		private void InitImageType()
		{
			try
			{
				try
				{
					// FindResource throws when the style key is missing; that case is ignored and
					// the current style stays.
					this.Style = (Style) FindResource("waf:AnimatedImage");
				}
				catch { }
				if (ImageType == ImgType.Progress_Small)
				{
					GIFSource = Images.GetImagePath(Images.ImageTypeSmall.Progress_Animated);
				}

				if (ImageType == ImgType.Progress_Medium)
				{
					GIFSource = Images.GetImagePath(Images.ImageTypeMedium.Progress_Animated);
				}
				else if (ImageType == ImgType.Progress_Large)
				{
					GIFSource = Images.GetImagePath(Images.ImageTypeLarge.Progress_Animated);
				}
				else if (ImageType == ImgType.Progress_XLarge)
				{
					GIFSource = Images.GetImagePath(Images.ImageTypeXLarge.Progress_Animated);
				}
				else if (ImageType == ImgType.Work_Small)
				{
					GIFSource = Images.GetImagePath(Images.ImageTypeSmall.Work_Animated);
				}
				else if (ImageType == ImgType.Work_Medium)
				{
					GIFSource = Images.GetImagePath(Images.ImageTypeMedium.Work_Animated);
				}
				else if (ImageType == ImgType.Work_Large)
				{
					GIFSource = Images.GetImagePath(Images.ImageTypeLarge.Work_Animated);
				}
                else if (ImageType == ImgType.None && isInitialized)
                {
                    // With ImageType None after the first start, this unloads any bitmap. A
                    // GIFSource set directly before the first start is kept.
                    GIFSource = null;
                }
			}
			catch
			{ }
		}

		/// <summary>
		/// Each change first stops and disposes the previous bitmap, so only one Bitmap is held at
		/// a time. The new file is loaded but not yet shown, because Source is set only when the
		/// animator reports a frame. A path that does not exist leaves bitmap null, and any load
		/// error is swallowed.
		/// </summary>
		private void SetImageGIFSource()
		{
			try
			{
				if (bitmap != null)
				{
					ImageAnimator.StopAnimate(bitmap, OnFrameChanged);
					bitmap.Dispose();
					bitmap = null;
				}

                if (string.IsNullOrEmpty(GIFSource))
                {
                    Source = null;
                    InvalidateVisual();
                    return;
                }

				if (File.Exists(GIFSource))
				{
					// Stretch None shows the frames at their pixel size.
					Stretch = Stretch.None;
					bitmap = (Bitmap)System.Drawing.Image.FromFile(GIFSource);
				}

				if (isInitialized && RunAnimation)
				{
					PlayAnimation();
				}
			}
			catch
			{ }
		}

		public void SetRunAnimation()
		{
			if(RunAnimation)
				PlayAnimation();
			else
				PauseAnimation();
		}

		private void PlayAnimation()
		{
			if (!isInitialized)
			{
				InitImageType();
				isInitialized = true;
			}

			// Without a loaded bitmap, starting does nothing and the control's visibility is left
			// unchanged.
			if (bitmap != null)
			{
				if (Visibility != Visibility.Visible)
				{
					Visibility = Visibility.Visible;
				}
				ImageAnimator.Animate(bitmap, OnFrameChanged);
			}
		}

		private void PauseAnimation()
		{
			ImageAnimator.StopAnimate(bitmap, OnFrameChanged);
			// HideWhenNotRunning defaults to true, so a stopped control is collapsed unless that
			// property is cleared.
			if (HideWhenNotRunning)
			{
				Visibility = Visibility.Collapsed;
			}
		}

		private static BitmapSource GetBitmapSource(Bitmap bitmap)
		{
			// GetHbitmap creates a separate GDI bitmap that the caller must free. The handle is
			// deleted once the BitmapSource has been built; otherwise each frame would leave one
			// GDI object behind.
			IntPtr hBitmap = bitmap.GetHbitmap();
			BitmapSource bitmapSource = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
			DeleteObject(hBitmap);
			return bitmapSource;
		}

		/// <summary>
		/// BeginInvoke returns at once, so the animator thread never waits for the UI thread.
		/// </summary>
		private void OnFrameChanged(object sender, EventArgs e)
		{
			// to dispatch the new frame to the main thread
			Dispatcher.BeginInvoke(DispatcherPriority.Normal, new OnFrameChangedDelegate(OnFrameChangedInMainThread));
		}

		private void OnFrameChangedInMainThread()
		{
			// UpdateFrames moves the bitmap to the frame the animator's timing calls for, so the
			// copy made next shows that frame.
			ImageAnimator.UpdateFrames(bitmap);
			if (bitmap != null)
			{
				Source = GetBitmapSource(bitmap);
			}
			InvalidateVisual();
		}

		#endregion

	}
}
