/*
 * Shows a main image with a second, smaller overlay image laid over it, driven by five dependency
 * properties. Each property's change callback passes the new value to a static Update method,
 * which copies it onto the named parts Main or Overlay; the Update methods return without effect
 * until the control is initialized. OverlayVisibleFunction and OverlayIsVisible share one path:
 * both end in UpdateOverlayIsVisibleProperty, where a set function overrides the bool. Overlay
 * position is applied again on Loaded.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Alrinor.Resources.Controls
{
    /// <summary>
    /// Interaction logic for OverlayImage.xaml
    /// </summary>
    public partial class OverlayImage : UserControl
    {
        #region // C-Tor /////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Every other constructor chains here, so the XAML parts exist before any property is
        /// assigned.
        /// </summary>
        public OverlayImage()
        {
            InitializeComponent();

            // Needed because OverlayPosition starts at its default, BottomRight, and WPF raises no
            // change callback for a value that never changes, so that alignment would otherwise
            // never reach Overlay.
            Loaded += OnLoaded;
        }

        /// <summary>
        /// These overloads chain toward the four-argument bool form, filling in a null overlay,
        /// BottomRight and a visible overlay in turn.
        /// </summary>
        public OverlayImage(ImageSource mainImageSource) : this(mainImageSource, null)
        {
        }

        public OverlayImage(ImageSource mainImageSource, ImageSource overlayImageSource) : this(mainImageSource, overlayImageSource, EOverlayPosition.BottomRight)
        {
        }

        public OverlayImage(ImageSource mainImageSource, ImageSource overlayImageSource, EOverlayPosition position) : this(mainImageSource, overlayImageSource, position, true)
        {
        }

        /// <summary>
        /// Setting each property raises its change callback only when the value differs from the
        /// current one, so passing the defaults (null, BottomRight) does nothing here.
        /// </summary>
        public OverlayImage(ImageSource mainImageSource, ImageSource overlayImageSource, EOverlayPosition position, Func<bool> overlayIsVisible) : this()
        {
            MainSource = mainImageSource;

            OverlaySource = overlayImageSource;

            OverlayPosition = position;

            OverlayVisibleFunction = overlayIsVisible;
        }

        /// <summary>
        /// Same as the function overload, but stores a fixed bool instead of a function.
        /// </summary>
        public OverlayImage(ImageSource mainImageSource, ImageSource overlayImageSource, EOverlayPosition position, bool overlayIsVisible) : this()
        {
            MainSource = mainImageSource;

            OverlaySource = overlayImageSource;

            OverlayPosition = position;

            OverlayIsVisible = overlayIsVisible;
        }

        /// <summary>
        /// Reapplies only the position; sources and visibility are not re-pushed here.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            UpdateOverlayPositionProperty(this, OverlayPosition);
        }

        #endregion

        #region // MainSource //////////////////////////////////////////////////////////////////

        [Category("Common Properties")]
        [Description("Source for Image using full space")]
        public ImageSource MainSource
        {
            get => (ImageSource)GetValue(MainSourceProperty);
            set => SetValue(MainSourceProperty, value);
        }

        /// <summary>
        /// The default is null; each change is copied onto the Main image part.
        /// </summary>
        public static readonly DependencyProperty MainSourceProperty = DependencyProperty.Register(nameof(MainSource), typeof(ImageSource), typeof(OverlayImage), new PropertyMetadata(null, OnMainSourcePropertyChanged));

        private static void OnMainSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // If d is not an OverlayImage, the cast yields null and the update method returns
            // without effect.
            UpdateMainSourceProperty(d as OverlayImage, (ImageSource)e.NewValue);
        }

        private static void UpdateMainSourceProperty(OverlayImage control, ImageSource newvalue)
        {
            if (control == null) return;
            // Before initialization the new value is kept in the dependency property but not
            // copied onto Main.
            if (!control.IsInitialized) return;
            control.Main.Source = newvalue;
        }
        #endregion
        #region // OverlaySource ////////////////////////////////////////////////////////////////

        [Category("Common Properties")]
        [Description("Source for Overlay Image")]
        public ImageSource OverlaySource
        {
            get => (ImageSource)GetValue(OverlaySourceProperty);
            set => SetValue(OverlaySourceProperty, value);
        }

        public static readonly DependencyProperty OverlaySourceProperty = DependencyProperty.Register(nameof(OverlaySource), typeof(ImageSource), typeof(OverlayImage), new PropertyMetadata(null, OnOverlaySourcePropertyChanged));

        private static void OnOverlaySourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpdateOverlaySourceProperty(d as OverlayImage, (ImageSource)e.NewValue);
        }

        private static void UpdateOverlaySourceProperty(OverlayImage control, ImageSource newvalue)
        {
            if (control == null) return;
            if (!control.IsInitialized) return;
            control.Overlay.Source = newvalue;
        }
        #endregion
        #region // OverlayPosition /////////////////////////////////////////////////////////////

        [Category("Common Properties")]
        [Description("Place where overlay is displayed")]
        public EOverlayPosition OverlayPosition
        {
            get => (EOverlayPosition)GetValue(OverlayPositionProperty);
            set => SetValue(OverlayPositionProperty, value);
        }

        /// <summary>
        /// The default BottomRight matches the position the constructor overloads pass in.
        /// </summary>
        public static readonly DependencyProperty OverlayPositionProperty = DependencyProperty.Register(nameof(OverlayPosition), typeof(EOverlayPosition), typeof(OverlayImage), new PropertyMetadata(EOverlayPosition.BottomRight, OnOverlayPositionPropertyChanged));

        private static void OnOverlayPositionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpdateOverlayPositionProperty(d as OverlayImage, (EOverlayPosition)e.NewValue);
        }

        private static void UpdateOverlayPositionProperty(OverlayImage control, EOverlayPosition newvalue)
        {
            if (control == null) return;
            if (!control.IsInitialized) return;
            // Each position is two alignments of the Overlay part inside the control; for example,
            // TopRight gives Right and Top, placing the overlay in the upper right corner.
            switch (newvalue)
            {
                case EOverlayPosition.Center:
                    control.Overlay.HorizontalAlignment = HorizontalAlignment.Center;
                    control.Overlay.VerticalAlignment = VerticalAlignment.Center;
                    break;
                case EOverlayPosition.BottomLeft:
                    control.Overlay.HorizontalAlignment = HorizontalAlignment.Left;
                    control.Overlay.VerticalAlignment = VerticalAlignment.Bottom;
                    break;
                case EOverlayPosition.BottomRight:
                    control.Overlay.HorizontalAlignment = HorizontalAlignment.Right;
                    control.Overlay.VerticalAlignment = VerticalAlignment.Bottom;
                    break;
                case EOverlayPosition.TopLeft:
                    control.Overlay.HorizontalAlignment = HorizontalAlignment.Left;
                    control.Overlay.VerticalAlignment = VerticalAlignment.Top;
                    break;
                case EOverlayPosition.TopRight:
                    control.Overlay.HorizontalAlignment = HorizontalAlignment.Right;
                    control.Overlay.VerticalAlignment = VerticalAlignment.Top;
                    break;
                default:
                    // Only the five named positions are handled; any other value cast to the enum,
                    // such as (EOverlayPosition)99, throws here.
                    throw new ArgumentOutOfRangeException(nameof(newvalue), newvalue, null);
            }
        }
        #endregion
        #region // OverlayVisibleFunction ///////////////////////////////////////////////////////

        [Category("Common Properties")]
        [Description("If a function is set, the OverlayIsVisible will get its value from this function")]
        public Func<bool> OverlayVisibleFunction
        {
            get => (Func<bool>)GetValue(OverlayVisibleFunctionProperty);
            set => SetValue(OverlayVisibleFunctionProperty, value);
        }

        /// <summary>
        /// A delegate stored as a dependency property; it is evaluated only when this property or
        /// OverlayIsVisible changes, not when whatever it reads changes.
        /// </summary>
        public static readonly DependencyProperty OverlayVisibleFunctionProperty = DependencyProperty.Register(nameof(OverlayVisibleFunction), typeof(Func<bool>), typeof(OverlayImage), new PropertyMetadata(null, OnOverlayVisibleFunctionPropertyChanged));

        private static void OnOverlayVisibleFunctionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpdateOverlayVisibleFunctionProperty(d as OverlayImage, (Func<bool>)e.NewValue);
        }

        private static void UpdateOverlayVisibleFunctionProperty(OverlayImage control, Func<bool> newvalue)
        {
            if (control == null) return;
            if (!control.IsInitialized) return;
            // Builds change arguments by hand and calls the OverlayIsVisible callback directly, so
            // the OverlayIsVisible value itself is not changed. With a null function, the new
            // value falls back to the current OverlayIsVisible, which restores the bool-driven
            // visibility.
            OnOverlayIsVisiblePropertyChanged(control, new DependencyPropertyChangedEventArgs(OverlayIsVisibleProperty, control.OverlayIsVisible, newvalue != null ? newvalue() : control.OverlayIsVisible));
        }
        #endregion
        #region // OverlayIsVisible ///////////////////////////////////////////////////////////

        [Category("Common Properties")]
        [Description("Set true for visible and false for collapsed")]
        public bool OverlayIsVisible
        {
            get => (bool)GetValue(OverlayIsVisibleProperty);
            set => SetValue(OverlayIsVisibleProperty, value);
        }

        /// <summary>
        /// Defaults to true, so the overlay shows unless something sets it otherwise.
        /// </summary>
        public static readonly DependencyProperty OverlayIsVisibleProperty = DependencyProperty.Register(nameof(OverlayIsVisible), typeof(bool), typeof(OverlayImage), new PropertyMetadata(true, OnOverlayIsVisiblePropertyChanged));

        private static void OnOverlayIsVisiblePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpdateOverlayIsVisibleProperty(d as OverlayImage, (bool)e.NewValue);
        }

        private static void UpdateOverlayIsVisibleProperty(OverlayImage control, bool newvalue)
        {
            if (control == null) return;
            if (!control.IsInitialized) return;
            // A set function wins over the bool: with OverlayIsVisible true and a function
            // returning false, Overlay is collapsed while OverlayIsVisible still reads true. On
            // the path from OverlayVisibleFunction, the function has already been called once to
            // build the arguments, and is called again here.
            if (control.OverlayVisibleFunction != null) newvalue = control.OverlayVisibleFunction();
            control.Overlay.Visibility = newvalue ? Visibility.Visible : Visibility.Collapsed;
        }
        #endregion
    }
}
