using System;
using System.Collections.Generic;
using System.Windows;

namespace Rentedex.Keyboard
{
    /// <summary>
    /// Manager for keyboards and input handler on the full screen mode of the application.
    /// </summary>
    /// <remarks>
    /// Dispatches changes to keyboards to adjust visibility.
    /// </remarks>
    public static class InputKeyboardManager
    {
        /// <summary>
        /// Weak references let keyboards be collected even though the manager has a static
        /// lifetime.
        /// </summary>
        private static readonly List<WeakReference> _registeredKeyboards;

        // For reuse across all controls
        private static InputKeyboard _applicationInputKeyboard;

        private static readonly object _lock;
        
        /// <summary>
        /// Static construct
        /// </summary>
        static InputKeyboardManager()
        {
            _lock = new object();
            _registeredKeyboards = new List<WeakReference>();

            // Subscribes once for the whole process. This needs Application.Current.Host, so the
            // first use of the manager must come after the application exists.
            Application.Current.Host.Content.FullScreenChanged += Content_FullScreenChanged;
        }

        /// <summary>
        /// Gets the application input keyboard.
        /// </summary>
        public static InputKeyboard ApplicationInputKeyboard
        {
            get { return _applicationInputKeyboard; }
        }

        internal static void Attach(InputKeyboard keyboard)
        {
            if(keyboard == null) throw new ArgumentNullException("keyboard");

            lock (_lock)
            {
                // Every constructed keyboard is added, and entries are dropped only during a
                // full-screen change. Between changes the list can still hold collected keyboards.
                WeakReference weakReference = new WeakReference(keyboard);
                _registeredKeyboards.Add(weakReference);
            } 
        }

        internal static void Register(InputKeyboard keyboard)
        {
            if (keyboard == null) throw new ArgumentNullException("keyboard");

            // This is a plain overwrite without the lock, and it is not added to the weak list.
            // That list is filled only by Attach.
            _applicationInputKeyboard = keyboard;
        }

        private static void Content_FullScreenChanged(object sender, EventArgs e)
        {
            lock (_lock)
            {
                // Read once so every keyboard receives the same state for this change.
                bool inFullScreenMode = Application.Current.Host.Content.IsFullScreen;
                List<WeakReference> deadKeyboards = new List<WeakReference>();
                foreach (var reference in _registeredKeyboards)
                {
                    // Target is read into a local before IsAlive is tested, so a keyboard cannot
                    // be collected between the check and its use.
                    var target = reference.Target;
                    if ( reference.IsAlive && target != null)
                    {
                        var keyboard = target as InputKeyboard;
                        if (keyboard != null) keyboard.OnFullScreenModeChanged(inFullScreenMode);
                    }
                    else
                    {
                        // This list collects references whose keyboard has been collected, so they
                        // can be removed.
                        deadKeyboards.Add(reference);
                    }
                }
                // Removal happens after the loop, because changing _registeredKeyboards inside the
                // foreach would throw.
                foreach (var deadKeyboard in deadKeyboards)
                {
                    _registeredKeyboards.Remove(deadKeyboard);
                }
            }
        }
    }
}
