using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Rentedex.Keyboard.Handlers;

namespace Rentedex.Keyboard
{
    /// <summary>
    /// Class controlling the input method editor implemented as a keyboard.
    /// </summary>
    /// <remarks>Designed to be aware of top level controls.</remarks>
    public partial class InputKeyboard
    {
        private const char SPACE_CHAR = ' ';

        private const string EXPANDED_STATE = "ExpandedViewState";
        private const string COLLAPSED_STATE = "CollapsedViewState";

        private const string UN_MODIFIED_STATE = "NoModifiedState";
        private const string SHIFT_MODIFIED_STATE = "ShiftModifiedState";
        private const string SYMBOL_MODIFIED_STATE = "SymbolModifiedState";

        /// <summary>
        /// Identifies the <see cref="X"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty XProperty =
            DependencyProperty.Register("X", typeof(double), typeof(InputKeyboard), new PropertyMetadata(double.PositiveInfinity, OnXChanged));

        /// <summary>
        /// Identifies the <see cref="Y"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty YProperty =
            DependencyProperty.Register("Y", typeof(double), typeof(InputKeyboard), new PropertyMetadata(double.PositiveInfinity, OnYChanged));

        /// <summary>
        /// Identifies the <see cref="InShiftMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty InShiftModeProperty =
            DependencyProperty.Register("InShiftMode", typeof(bool), typeof(InputKeyboard), new PropertyMetadata(false, OnInShiftModeChanged));

        /// <summary>
        /// Identifies the <see cref="InSymbolMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty InSymbolModeProperty =
            DependencyProperty.Register("InSymbolMode", typeof(bool), typeof(InputKeyboard), new PropertyMetadata(false, OnInSymbolModeChanged));

        /// <summary>
        /// Identifies the <see cref="IsCollapsed"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCollapsedProperty =
            DependencyProperty.Register("IsCollapsed", typeof(bool), typeof(InputKeyboard), new PropertyMetadata(false, OnIsCollapsedChanged));

        /// <summary>
        /// Event called when a key is pressed.
        /// </summary>
        public event EventHandler<KeyPressedEventArgs> KeyPressed;

        /// <summary>
        /// Event called when the backspace key is pressed.
        /// </summary>
        public event EventHandler BackspaceKeyPressed;

        /// <summary>
        /// Event called when the mouse left button has been pressed to moved the keyboard.
        /// </summary>
        public event MouseEventHandler DragBegun;

        /// <summary>
        /// Event called when the mouse left button has been released to set the keyboard position.
        /// </summary>
        public event MouseEventHandler DragFinished;

        /// <summary>
        /// Event called when the keyboard is moving following the drag input of the user.
        /// </summary>
        public event MouseEventHandler Dragging;

        /// <summary>
        /// Initializes a new keyboard of the <see cref="InputKeyboard"/> type.
        /// </summary>
        public InputKeyboard()
        {
            // Named parts such as KeyboardPopup, LayoutBorder and TitleText exist only after
            // InitializeComponent, so it must come first.
            this.InitializeComponent();

            // Every instance is tracked, held by a weak reference, so full-screen changes reach it
            // without the manager keeping it alive.
            InputKeyboardManager.Attach(this);
            // Self data context lets the XAML bind to this control's own dependency properties.
            this.DataContext = this;

            // Used to maintain a base line for the mouse position when dragging.
            this.LayoutBorder.MouseLeftButtonDown += this.OnMouseLeftButtonDown;

            // At design time no handler ever opens the popup, so it is forced open to make the
            // layout visible in the designer.
            this.Loaded += (s, e) =>
                               {
                                   if (IsDesignTime())
                                   {
                                       this.KeyboardPopup.IsOpen = true;
                                   }
                               };
        }

