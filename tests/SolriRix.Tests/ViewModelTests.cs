/*
 * Tests ViewModelBase change notifications through a small subclass: a setter calling
 * OnPropertyChanged without an argument reports its own property name, PropertyUpdate raises one
 * notification for each public property, and neither needs a subscriber.
 */
using System.Collections.Generic;
using NordaRio;
using SyvaVel.ViewModel;
using Xunit;

namespace SolriRix.Tests
{
    public class ViewModelTests
    {
        private class SampleViewModel : ViewModelBase
        {
            private int m_Copies;

            public int Copies
            {
                get { return m_Copies; }
                // Called with no argument, so the name reported must come from the calling
                // property, Copies.
                set { m_Copies = value; OnPropertyChanged(); }
            }

            public string Name { get; set; }

            /// <summary>
            /// Private, so its absence from the names at the PropertyUpdate test shows that
            /// non-public properties are skipped.
            /// </summary>
            private string Hidden { get; set; }
        }

        [Fact]
        public void OnPropertyChanged_FromASetter_GivesThatPropertysName()
        {
            SampleViewModel viewModel = new SampleViewModel();
            List<string> names = new List<string>();
            viewModel.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            viewModel.Copies = 2;
            viewModel.OnPropertyChanged("Other");
            Assert.Equal(new[] { "Copies", "Other" }, names);
        }

        [Fact]
        public void PropertyUpdate_GivesEachPublicPropertyOnce()
        {
            SampleViewModel viewModel = new SampleViewModel();
            List<string> names = new List<string>();
            viewModel.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            viewModel.PropertyUpdate();
            // Sorted so the assertion does not depend on the order in which PropertyUpdate raises
            // the names.
            names.Sort();
            Assert.Equal(new[] { "Copies", "Name" }, names);
        }

        [Fact]
        public void Notifications_RunWithNoSubscriber()
        {
            SampleViewModel viewModel = new SampleViewModel();
            // With no PropertyChanged handler attached, these calls must not throw.
            viewModel.Copies = 1;
            viewModel.PropertyUpdate();
            Assert.Equal(1, viewModel.Copies);
        }

        [Fact]
        public void RedactApplyDelegate_CarriesTheResultCode()
        {
            int received = 0;
            // The delegate is invoked directly; the negative result code must arrive unchanged.
            _IGalmeZoControlEvents_OnViewRedactApplyEventHandler handler = result => received = result;
            handler(-3);
            Assert.Equal(-3, received);
        }
    }
}
