/*
 * Lets a PasswordBox's password be bound through the BoundPassword attached property, since
 * Password itself is not bindable. Setting BindPassword to true hooks PasswordChanged. Typing then
 * copies the text into BoundPassword, and a BoundPassword change coming from the binding is
 * written back into the box. The private UpdatingPassword flag stops the value the box just
 * produced from being written back into it.
 */
using System.Windows;
using System.Windows.Controls;

namespace SeldeVan.Waf.ReportingService.UI.Views
{
  public static class PasswordBoxAssistant
  {

    public static readonly DependencyProperty BoundPassword =
        DependencyProperty.RegisterAttached("BoundPassword", typeof(string), typeof(PasswordBoxAssistant), new PropertyMetadata(string.Empty, OnBoundPasswordChanged));

    public static readonly DependencyProperty BindPassword = DependencyProperty.RegisterAttached(
      "BindPassword", typeof(bool), typeof(PasswordBoxAssistant), new PropertyMetadata(false, OnBindPasswordChanged));

    private static readonly DependencyProperty UpdatingPassword =
        DependencyProperty.RegisterAttached("UpdatingPassword", typeof(bool), typeof(PasswordBoxAssistant), new PropertyMetadata(false));

    private static void OnBoundPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var box = d as PasswordBox;

      if (d == null || !GetBindPassword(d))
      {
        return;
      }

      // Unhooked while Password is set so the programmatic change does not re-enter
      // HandlePasswordChanged; the -= before += keeps a single subscription.
      box.PasswordChanged -= HandlePasswordChanged;

      var newPassword = (string)e.NewValue;

      // Skipped when the change came from the box itself, so the user's own typing is not
      // overwritten.
      if (!GetUpdatingPassword(box))
      {
        box.Password = newPassword;
      }

      box.PasswordChanged += HandlePasswordChanged;
    }

    private static void OnBindPasswordChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
    {
      var box = dp as PasswordBox;

      if (box == null)
      {
        return;
      }

      // The old and new flag decide the hookup: true to false unhooks, and false to true hooks.
      var wasBound = (bool)e.OldValue;
      var needToBind = (bool)e.NewValue;

      if (wasBound)
      {
        box.PasswordChanged -= HandlePasswordChanged;
      }

      if (needToBind)
      {
        box.PasswordChanged += HandlePasswordChanged;
      }
    }

    private static void HandlePasswordChanged(object sender, RoutedEventArgs e)
    {
      var box = sender as PasswordBox;

      // set a flag to indicate that we're updating the password
      SetUpdatingPassword(box, true);
      // push the new password into the BoundPassword property
      SetBoundPassword(box, box.Password);
      // Cleared only after the push, because OnBoundPasswordChanged runs during SetBoundPassword
      // and reads the flag.
      SetUpdatingPassword(box, false);
    }

    public static void SetBindPassword(DependencyObject dp, bool value)
    {
      dp.SetValue(BindPassword, value);
    }

    public static bool GetBindPassword(DependencyObject dp)
    {
      return (bool)dp.GetValue(BindPassword);
    }

    public static string GetBoundPassword(DependencyObject dp)
    {
      return (string)dp.GetValue(BoundPassword);
    }

    public static void SetBoundPassword(DependencyObject dp, string value)
    {
      dp.SetValue(BoundPassword, value);
    }

    private static bool GetUpdatingPassword(DependencyObject dp)
    {
      return (bool)dp.GetValue(UpdatingPassword);
    }

    private static void SetUpdatingPassword(DependencyObject dp, bool value)
    {
      dp.SetValue(UpdatingPassword, value);
    }
  }
}