        /// <summary>
        /// Gets or sets the <c>state</c> of the input keyboard.
        /// </summary>
        /// <remarks>When set, indicates to the keyboard to switch visually to the collapsed or expanded state.</remarks>
        public bool IsCollapsed
        {
            get { return (bool)this.GetValue(IsCollapsedProperty); }
            set { this.SetValue(IsCollapsedProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether the keyboard is in shift mode.
        /// </summary>
        public bool InShiftMode
        {
            get { return (bool)GetValue(InShiftModeProperty); }
            set { SetValue(InShiftModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether the keyboard is in symbol mode.
        /// </summary>
        public bool InSymbolMode
        {
            get { return (bool)GetValue(InSymbolModeProperty); }
            set { SetValue(InSymbolModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the horizontal position to set for the keyboard.
        /// </summary>
        private double X
        {
            get { return (double) GetValue(XProperty); }
            set { SetValue(XProperty, value); }
        }

        /// <summary>
        /// Gets or sets the vertical position to set for the keyboard.
        /// </summary>
        private double Y
        {
            get { return (double) GetValue(YProperty); }
            set { SetValue(YProperty, value); }
        }

        /// <summary>
        /// Requests a keyboard attached to a handler.
        /// </summary>
        /// <param name="handler"></param>
        /// <param name="keyboardTitle">Title to set when the keyboard is shown.</param>
        /// <param name="visibleInNonFullScreenMode">
        /// <c>true</c> if we want to show the keyboard also outside full screen mode, otherwise <c>false</c>.
        /// </param>
        public void AttachTo(IInputKeyboardHandler handler, string keyboardTitle, bool visibleInNonFullScreenMode)
        {
            if (handler == null) throw new ArgumentNullException("handler");

            // Swapping the handler, the visibility flag and the popup state happens under one lock
            // so DetachFrom cannot interleave halfway.
            lock (this._lock)
            {
                // The previous owner is told it lost the keyboard before the new one takes over.
                if (_handler != null) _handler.KeyboardDetached();

                this._handler = handler;
                this._visibleInNonFullScreenMode = visibleInNonFullScreenMode;

                // Each new owner starts with plain lowercase letters. The checks avoid raising
                // change callbacks and state transitions when a mode is already off.
                if (this.InShiftMode) this.InShiftMode = false;
                if (this.InSymbolMode) this.InSymbolMode = false;

                this.TitleText.Text = string.IsNullOrEmpty(keyboardTitle) ? string.Empty : keyboardTitle;

                // Outside full screen the popup opens only if the caller asked for it. Otherwise
                // it follows the current full-screen state.
                if (visibleInNonFullScreenMode)
                {
                    this.KeyboardPopup.IsOpen = true;
                }
                else
                {
                    this.KeyboardPopup.IsOpen = Application.Current.Host.Content.IsFullScreen;
                }

                // The new owner is told it has the keyboard once the popup and title are set.
                handler.KeyboadAttached();
            }
        }

        /// <summary>
        /// Requests a keyboard detached from its handler.
        /// </summary>
        /// <param name="handler"></param>
        public void DetachFrom(IInputKeyboardHandler handler)
        {
            lock (this._lock)
            {
                // Only the current owner may detach. A stale handler that was already replaced by
                // AttachTo is ignored, so it cannot close the keyboard for the new owner.
                if (this._handler != handler) return;

                // The owner is notified before the field is cleared, because the call goes through
                // _handler.
                this._handler.KeyboardDetached();
                this.KeyboardPopup.IsOpen = false;
                this.TitleText.Text = string.Empty;
                this._handler = null;
                this._visibleInNonFullScreenMode = false;
            }
        }

        private void ToggleKeyboard_Click(object sender, RoutedEventArgs e)
        {
            this.IsCollapsed = !this.IsCollapsed;
        }

        private void ShiftKey_Click(object sender, RoutedEventArgs e)
        {
            this.InShiftMode = !this.InShiftMode;
        }

        private void SymbolKey_Click(object sender, RoutedEventArgs e)
        {
            this.InSymbolMode = !this.InSymbolMode;
        }

        private void DoneKey_Click(object sender, RoutedEventArgs e)
        {
        }

        private void TextKey_Click(object sender, RoutedEventArgs e)
        {
            // The key's Content string supplies the character, so the symbol-mode storyboard
            // changes what is typed simply by swapping Content. Only the first character counts.
            char keyedChar = (((Button)sender).Content as string)[0];
            // Letters in the XAML are uppercase, so lowercase is the default and shift keeps the
            // capital. Lowering symbols and digits leaves them unchanged.
            if (!this.InShiftMode) keyedChar = char.ToLower(keyedChar);

            // Listeners see the key before the handler does.
            if (this.KeyPressed != null) this.KeyPressed(this, new KeyPressedEventArgs(keyedChar));

            this._handler.CharacterKeyed(keyedChar);
        }

        private void SpaceKey_Click(object sender, RoutedEventArgs e)
        {
            // Space is sent as a literal character, so the handler treats it like any other typed
            // key.
            if (this.KeyPressed != null) this.KeyPressed(this, new KeyPressedEventArgs(SPACE_CHAR));

            this._handler.CharacterKeyed(SPACE_CHAR);
        }

        private void BackspaceKey_Click(object sender, RoutedEventArgs e)
        {
            if (this.BackspaceKeyPressed != null) this.BackspaceKeyPressed(this, EventArgs.Empty);

            this._handler.BackspaceKeyed();
        }

        private static void OnInShiftModeChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            InputKeyboard keyboard = (InputKeyboard) sender;
            bool val = Convert.ToBoolean(args.NewValue);

            // Shift and symbol modes exclude each other. Turning one on turns the other off, and
            // that change re-enters the other callback. The callback does nothing further there
            // because its new value is false.
            if (val && keyboard.InSymbolMode) keyboard.InSymbolMode = false;

            // Both modes share one visual state group, so the last GoToState call decides the
            // look. Turning one mode on applies its state after the other mode's reset to
            // NoModifiedState.
            VisualStateManager.GoToState(keyboard, val ? SHIFT_MODIFIED_STATE : UN_MODIFIED_STATE, true);
        }

        private static void OnInSymbolModeChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            InputKeyboard keyboard = (InputKeyboard)sender;
            bool val = Convert.ToBoolean(args.NewValue);

            if (val && keyboard.InShiftMode) keyboard.InShiftMode = false;

            VisualStateManager.GoToState(keyboard, val ? SYMBOL_MODIFIED_STATE : UN_MODIFIED_STATE, true);
        }

        private static void OnIsCollapsedChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            InputKeyboard keyboard = (InputKeyboard)sender;
            bool val = Convert.ToBoolean(args.NewValue);

            // The collapsed state hides KeysGrid and flips the toggle arrow by 180 degrees. The
            // header stays visible so the keyboard can still be dragged and expanded.
            VisualStateManager.GoToState(keyboard, val ? COLLAPSED_STATE : EXPANDED_STATE, true);
        }

        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Capturing the mouse keeps move and up events coming while the pointer leaves the
            // border during a drag.
            this.LayoutBorder.CaptureMouse();
            this.LayoutBorder.MouseMove += this.OnMouseMove;
            // Sets the starting point for the movement deltas computed in OnMouseMove.
            this._lastPoint = e.GetPosition(LayoutHelper.GetRootElement(this));
            // Marked handled so the press does not bubble to controls underneath.
            e.Handled = true;
            // The up handler is added with AddHandler, so it is taken off with the matching
            // RemoveHandler when the button is released.
            this.LayoutBorder.AddHandler(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventHandler(this.OnMouseLeftButtonUp), false);

            if (this.DragBegun != null) this.DragBegun(this, e);
        }

        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Unhooks move tracking first so no further translation happens after release.
            this.LayoutBorder.MouseMove -= this.OnMouseMove;
            this.LayoutBorder.ReleaseMouseCapture();
            e.Handled = true;
            this.LayoutBorder.RemoveHandler(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventHandler(this.OnMouseLeftButtonUp));

            if (this.DragFinished != null) this.DragFinished(this, e);
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // The new point is measured against the root element, as is the drag start in
            // OnMouseLeftButtonDown. Each delta is the pointer travel since the previous event.
            // For example, moving from (100,50) to (112,47) shifts the keyboard by (+12,-3).
            Point currentPoint = e.GetPosition(LayoutHelper.GetRootElement(this));
            double deltaX = currentPoint.X - this._lastPoint.X;
            double deltaY = currentPoint.Y - this._lastPoint.Y;
            this._lastPoint = currentPoint;
            // The flag makes UpdatePosition(Point) ignore the X/Y change callbacks raised by the
            // parameterless UpdatePosition below. Otherwise the same offset would be translated a
            // second time.
            this._settingPosition = true;

            LayoutHelper.ApplyTranslation(this, deltaX, deltaY);
            this.UpdatePosition();

            // Cleared before raising Dragging, so listeners that set the position directly are
            // applied.
            this._settingPosition = false;

            if (this.Dragging != null) this.Dragging(this, e);
        }

        private static void OnXChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            var keyboard = (InputKeyboard) sender;

            // X is an absolute target, and UpdatePosition(Point) turns it into a relative
            // translation.
            keyboard.UpdatePosition(new Point((double)args.NewValue, keyboard.Y));
        }

        private static void OnYChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            var keyboard = (InputKeyboard)sender;

            keyboard.UpdatePosition(new Point(keyboard.X,(double)args.NewValue));
        }

        private static void OnConstrainToParentBoundsChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            var keyboard = (InputKeyboard)sender;

            keyboard.UpdatePosition(new Point(keyboard.X, keyboard.Y));
        }

        internal void OnFullScreenModeChanged(bool inFullScreenMode)
        {
            // A keyboard with no owner stays as it is, whatever the full-screen mode.
            if (this._handler == null) return;

            if (inFullScreenMode)
            {
                this.KeyboardPopup.IsOpen = true;
            }
            else
            {
                // When leaving full screen, the popup closes unless the current owner asked to
                // stay visible outside full screen.
                if (!this._visibleInNonFullScreenMode && this.KeyboardPopup.IsOpen) this.KeyboardPopup.IsOpen = false;

                // Otherwise let current state
            }
        }

        private static bool IsDesignTime()
        {
            return DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual);
        }

        private void UpdatePosition()
        {
            // Copies the current transform offset back into X and Y, so the properties track the
            // dragged position.
            Point offset = LayoutHelper.GetTransformOffset(this);

            this.X = offset.X;
            this.Y = offset.Y;
        }

        private void UpdatePosition(Point point)
        {
            // Ignored while a drag writes X and Y back, because that offset has already been
            // applied.
            if (this._settingPosition) return;

            // The target position minus the current offset gives the relative move. For example,
            // with target X 200 and current offset 150, the keyboard translates by 50.
            Point offset = LayoutHelper.GetTransformOffset(this);

            // Determine the horizontal offset if not specified.
            double x = double.IsNaN(point.X) ? 0 : point.X - offset.X;

            // Determine the vertical offset if not specified.
            double y = double.IsNaN(point.Y) ? 0 : point.Y - offset.Y;

            // Perform the positioning
            LayoutHelper.ApplyTranslation(this, x, y);
        }

        /// <summary>
        /// Guards the handler and visibility fields that AttachTo and DetachFrom change together.
        /// </summary>
        private object _lock = new object();
        private bool _settingPosition;
        private Point _lastPoint;
        private bool _visibleInNonFullScreenMode;
        private IInputKeyboardHandler _handler;
    }
}
