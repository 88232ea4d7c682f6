/*
 * Tests three static helpers: finding an enum value by its Description attribute, making a name
 * that is not in a list of taken names, and scaling an image only while the DPI switch is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MeldaTra.Interfaces.Helper;
using Xunit;

namespace MeldaTra.Tests.Helper
{
    public class HelperTests
    {
        public enum Sample
        {
            [Description("first one")] First,
            [Description("second one")] Second,
            Third,
        }

        /// <summary>
        /// Third has no Description attribute and is still matched by its own name; unknown, empty
        /// and null descriptions all give the first value.
        /// </summary>
        [Theory]
        [InlineData("second one", Sample.Second)]
        [InlineData("Third", Sample.Third)]
        [InlineData("no such", Sample.First)]
        [InlineData("", Sample.First)]
        [InlineData(null, Sample.First)]
        public void EnumLookupByDescriptionFallsBackToFirst(string description, Sample expected)
        {
            Assert.Equal(expected, EnumHelper.LookupEnumFromDescription<Sample>(description));
            Assert.Equal("second one", Sample.Second.GetEnumDescription());
        }

        [Fact]
        public void GenerateUniqueNameKeepsFreeNameAndSkipsTakenOnes()
        {
            Assert.Equal("New Folder", SysHelper.GenerateUniqueName(new List<string> { "Other" }, "New Folder"));
            // "New Folder" and "New Folder (2)" are taken, so the first free suffix is (3).
            Assert.Equal("New Folder (3)", SysHelper.GenerateUniqueName(new List<string> { "New Folder", "New Folder (2)" }, "New Folder"));
        }

        [Fact]
        public void DpiHelperScalesOnlyWhenEnabled()
        {
            Bitmap image = new Bitmap(32, 16);
            try
            {
                DpiHelper.EnableDPI = false;
                Assert.Same(image, DpiHelper.ImageScaler(image));

                DpiHelper.EnableDPI = true;
                float dpi;
                using (Control control = new Control())
                using (Graphics g = control.CreateGraphics())
                    dpi = g.DpiX;
                Image scaled = DpiHelper.ImageScaler(image);
                Assert.NotSame(image, scaled);
                // Expected size follows the screen: at 120 dpi the 32×16 image becomes 40×20, each
                // side rounded.
                Assert.Equal(new Size((int)Math.Round(32 * dpi / 96), (int)Math.Round(16 * dpi / 96)), scaled.Size);
            }
            finally
            {
                // EnableDPI is static, so it is reset even when an assert fails, or later tests
                // would scale their images.
                DpiHelper.EnableDPI = false;
            }
        }
    }
}
