/*
 * Holds one fulfillment record for UI binding and raises PropertyChanged when a setter stores a
 * new value. The constructor assigns the backing fields directly, so initial values raise no
 * events. String setters ignore null as well as an unchanged value, so once a string property is
 * set it can't be cleared to null. The bool and int setters ignore only unchanged values. Features
 * starts empty and its reference never changes, but any holder can add or remove items.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model
{
    public class FulfillmentEntry : INotifyPropertyChanged
    {
        private string _activationId;
        private int _quantity;
        private bool _enabled;
        private string _expirationDate;
        private string _featureLines;
        private string _fulfillmentId;
        private bool _fullyTrusted;
        private string _productId;

        public FulfillmentEntry(string fulfillmentId, bool enabled, string activationId, string productId,
            string expirationDate, string featureLines, bool fullyTrusted, int quantity)
        {
            _fulfillmentId = fulfillmentId;
            _enabled = enabled;
            _activationId = activationId;
            _productId = productId;
            _expirationDate = expirationDate;
            _featureLines = featureLines;
            _fullyTrusted = fullyTrusted;
            _quantity = quantity;

            // Created here so Features is never null; ObservableCollection reports later changes
            // to its items on its own.
            Features = new ObservableCollection<FeatureEntry>();
        }

        public string ActivationId
        {
            get { return _activationId; }
            set
            {
                // Example: setting ActivationId to null while it holds a value keeps the old value
                // and raises nothing.
                if (value != null && value != _activationId)
                {
                    _activationId = value;
                    // The property name is passed as a literal string, so renaming the property
                    // means changing this text too, or bound views miss the update.
                    RaiseEvent("ActivationId");
                }
            }
        }

        public int Quantity
        {
            get { return _quantity; }
            set
            {
                if (value != _quantity)
                {
                    _quantity = value;
                    RaiseEvent("Quantity");
                }
            }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (value != _enabled)
                {
                    _enabled = value;
                    RaiseEvent("Enabled");
                }
            }
        }

        public string ExpirationDate
        {
            get { return _expirationDate; }
            set
            {
                if (value != null && value != _expirationDate)
                {
                    _expirationDate = value;
                    RaiseEvent("ExpirationDate");
                }
            }
        }

        public string FeatureLines
        {
            get { return _featureLines; }
            set
            {
                if (value != null && value != _featureLines)
                {
                    _featureLines = value;
                    RaiseEvent("FeatureLines");
                }
            }
        }

        public string FulfillmentId
        {
            get { return _fulfillmentId; }
            set
            {
                if (value != null && value != _fulfillmentId)
                {
                    _fulfillmentId = value;
                    RaiseEvent("FulfillmentId");
                }
            }
        }

        public bool FullyTrusted
        {
            get { return _fullyTrusted; }
            set
            {
                if (value != _fullyTrusted)
                {
                    _fullyTrusted = value;
                    RaiseEvent("FullyTrusted");
                }
            }
        }

        public string ProductId
        {
            get { return _productId; }
            set
            {
                if (value != null && value != _productId)
                {
                    _productId = value;
                    RaiseEvent("ProductId");
                }
            }
        }

        /// <summary>
        /// The private setter keeps the collection instance fixed for outside code.
        /// </summary>
        public ObservableCollection<FeatureEntry> Features { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is subscribed; handlers run synchronously on the thread
        /// that called the setter.
        /// </summary>
        private void RaiseEvent(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
