/*
 * Tests LicenseViewModel by feeding it FulfillmentEntry objects built from licence feature lines
 * and checking the system-licence state, SMA end date and product list it derives. It also checks
 * the response-processing, repair and return-selection commands, and the size limit of the log.
 * The helpers pass every fulfillment to GetProductList on one view model, so the results add up
 * across fulfillments. LoggingViewModel.Instance is a single object shared by the tests, so each
 * log assertion reads either its newest entry or a log cleared just before.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel;
using Xunit;

namespace DcnmActivation.Tests
{
    public class LicenseViewModelTests
    {
        /// <summary>
        /// A fixed start one year back, so a start date plus whole years lands on or near today.
        /// </summary>
        private static readonly DateTime YearAgo = DateTime.Today.AddYears(-1);

        /// <summary>
        /// Builds one newline-terminated INCREMENT line with the product and quantity. The START
        /// date uses the invariant day, abbreviated month and four-digit year pattern, so parsing
        /// does not depend on the machine culture.
        /// </summary>
        private static string Feature(string product, int quantity, DateTime start)
        {
            return string.Format(CultureInfo.InvariantCulture, "INCREMENT {0} BOSCHST 1.0 permanent {1} ISSUER=X START={2}\n",
                product, quantity, start.ToString("d-MMM-yyyy", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The defaults describe a usable fulfillment: enabled, fully trusted and expires "-". Each
        /// test overrides one of them to make an entry that must not count.
        /// </summary>
        private static FulfillmentEntry Fulfillment(string featureLines, bool enabled = true, bool fullyTrusted = true, string expires = "-")
        {
            return new FulfillmentEntry("FID", enabled, "AID", "PID", expires, featureLines, fullyTrusted, 1);
        }

        /// <summary>
        /// Feeds each fulfillment to the same view model in turn, each paired with one shared entry
        /// that has no feature lines, so products and licence totals add up over all calls.
        /// </summary>
        private static LicenseViewModel ReadFeatures(params FulfillmentEntry[] fulfillments)
        {
            var viewModel = new LicenseViewModel();
            var allEntry = Fulfillment(string.Empty);
            foreach (var fulfillment in fulfillments)
            {
                viewModel.GetProductList(fulfillment, allEntry);
            }
            return viewModel;
        }

        [Fact]
        public void SmaRunsFromTheEarliestSystemLicenceForTheYearsOfActiveSmaLicences()
        {
            // The two system lines start one year and nine months ago, and the SMA period counts
            // from the earliest of them.
            var system = Fulfillment(Feature("DCNM-LSYS", 1, YearAgo) + Feature("DCNM-2SMA", 1, YearAgo) + Feature("DCNM-LSYS", 1, YearAgo.AddMonths(3)));
            // Only the 1SMA entry with quantity 2 adds years here. The three 5SMA entries are
            // disabled, not fully trusted or past their expiry, and LCC adds nothing to the
            // period.
            var viewModel = ReadFeatures(system,
                Fulfillment(Feature("DCNM-1SMA", 2, YearAgo)),
                Fulfillment(Feature("DCNM-5SMA", 1, YearAgo), enabled: false),
                Fulfillment(Feature("DCNM-5SMA", 1, YearAgo), fullyTrusted: false),
                Fulfillment(Feature("DCNM-5SMA", 1, YearAgo), expires: "1-jan-2020"),
                Fulfillment(Feature("DCNM-LCC", 3, YearAgo)));

            Assert.True(viewModel.HasSystemLicense);
            // The earliest system start plus 2 years from 2SMA × 1 and 2 years from 1SMA × 2 gives
            // four years. Counting any 5SMA entry would push this to nine or more.
            Assert.Equal(YearAgo.AddYears(4), viewModel.SMAExpirationDate);
            Assert.True(viewModel.CanSystemOperate);
            // Every feature line becomes a product, including the excluded ones: 3 + 1 + 3 + 1 =
            // 8.
            Assert.Equal(8, viewModel.Products.Count);
            Assert.Equal(3, system.Features.Count);
        }

        [Fact]
        public void SmaIsNotValidWithoutSystemLicenceOrPastItsEnd()
        {
            var noSystem = ReadFeatures(Fulfillment(Feature("DCNM-5SMA", 1, YearAgo)));
            Assert.False(noSystem.HasSystemLicense);
            // Without a system licence the end date stays at DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, noSystem.SMAExpirationDate);
            Assert.False(noSystem.CanSystemOperate);

            // A system start one day before a year ago plus one SMA year ends yesterday, so
            // operation is refused although both licences are present.
            var ended = ReadFeatures(Fulfillment(Feature("DCNM-LSYS", 1, YearAgo.AddDays(-1)) + Feature("DCNM-1SMA", 1, YearAgo)));
            Assert.True(ended.HasSystemLicense);
            Assert.Equal(DateTime.Today.AddDays(-1), ended.SMAExpirationDate);
            Assert.False(ended.CanSystemOperate);
        }

        [Fact]
        public void ResponseThatIsMissingOrUnsignedIsRefused()
        {
            var viewModel = new LicenseViewModel();
            bool? updated = null;
            // updated stays null unless the event fires, so Assert.False below also proves that
            // the event was raised with false.
            viewModel.LicenseUpdated += (sender, e) => updated = e.Parameter;

            viewModel.ProcessMessageCommand.Execute(Path.Combine(Path.GetTempPath(), "no-such-response.xml"));

            Assert.Equal(Resources.ProcessMessageFileNotExists, viewModel.ProcessMessageContent);
            // The same message is the newest entry of the shared log.
            Assert.Equal(Resources.ProcessMessageFileNotExists, LoggingViewModel.Instance.LoggerMessages[LoggingViewModel.Instance.LoggerMessages.Count - 1]);
            Assert.False(updated);
            // GetTempFileName creates an empty file, so an existing but empty response is refused
            // too. An empty path throws instead of returning false.
            Assert.False(viewModel.ProcessResponse(Path.GetTempFileName()));
            Assert.Throws<ArgumentNullException>(() => viewModel.ProcessResponse(string.Empty));
        }

        [Fact]
        public void OfflineRepairRequestIsRefusedWithoutFulfillments()
        {
            var viewModel = new LicenseViewModel();
            // A fresh unique path, so File.Exists can only be true if the command wrote this file.
            string requestFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

            viewModel.RepairLicenseCommand.Execute(requestFile);

            // A view model that has read no fulfillments reports failure and writes no request
            // file.
            Assert.False(viewModel.RepairLicenseStatus);
            Assert.False(File.Exists(requestFile));
            Assert.Throws<ArgumentNullException>(() => viewModel.RepairLicenseCommand.Execute(string.Empty));
        }

        [Fact]
        public void CombinedEntryReplacesTheReturnSelection()
        {
            var viewModel = new LicenseViewModel();
            var first = Fulfillment(string.Empty);
            var combined = new FulfillmentEntry(Resources.AllFulfillmentCaption, true, string.Empty, string.Empty, "-", string.Empty, true, 0);

            var selection = new Collection<FulfillmentEntry> { first, Fulfillment(string.Empty) };
            // A selection without the combined entry is kept as the very same collection instance.
            viewModel.SetReturnFulfillments(selection);
            Assert.Same(selection, viewModel.ReturnFulfillments);

            // Once the entry captioned AllFulfillmentCaption is selected, it replaces the whole
            // selection and first is dropped.
            viewModel.SetReturnFulfillments(new Collection<FulfillmentEntry> { first, combined });
            Assert.Equal(new[] { combined }, viewModel.ReturnFulfillments);
        }

        [Fact]
        public void LogKeepsTheNewestTenThousandEntries()
        {
            var log = LoggingViewModel.Instance;
            // Starts from an empty shared log so the count below is exact.
            log.ClearLogMessages();
            // Writes 10001 entries, numbered 0 to 10000, which is one more than the limit.
            for (int i = 0; i <= 10000; i++)
            {
                log.LogMessage("entry {0}", i);
            }

            // The oldest entry, "entry 0", is dropped, which leaves 1 to 10000 in order.
            Assert.Equal(10000, log.LoggerMessages.Count);
            Assert.Equal("entry 1", log.LoggerMessages[0]);
            Assert.Equal("entry 10000", log.LoggerMessages[9999]);
        }
    }
}
