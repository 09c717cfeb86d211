/*
 * Immutable record of one licensed feature: only the constructor sets its values, and it keeps a
 * reference to the FulfillmentEntry it belongs to. Expires is kept as text, while Activated is a
 * DateTime.
 */
using System;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model
{
    public class FeatureEntry
    {
        public FeatureEntry(string name, DateTime activated, string expires, int quantity, FulfillmentEntry fulfillment)
        {
            Name = name;
            Activated = activated;
            Expires = expires;
            Quantity = quantity;
            Fulfillment = fulfillment;
        }

        public string Name { get; private set; }
        public int Quantity { get; private set; }
        public DateTime Activated { get; private set; }
        public string Expires { get; private set; }
        public FulfillmentEntry Fulfillment { get; private set; }
    }
}
