/*
 * A user control that shows a random challenge string and checks whether the typed answer matches
 * it, ignoring case. The challenge is filled in when the control loads, and again each time the
 * image is clicked. Each edit to the answer box reruns the comparison. The comparison sets the
 * error text and stores its result in the CaptchaSuccess dependency property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ComponentModel;
using Online.SolleVia.Resources;

namespace OnlineOrdering.Views
{
    public partial class CaptchaControl : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check means the event is raised only when a handler is subscribed.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                // Call the subscribed event handlers
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// This is read on every generation, so a value of zero or less yields an empty challenge.
        /// </summary>
        public int CaptchaLength { get; set; }

        private string CaptchaText = "ABCDEFGHIJKLMNPQRSTUVWXYZ123456789abcdefghijklmnopqrstuvwxyz";

        private Random rand = new Random();
        /// <summary>
        /// The length is set to 6 here, before XAML attribute values are applied, so a value given
        /// in markup replaces it.
        /// </summary>
        public CaptchaControl()
        {
            InitializeComponent();

            // set this to 6 as defualt.  Can be overridden in xaml
            this.CaptchaLength = 6;

            #region EventHandlers
            this.Loaded += new RoutedEventHandler(CaptchaControl_Loaded);
            #endregion
        }

        /// <summary>
        /// Generating on Loaded rather than in the constructor lets a CaptchaLength set in XAML
        /// take effect.
        /// </summary>
        void CaptchaControl_Loaded(object sender, RoutedEventArgs e)
        {
            // set the CaptchaText on load
            this.txtCaptchaText.Text = this.GenerateCaptchaText();
        }

        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.txtCaptchaText.Text = GenerateCaptchaText();
        }

        /// <summary>
        /// Random.Next excludes max, so passing the pool length gives indexes 0 to Length-1.
        /// </summary>
        private int GetRandomNumber(int min, int max)
        {
            return rand.Next(min, max);
        }
        
        /// <summary>
        /// For CaptchaLength 6 this makes six independent picks from the whole pool, so characters
        /// can repeat.
        /// </summary>
        private string GenerateCaptchaText()
        {
            string _text = "";
            for (int i = 0; i < this.CaptchaLength; i++)
            {
                _text += this.CaptchaText.Substring(GetRandomNumber(0, CaptchaText.Length), 1);
            }

            return _text;
        }

        public Boolean DoesTextMatchCaptchaValue()
        {
            // Upper-casing both sides makes "ab3x" match "AB3X".
            if (this.txtCapchaAnswer.Text.ToUpper() == this.txtCaptchaText.Text.ToUpper())
            {
                this.txtError.Text = "";
                return true;
            }
            else
            {
                this.txtError.Text = ErrorResources.CaptchaErrorNotMatch;
                return false;
            }
        }

        public static readonly DependencyProperty CaptchaSuccessProperty =
           DependencyProperty.Register("CaptchaSuccess", typeof(Boolean), typeof(CaptchaControl), new PropertyMetadata(CaptchaSuccessPropertyChanged));

        public Boolean CaptchaSuccess
        {
            get { return (Boolean)GetValue(CaptchaSuccessProperty); }
            set { SetValue(CaptchaSuccessProperty, value); }
        }

        private static void CaptchaSuccessPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// The check runs only when the answer changes, so a new challenge from an image click is
        /// not compared until the user types again.
        /// </summary>
        private void txtCapchaAnswer_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.CaptchaSuccess = this.DoesTextMatchCaptchaValue();
        }
    }
}
