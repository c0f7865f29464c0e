using System;
using Rentedex.Keyboard.Handlers;
using System.Windows;
using System.Windows.Interactivity;
using System.Windows.Controls;
using System.Windows.Input;

namespace Rentedex.Keyboard.Behaviors
{
    /// <summary>
    /// Represents an abstract base class for a behaviour that provides an input keyboard for a piece of text editing control.
    /// </summary>
    /// <typeparam name="T">A <see cref="FrameworkElement"/> - that is, the target text editing control.</typeparam>
    public abstract class InputKeyboardBehaviorBase<T> :
        Behavior<T>
        where T : FrameworkElement
    {
        /// <summary>
        /// Used when no keyboard is found. {0} receives TargetKeyboardName, which is null or empty
        /// when the application-wide keyboard was the one looked up.
        /// </summary>
        private const string KEYBOARD_RESOLVE = "Application-wide or Specified ('{0}') Input Keyboard could not be resolved for use.";
        /// <summary>
        /// {0} receives the concrete behaviour's full type name, so the message names the subclass
        /// whose ResolveKeyboardHandler returned null.
        /// </summary>
        private const string HANDLER_NULL = "Input Keyboard Handler with behaviour '{0}' cannot be null.";

        #region Attached Properties

        /// <summary>
        /// Defines the 'TargetKeyboardName' attached property. This is the name of the <see cref="InputKeyboard"/>
        /// object. This property may be set in XAML like this:
        /// <example>&lt;ok:TextBoxInputKeyboardBehavior TargetKeyboardName="InputKeyboard" /&gt;</example>
        /// WARNING! If this object is not defined (as in the previous example) or if it cannot be found, the 
        /// application-wide input keyboard will be used. DO NOT USE THE TYPE NAME.
        /// </summary>
        public static readonly DependencyProperty TargetKeyboardNameProperty = DependencyProperty.Register(
            "TargetKeyboardName",
            typeof(string),
            typeof(InputKeyboardBehaviorBase<T>),
            new PropertyMetadata(null)
            );

        /// <summary>
        /// Defines the 'KeyboardTitle' attached property. This is the title of the keyboard set on attachment.
        /// If this title is undefined, a pre-defined title will be used. This property may be set in XAML like:
        /// <example>&lt;ok:TextBoxInputKeyboardBehavior KeyboardTitle="Keyboard" /&gt;</example>
        /// </summary>
        public static readonly DependencyProperty KeyboardTitleProperty = DependencyProperty.Register(
            "KeyboardTitle",
            typeof(string),
            typeof(InputKeyboardBehaviorBase<T>),
            new PropertyMetadata(null)
            );

        /// <summary>
        /// Defines the 'VisibleInNonFullScreenMode' attached property. This defines whether the keyboard will be shown
        /// when this application is not in full-screen mode. This property may be set in XAML like this:
        /// <example>&lt;ok:TextBoxInputKeyboardBehavior VisibleInNonFullScreenMode="True" /&gt;</example>
        /// </summary>
        public static readonly DependencyProperty VisibleInNonFullScreenModeProperty = DependencyProperty.Register(
            "VisibleInNonFullScreenMode",
            typeof(bool),
            typeof(InputKeyboardBehaviorBase<T>),
            new PropertyMetadata(false)
            );

        #endregion

        #region Fields

        private bool _isAttached;
        /// <summary>
        /// Set only by ResolveKeyboard and cleared in OnDetaching. If resolution waits for Loaded,
        /// this stays null until then, and attach and detach calls before that point do nothing.
        /// </summary>
        private InputKeyboard _keyboard;
        private IInputKeyboardHandler _handler;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the target input keyboard that this behaviour is to use.
        /// </summary>
        [CustomPropertyValueEditor(CustomPropertyValueEditor.Element)]
        public string TargetKeyboardName
        {
            get { return (string)GetValue(TargetKeyboardNameProperty); }
            set { SetValue(TargetKeyboardNameProperty, value); }
        }

        /// <summary>
        /// Gets or sets the title of the input keyboard when it is shown.
        /// </summary>
        public string KeyboardTitle
        {
            get { return (string)GetValue(KeyboardTitleProperty); }
            set { SetValue(KeyboardTitleProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether the keyboard is visible when this application is not in full-screen mode.
        /// </summary>
        public bool VisibleInNonFullScreenMode
        {
            // GetValue returns object. The metadata default is false, so an unset property
            // converts to false.
            get { return Convert.ToBoolean(GetValue(VisibleInNonFullScreenModeProperty)); }
            set { SetValue(VisibleInNonFullScreenModeProperty, value); }
        }

        /// <summary>
        /// Gets the keyboard handler that this behaviour is using to allow for input.
        /// </summary>
        private IInputKeyboardHandler KeyboardHandler
        {
            get { return _handler; }
        }

        #endregion

        #region Public protected methods

        /// <summary>
        /// Connects the handler to the resolved keyboard, passing the current title and full-screen
        /// visibility setting. Does nothing until ResolveKeyboard has run. A focus gain that
        /// happens earlier is caught by the focus check at the end of ResolveKeyboard.
        /// </summary>
        protected void AttachToKeyboard()
        {
            // There must be a keyboard handler before we can attach it to the keyboard itself.
            if (KeyboardHandler != null && _keyboard != null)
            {
                _keyboard.AttachTo(KeyboardHandler, KeyboardTitle, VisibleInNonFullScreenMode);
                _isAttached = true;
            }
        }

        /// <summary>
        /// Does nothing when no keyboard or handler has been resolved yet, so a LostFocus before
        /// resolution is harmless.
        /// </summary>
        protected void DetachFromKeyboard()
        {
            // There must be a keyboard handler before we can detach it from the keyboard itself.
            if (KeyboardHandler != null && _keyboard != null)
            {
                _keyboard.DetachFrom(KeyboardHandler);
            }
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// Called after the behavior is attached to an AssociatedObject.
        /// </summary>
        /// <remarks>
        /// Override this to hook up functionality to the AssociatedObject.
        /// </remarks>
        protected override void OnAttached()
        {
            base.OnAttached();

            // If the root element has been registered, its visual tree has been completely built - so it can be accessed; however, 
            // if this visual tree is not yet complete, put off resolving the keyboard until this AssociatedObject has been placed
            // in the visual tree and hence can be discovered.
            if (System.Windows.Application.Current.RootVisual != null && AssociatedObject.Parent != null)
            {
                // Resolve the keyboard object.
                ResolveKeyboard();
            }
            else
            {
                // Resolution waits until the control is in the tree, because FindInputKeyboard
                // walks up the control's parents.
                AssociatedObject.Loaded += new RoutedEventHandler(AssociatedObject_Loaded);
            }
        }

        /// <summary>
        /// Called when the behavior is being detached from its AssociatedObject, but before it has actually occurred.
        /// </summary>
        /// <remarks>
        /// Override this to unhook functionality from the AssociatedObject.
        /// </remarks>
        protected override void OnDetaching()
        {
            base.OnDetaching();

            // A resolution still waiting for Loaded is dropped, so it cannot run for a detached behaviour.
            AssociatedObject.Loaded -= new RoutedEventHandler(AssociatedObject_Loaded);

            // If we're still attached and we've already attached to a keyboard previously, detach from the keyboard.
            // This will trigger a KeyboardDetached event.
            if (_isAttached && KeyboardHandler != null)
            {
                _keyboard.DetachFrom(KeyboardHandler);
            }

            // We've detached from the keyboard.
            _isAttached = false;
            // With the keyboard cleared, any later AttachToKeyboard or DetachFromKeyboard call
            // does nothing.
            _keyboard = null;
        }

        #endregion

        #region Private methods

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            // Resolve the keyboard object.
            ResolveKeyboard();

            // Removing a new delegate instance works because delegate equality compares the target
            // and the method. Resolution therefore runs only on the first Loaded.
            AssociatedObject.Loaded -= new RoutedEventHandler(AssociatedObject_Loaded);
        }

        /// <summary>
        /// Resolves the keyboard, using its name or else setting it to the default (application-wide input keyboard object).
        /// </summary>
        private void ResolveKeyboard()
        {
            // Attempt to resolve the target keyboard.
            _keyboard = FindInputKeyboard(TargetKeyboardName);

            // If the keyboard still remains unresolved, throw an exception.
            if (_keyboard == null)
            {
                // Depending on when resolution ran, this throws from OnAttached or from the Loaded
                // handler.
                throw new InvalidOperationException(string.Format(KEYBOARD_RESOLVE, TargetKeyboardName));
            }


            // Resolve the keyboard handler.
            _handler = ResolveKeyboardHandler();

            // If we cannot get a handler, then throw an exception.
            if (_handler == null)
            {
                // The keyboard field is already set when this throws, but the handler stays null,
                // so attach and detach calls still do nothing.
                throw new InvalidOperationException(string.Format(HANDLER_NULL, GetType().FullName));
            }

            // If we don't test the keyboard again, the keyboard will remain hidden.
            // This makes sure an already focused control will send its input using the new Keyboard object.
            if (FocusManager.GetFocusedElement() == AssociatedObject)
            {
                // Focus may have arrived before the keyboard was resolved. In that case GotFocus
                // found no keyboard and attached nothing, so the attach is done here.
                AttachToKeyboard();
            }

        }

        /// <summary>
        /// Gets the input keyboard attached to this behavior.
        /// </summary>
        /// <param name="targetName">The input keyboard's name.</param>
        /// <returns>The input keyboard or <c>NULL</c> element.</returns>
        private InputKeyboard FindInputKeyboard(string targetName)
        {
            // If the name of the keyboard isn't specified, then return the default system-wide InputKeyboard object.
            if (string.IsNullOrEmpty(targetName))
                return InputKeyboardManager.ApplicationInputKeyboard;

            // Walks up the logical parents and asks each one to look the name up in its namescope.
            // The nearest ancestor that knows the name wins.
            for (FrameworkElement parent = AssociatedObject; parent != null; parent = parent.Parent as FrameworkElement)
            {
                if (parent.FindName(targetName) != null)
                {
                    // If the name belongs to something other than an InputKeyboard, the search
                    // stops here with null and does not go on to outer scopes.
                    return parent.FindName(targetName) as InputKeyboard;
                }
            }

            // A name that resolves to nothing does not fall back to the application-wide keyboard.
            // ResolveKeyboard throws instead.
            return null;
        }

        #endregion


        /// <summary>
        /// Resolves the keyboard handler for the associated object.
        /// </summary>
        /// <returns>The keyboard handler that receives the keyboard's input.</returns>
        protected abstract IInputKeyboardHandler ResolveKeyboardHandler();
    }
}
