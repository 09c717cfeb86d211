/*
 * Process-wide log shown in the UI. Any code appends through Instance.LogMessage, which keeps at
 * most 10,000 entries by dropping the oldest before adding. A change notification for
 * LoggerMessages is raised after each add or clear.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Ixdalin.UserInterfaces.Mvvm;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel
{
    public class LoggingViewModel : ViewModelBase<LoggingViewModel>
    {
        private static readonly object _instanceMutex = new object();

        private static LoggingViewModel _instance;
        public ObservableCollection<string> LoggerMessages { get; } = new ObservableCollection<string>();

        private LoggingViewModel()
        {
        }

        public void LogMessage(string message, params object[] args)
        {
            // Example: with 10,000 entries the first one is removed, so the count is still 10,000
            // after the add.
            if (LoggerMessages.Count >= 10000)
            {
                LoggerMessages.RemoveAt(0);
            }

            // Formatting uses the invariant culture, so numbers and dates in the arguments look
            // the same on every machine. A message without arguments is logged as it is, so braces
            // in its text are kept.
            var finalMessage = args.Length == 0 ? message : string.Format(CultureInfo.InvariantCulture, message, args);
            LoggerMessages.Add(finalMessage);
            // The collection raises CollectionChanged on its own; this also notifies for the
            // property.
            NotifyPropertyChanged(vm => vm.LoggerMessages);
        }

        public void ClearLogMessages()
        {
            LoggerMessages.Clear();
            NotifyPropertyChanged(vm => vm.LoggerMessages);
        }

        public override void BindToModel()
        {
        }

        public override void UnbindFromModel()
        {
        }

        /// <summary>
        /// Double-checked locking: the lock is taken only while no instance exists, and the second
        /// check keeps two threads from both creating one.
        /// </summary>
        public static LoggingViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_instanceMutex)
                    {
                        if (_instance == null)
                        {
                            _instance = new LoggingViewModel();
                        }
                    }
                }
                return _instance;
            }
        }
    }
}
