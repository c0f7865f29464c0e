/*
 * Code-behind for a time picker that keeps one DateTime dependency property in step with string
 * selections for the hour, the minute and AM/PM. Setting CurrentDateTime runs a change callback
 * that splits the value into those three selections. Setting a selection rebuilds CurrentDateTime
 * from it. Equality checks on both sides stop the two from setting each other in an endless loop.
 * The hour, minute and AM/PM lists are built in the constructor and are left unset in the design
 * tool.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace OnlineOrdering.Views {
    public partial class TimeControl : UserControl, INotifyPropertyChanged {
        private bool _is24HourClock = false;
        private ObservableCollection<string> _hoursCollection;
        private ObservableCollection<string> _minutesCollection;
        private ObservableCollection<string> _timeOfDayCollection;
        private string _selectedHour = "01";
        /// <summary>
        /// Holds the minute as text, so that int.Parse can read it. "0" parses to 0, which the
        /// minute list shows as "00".
        /// </summary>
        private string _selectedMinute = "0";
        private string _selectedTimeOfDay;
        /// <summary>
        /// The default value DateTime.UtcNow is read once, when the class is first initialised. It
        /// is not read again for each control, so the constructor sets the current time itself.
        /// </summary>
        public static readonly DependencyProperty CurrentDateTimeProperty =
           DependencyProperty.Register("CurrentDateTime", typeof(DateTime), typeof(TimeControl),
           new PropertyMetadata(DateTime.UtcNow, CurrentDateTimeChanged));

        public static readonly DependencyProperty CurrentUtcOffSetProperty =
            DependencyProperty.Register("CurrentUtcOffSet", typeof(int), typeof(TimeControl),
            new PropertyMetadata(0));
        public TimeControl() {
            InitializeComponent();
            // Setting the time here runs the change callback, which fills the three selections
            // before the lists are built.
            CurrentDateTime = DateTime.UtcNow;
            // Bindings in the XAML look up these properties on the control itself.
            DataContext = this;
            if (!DesignerProperties.IsInDesignTool) {
                TimeOfDayCollection = new ObservableCollection<string>() { "AM", "PM" };
                SetupHours();
                SetupMinutes();
            }
            
        }
        private void SetupMinutes() {
            ObservableCollection<string> minCol = new ObservableCollection<string>();
            for (int i = 0; i < 60; i++) {
                minCol.Add(i.ToString().PadLeft(2, '0'));
            }
            MinutesCollection = minCol;
        }

        private void SetupHours() {
            ObservableCollection<string> hourCol = new ObservableCollection<string>();
            int hour = 13;
            // Twelve-hour lists run 01 to 12; 24-hour lists run 00 to 23.
            if (Is24HourClock)
                hour = 24;
            // In 12-hour mode the loop starts at 1 and stops before 13. In 24-hour mode it starts
            // at 0 and stops before 24.
            for (int i = Is24HourClock ? 0 : 1; i < hour; i++) {
                hourCol.Add(i.ToString().PadLeft(2, '0'));
            }
            HoursCollection = hourCol;
        }
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        private void RaisePropertyChanged(string info) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #region public properties
        public bool Is24HourClock {
            get { return _is24HourClock; }
            set {
                _is24HourClock = value;
                // The hour list is rebuilt whenever the mode changes. The current selection is
                // kept as it is.
                SetupHours();
                RaisePropertyChanged("Is24HourClock");
            }
        }
        public ObservableCollection<string> HoursCollection {
            get { return _hoursCollection; }
            set {
                _hoursCollection = value;
                RaisePropertyChanged("HoursCollection");
            }
        }

        public ObservableCollection<string> MinutesCollection {
            get { return _minutesCollection; }
            set {
                _minutesCollection = value;
                RaisePropertyChanged("MinutesCollection");
            }
        }

        public ObservableCollection<string> TimeOfDayCollection {
            get { return _timeOfDayCollection; }
            set {
                _timeOfDayCollection = value;
                RaisePropertyChanged("TimeOfDayCollection");
            }
        }

        public string SelectedHour {
            get { return _selectedHour; }
            set {
                _selectedHour = value;
                //if Time Of Day is 12AM, set CurrentDateTime and RaisePropertyChanged
                //in order to reset to 12AM after Time Of Day changed when Time Of Day is 12AM
                if (!Is24HourClock && int.Parse(_selectedHour) == 12 && SelectedTimeOfDay == "AM") {
                    _selectedHour = "0";
                    CurrentDateTime = new DateTime(CurrentDateTime.Year, CurrentDateTime.Month,
                        CurrentDateTime.Day,
                        int.Parse(_selectedHour), CurrentDateTime.Minute, CurrentDateTime.Second);
                    _selectedHour = "12";
                }
                    //set hour based on Time Of Day
                else if (!Is24HourClock && SelectedTimeOfDay == "PM" && int.Parse(_selectedHour) < 12) {
                    CurrentDateTime = new DateTime(CurrentDateTime.Year, CurrentDateTime.Month,
                        CurrentDateTime.Day,
                        int.Parse(_selectedHour) + 12, CurrentDateTime.Minute, CurrentDateTime.Second);
                }
                else {
                    CurrentDateTime = new DateTime(CurrentDateTime.Year, CurrentDateTime.Month,
                        CurrentDateTime.Day,
                        int.Parse(_selectedHour), CurrentDateTime.Minute, CurrentDateTime.Second);
                }
                RaisePropertyChanged("SelectedHour");
            }
        }

        public string SelectedMinute {
            get { return _selectedMinute; }
            set {
                _selectedMinute = value;
                CurrentDateTime = new DateTime(CurrentDateTime.Year, CurrentDateTime.Month, CurrentDateTime.Day,
                                               CurrentDateTime.Hour, int.Parse(_selectedMinute),
                                               CurrentDateTime.Second);
                RaisePropertyChanged("SelectedMinute");
            }
        }

        public string SelectedTimeOfDay {
            get { return _selectedTimeOfDay; }
            set {
                _selectedTimeOfDay = value;
                RaisePropertyChanged("SelectedTimeOfDay");
                // Assigning the hour again makes the hour setter apply the new AM/PM to it. For
                // example, 05 with PM gives hour 17, and 12 with AM gives hour 0.
                SelectedHour = SelectedHour;
            }
        }



        public DateTime CurrentDateTime {
            get { return (DateTime)GetValue(CurrentDateTimeProperty); }
            set { SetValue(CurrentDateTimeProperty, value); }
        }
        public int CurrentUtcOffSet {
            get { return (int)GetValue(CurrentUtcOffSetProperty); }
            set { SetValue(CurrentUtcOffSetProperty, value); }
        }

        #endregion
        private static void CurrentDateTimeChanged(DependencyObject o,
        DependencyPropertyChangedEventArgs e) {
            ((TimeControl)o).OnCurrentDateTimeChanged((DateTime)e.NewValue);
        }

        private void OnCurrentDateTimeChanged(DateTime newValue) {
            // "tt" formats the hour as its AM/PM designator, so the time-of-day selection follows
            // the new value.
            if (SelectedTimeOfDay != newValue.ToString("tt"))
                SelectedTimeOfDay = newValue.ToString("tt");

            int hour = newValue.Hour;
            if (!Is24HourClock) {
                // Maps 24-hour values onto the 12-hour list. Hour 0 becomes 12 and hour 15 becomes
                // 3, while hours 1 to 12 are kept as they are.
                if (hour == 0 || hour > 12) {
                    if (hour == 0)
                        hour = 12;
                    else
                        hour -= 12;
                }
            }
            // The values are compared as numbers, so a field holding "0" or "5" still matches the
            // "00" or "05" in the list. A setter runs only when the number really changes, and
            // that check keeps the callback and the setters from calling each other forever.
            if (int.Parse(SelectedHour) != hour)
                SelectedHour = hour.ToString("00");

            if (int.Parse(SelectedMinute) != newValue.Minute)
                SelectedMinute = newValue.Minute.ToString("00");
        }
    }
}
