using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace OnlineOrdering.Views {
    /// <summary>
    /// Invokes the specifies targeted button using automation peers.
    /// </summary>
    public class TextBoxEnterButtonInvoke : TargetedTriggerAction<ButtonBase> {
        /// <summary>
        /// Cached so each Enter press skips the peer lookup.
        /// </summary>
        private AutomationPeer _peer { get; set; }
        private ButtonBase _targetedButton { get; set; }
        /// <summary>
        /// Called after the action is attached to an 
        /// AssociatedObject.
        /// </summary>
        /// <remarks>
        /// Override this to hook up functionality to the 
        /// AssociatedObject.
        /// </remarks>
        protected override void OnAttached() {
            base.OnAttached();
            // Target can be null until its name resolves; OnTargetChanged sets it later.
            _targetedButton = this.Target;
            if (_targetedButton == null) {
                return;
            }
            // Reuses the button's existing peer, and creates one only when none exists yet.
            _peer = FrameworkElementAutomationPeer.FromElement(_targetedButton);
            if (_peer == null) {
                _peer = FrameworkElementAutomationPeer.CreatePeerForElement(_targetedButton);
            }
        }
        /// <summary>
        /// Called when the target of the trigger action changes.
        /// </summary>
        /// <param name="oldTarget">The old target.</param>
        /// <param name="newTarget">The new target.</param>
        /// <remarks>
        /// This is virtual to allow inheriting classes to provide 
        /// their own implementation, as long as they call base.OnTargetChanged.
        /// </remarks>
        protected override void OnTargetChanged(ButtonBase oldTarget, ButtonBase newTarget) {
            base.OnTargetChanged(oldTarget, newTarget);
            _targetedButton = newTarget;
            if (_targetedButton == null) {
                return;
            }
            _peer = FrameworkElementAutomationPeer.FromElement(_targetedButton);
            if (_peer == null) {
                _peer = FrameworkElementAutomationPeer.CreatePeerForElement(_targetedButton);
            }
        }

        /// <summary>
        /// Invokes the specified targeted button.
        /// </summary>
        /// <param name="parameter">Parameter expected is of type KeyEventArgs. If the key pressed was the enter key,
        /// the Invoke is called.
        /// </param>
        protected override void Invoke(object parameter) {
            KeyEventArgs args = parameter as KeyEventArgs;
            // Only Enter acts; other keys and non-key parameters are ignored.
            if (args == null || args.Key != Key.Enter) {
                return;
            }
            // A disabled button is not clicked, just as a mouse click would do nothing.
            if (_peer != null && _peer.IsEnabled() == true) {
                // Going through the Invoke pattern raises the button's click as a user click
                // would; a button without it (a toggle button) is left alone.
                IInvokeProvider peer = _peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                if (peer != null)
                    peer.Invoke();
            }
        }
    }
}
