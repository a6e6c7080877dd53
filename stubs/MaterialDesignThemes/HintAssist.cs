// Stand-in for MaterialDesignThemes.Wpf's HintAssist: the hint text attached to a control.
using System.Windows;

namespace MaterialDesignThemes.Wpf
{
    public static class HintAssist
    {
        public static readonly DependencyProperty HintProperty =
            DependencyProperty.RegisterAttached("Hint", typeof(object), typeof(HintAssist), new PropertyMetadata(null));

        public static void SetHint(DependencyObject element, object value) => element.SetValue(HintProperty, value);
    }
}
