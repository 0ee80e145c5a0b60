/*
 * Shows a fixed-height warning strip only while Caps Lock is on, and otherwise hides it with zero
 * height. Nothing updates it by itself, so callers must call the display method with a width
 * whenever the key state should be checked again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SeldeVan.Baf.Ui.Common.Views
{
    /// <summary>
    /// Logique d'interaction pour CapsLockOnWarningMessageUserControl.xaml
    /// </summary>
    public partial class CapsLockOnWarningMessageUserControl : UserControl
    {
        #region Const
        private const int ControlHeight = 25;
        #endregion

        #region Constructor
        public CapsLockOnWarningMessageUserControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Method
        public void DisplayWarningMessageOnCapsLockOn(int width)
        {
            // Toggled tracks the lock state, not whether the key is held down.
            if (Keyboard.GetKeyStates(System.Windows.Input.Key.Capital).HasFlag(KeyStates.Toggled))
            {
                Visibility = Visibility.Visible;
                Width = width;
                Height = ControlHeight;
            }
            else
            {
                HideWarningMessagePopupControl();
            }
        }

        public void HideWarningMessagePopupControl()
        {
            // Hidden still keeps its layout space, so zero height is needed to remove it.
            Visibility = Visibility.Hidden;
            Height = 0;
        }
        #endregion
    }
}
