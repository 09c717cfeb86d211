/*
 * Drives ActivateLicenseViewModel the way the activation window does. A shared helper fills every
 * customer field and adds ids through the add command. One test checks the offline request file,
 * and the other checks validation and the add command's enabled state.
 */
using System.ComponentModel;
using System.IO;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel;
using Xunit;

// The activity log is one for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DcnmActivation.Tests
{
    public class ActivateLicenseTests
    {
        internal const string FirstId = "6E53A-13043-B026C-48BBF-33FEF-F9243-A8F5E";
        internal const string SecondId = "06B40-928B5-B7A76-7C76F-B008F-86BEB-B2731";

        /// <summary>
        /// The form filled in as the window does it: every field, and the two ids added.
        /// </summary>
        internal static ActivateLicenseViewModel FilledForm()
        {
            var viewModel = new ActivateLicenseViewModel(new LicenseViewModel())
            {
                LocationName = "Plant 7",
                CustomerName = "Acme",
                Address = "1 Main Street",
                City = "Springfield",
                Email = "ops@acme.example",
                Country = "Germany"
            };
            Assert.Contains("Germany", viewModel.CountriesList);
            // FirstId comes twice, and the offline test expects the list to keep it once.
            foreach (var id in new[] { FirstId, SecondId, FirstId })
            {
                viewModel.ActivationId = id;
                viewModel.AddActivationIdCommand.Execute(id);
            }
            return viewModel;
        }

        [Fact]
        public void OfflineActivationWritesTheRequestWithTheIdsAndTheCustomer()
        {
            // GetTempFileName creates the file, and deleting it leaves an unused path, so any
            // request read later can only come from the activation.
            string requestFile = Path.GetTempFileName();
            File.Delete(requestFile);
            var viewModel = FilledForm();
            Assert.Equal(new[] { FirstId, SecondId }, viewModel.ActivationIdList);
            // After the adds, the entry field is expected to be cleared.
            Assert.Null(viewModel.ActivationId);

            viewModel.ActivateOfflineCommand.Execute(requestFile);

            Assert.True(viewModel.ActivationStatus);
            string request = File.ReadAllText(requestFile);
            Assert.Contains(FirstId, request);
            Assert.Contains(SecondId, request);
            // Each property is saved as an element with a name attribute and the value as text, so
            // each check matches one key with its value.
            Assert.Contains("\"CUSTOMER_NAME\">Acme<", request);
            Assert.Contains("\"CUSTOMER_LOCATION2\">Plant 7<", request);
            // The country is written as its code: Germany becomes DE.
            Assert.Contains("\"CUSTOMER_COUNTRY\">DE<", request);
        }

        [Fact]
        public void FieldsAndActivationIdAreValidated()
        {
            var viewModel = FilledForm();
            var errors = (IDataErrorInfo)viewModel;
            var add = viewModel.AddActivationIdCommand;
            bool canExecuteChanged = false;
            add.CanExecuteChanged += (sender, e) => canExecuteChanged = true;

            viewModel.ActivationId = FirstId;
            Assert.True(canExecuteChanged);
            Assert.True(viewModel.IsValid);
            Assert.True(add.CanExecute(FirstId));

            // This keeps FirstId's length and grouping and changes only its last character, from E
            // to F, yet it is rejected.
            viewModel.ActivationId = FirstId.Substring(0, 40) + "F";
            Assert.Equal(Resources.ErrorActivaationId, errors["ActivationId"]);
            Assert.False(viewModel.IsValid);
            Assert.False(add.CanExecute(viewModel.ActivationId));

            viewModel.ActivationId = "";
            Assert.Null(errors["ActivationId"]);
            Assert.True(viewModel.IsValid);
            // An empty id shows no error and leaves the form valid, but adding stays disabled.
            Assert.False(add.CanExecute(null));

            viewModel.ActivationId = SecondId;
            viewModel.City = "";
            Assert.Equal(Resources.ErrorActivationCity, errors["City"]);
            Assert.False(viewModel.IsValid);
            // A bad field elsewhere disables adding even a valid id.
            Assert.False(add.CanExecute(SecondId));

            viewModel.City = null;
            viewModel.Country = null;
            Assert.False(viewModel.ValidateFields());
            // Validating turns the null City into an empty string.
            Assert.Equal("", viewModel.City);
            Assert.Equal(Resources.ErrorActivationCountry, errors["Country"]);
        }
    }
}
