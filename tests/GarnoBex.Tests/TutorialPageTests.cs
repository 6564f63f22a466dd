using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GarnoBex.Tutorial;
using Xunit;

namespace GarnoBex.Tests
{
    public class TutorialPageTests
    {
        [Fact]
        public void ReaderDcPagesShowTheirControls()
        {
            ControlShowHideBinding binding = new ControlShowHideBinding();

            AssertPage(binding.IsShowCheckBox, binding.IsShowPrevButton, binding.IsShowNextButton, binding.IsShowDoneButton, true, false, true, false);
            binding.CurrentShowPage = 3;
            AssertPage(binding.IsShowCheckBox, binding.IsShowPrevButton, binding.IsShowNextButton, binding.IsShowDoneButton, false, true, true, false);
            binding.CurrentShowPage = 6;
            AssertPage(binding.IsShowCheckBox, binding.IsShowPrevButton, binding.IsShowNextButton, binding.IsShowDoneButton, false, true, false, true);
        }

        [Fact]
        public void AdobeSignPagesShowTheirControls()
        {
            OnlineAdobeControlShowHideBinding binding = new OnlineAdobeControlShowHideBinding();

            AssertPage(binding.IsShowCheckBox, binding.IsShowPrevButton, binding.IsShowNextButton, binding.IsShowDoneButton, true, false, true, false);
            binding.CurrentShowPage = 2;
            AssertPage(binding.IsShowCheckBox, binding.IsShowPrevButton, binding.IsShowNextButton, binding.IsShowDoneButton, false, true, true, false);
            binding.CurrentShowPage = 4;
            AssertPage(binding.IsShowCheckBox, binding.IsShowPrevButton, binding.IsShowNextButton, binding.IsShowDoneButton, false, true, false, true);
        }

        [Fact]
        public void TurningThePageRaisesTheFourFlags()
        {
            string[] fourFlags = { "IsShowCheckBox", "IsShowDoneButton", "IsShowNextButton", "IsShowPrevButton" };

            ControlShowHideBinding readerDc = new ControlShowHideBinding();
            List<string> readerDcRaised = CollectRaised(readerDc);
            readerDc.CurrentShowPage = 1;
            Assert.Equal(fourFlags, readerDcRaised.OrderBy(name => name));

            OnlineAdobeControlShowHideBinding adobeSign = new OnlineAdobeControlShowHideBinding();
            List<string> adobeSignRaised = CollectRaised(adobeSign);
            adobeSign.CurrentShowPage = 1;
            Assert.Equal(fourFlags, adobeSignRaised.OrderBy(name => name));
        }

        private static List<string> CollectRaised(INotifyPropertyChanged binding)
        {
            List<string> raised = new List<string>();
            binding.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            return raised;
        }

        private static void AssertPage(bool checkBox, bool prev, bool next, bool done, bool expectCheckBox, bool expectPrev, bool expectNext, bool expectDone)
        {
            Assert.Equal(new[] { expectCheckBox, expectPrev, expectNext, expectDone }, new[] { checkBox, prev, next, done });
        }
    }
}
