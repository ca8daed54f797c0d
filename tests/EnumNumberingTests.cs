/*
 * Checks, with xUnit and reflection, the numbering that stored values of EOverlayPosition,
 * EAlrinorImages and EAlrinorStyles depend on: which member is zero, fixed plain-to-inverted image
 * offsets, the highest image, and overlay styles matching icon styles.
 */
using System;
using System.Linq;
using Alrinor.Resources.Controls;
using Xunit;

namespace Alrinor.Resources.Tests
{
    /// <summary>
    /// The numbering rules that the enums' doc comments promise to code that stores their values.
    /// </summary>
    public class EnumNumberingTests
    {
        [Fact]
        public void DefaultIsTheFirstMember()
        {
            // default(T) is zero, so each named member here must be numbered 0.
            Assert.Equal(EOverlayPosition.Center, default(EOverlayPosition));
            Assert.Equal(EAlrinorImages.CommonAdd, default(EAlrinorImages));
            Assert.Equal(EAlrinorStyles.BaseStyle, default(EAlrinorStyles));
        }

        [Fact]
        public void InvertedRunsSitAboveThePlainOnes()
        {
            // Each offset equals its run's length: six signal members put SignalStrength1Inverted
            // at SignalStrength1 + 6.
            AssertInvertedOffset(6, "SignalStrength", "None", "1", "2", "3", "4", "Problem");
            AssertInvertedOffset(6, "PowerBattery", "0", "1", "2", "3", "4", "5");
            AssertInvertedOffset(4, "Brightness", "100", "50", "25", "0");
        }

        private static void AssertInvertedOffset(int offset, string family, params string[] members)
        {
            foreach (var member in members)
            {
                // Enum.Parse throws on a composed name that is not defined, which also fails the
                // test.
                var plain = (EAlrinorImages)Enum.Parse(typeof(EAlrinorImages), family + member);
                var inverted = (EAlrinorImages)Enum.Parse(typeof(EAlrinorImages), family + member + "Inverted");
                // The enum subtraction yields an int, and the message names the failing member.
                Assert.True(offset == inverted - plain, family + member);
            }
        }

        [Fact]
        public void ExternalTimeServerIsTheHighestImage()
        {
            Assert.Equal(EAlrinorImages.ExternalTimeServer, Enum.GetValues(typeof(EAlrinorImages)).Cast<EAlrinorImages>().Max());
        }

        [Fact]
        public void EachIconStyleHasItsOverlay()
        {
            var icons = Enum.GetNames(typeof(EAlrinorStyles)).Where(n => n.StartsWith("Icon") && !n.StartsWith("IconOverlay")).ToList();
            Assert.NotEmpty(icons);
            // Each IconX name must have an IconOverlayX counterpart.
            Assert.All(icons, icon => Assert.True(Enum.IsDefined(typeof(EAlrinorStyles), "IconOverlay" + icon.Substring("Icon".Length)), icon));
        }
    }
}
