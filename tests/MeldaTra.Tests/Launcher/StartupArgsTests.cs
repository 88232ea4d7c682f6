/*
 * Tests that the static startup options hold their defaults and that assigning a command line
 * re-parses the options from it.
 */
using System;
using MeldaTra.Launcher.Helper;
using Xunit;

namespace MeldaTra.Tests.Launcher
{
    public class StartupArgsTests
    {
        [Fact]
        public void DefaultsThenSwitchesAsProgramReadsThem()
        {
            // Defaults hold until the first command line is parsed (nothing else sets one).
            Assert.True(StartupArgs.EnableSplash);
            Assert.False(StartupArgs.OverrideLang);
            Assert.Null(StartupArgs.Language);
            Assert.Equal("MeldaTra_Skin", StartupArgs.SkinName);
            Assert.Equal("Segoe UI", StartupArgs.FontName);
            Assert.Equal(9, StartupArgs.FontSize);
            Assert.False(StartupArgs.DisableFont);
            Assert.True(StartupArgs.EnableDPI);
            Assert.False(StartupArgs.IgnoreSingleInstance || StartupArgs.DefaultSkin || StartupArgs.RegenContacts);

            // Keys match case-insensitively and the last lang wins, so Language ends as en-US. The
            // skin name keeps everything after the first colon ("a:b"). The unknown "other" and
            // the "/nosplash" argument cause no error.
            StartupArgs.CommandLineArgs = new[] { "MeldaTra.Launcher.exe", "NoSplash", "SKIN:a:b", "lang:fr-FR", "Lang:en-US",
                "fontname:Arial", "FontSize:12", "disabledpi", "nosingle", "defaultskin", "regencontact", "disablefont", "/nosplash", "other" };

            Assert.False(StartupArgs.EnableSplash);
            Assert.Equal("a:b", StartupArgs.SkinName);
            Assert.True(StartupArgs.OverrideLang);
            Assert.Equal("en-US", StartupArgs.Language);
            Assert.Equal("Arial", StartupArgs.FontName);
            Assert.Equal(12, StartupArgs.FontSize);
            Assert.False(StartupArgs.EnableDPI);
            Assert.True(StartupArgs.IgnoreSingleInstance && StartupArgs.DefaultSkin && StartupArgs.RegenContacts && StartupArgs.DisableFont);
        }

        [Theory]
        [InlineData("fontsize:big")]
        [InlineData("fontsize")]
        public void UnparsableFontSizeThrows(string arg)
        {
            // Both a non-numeric size and a size with no value are expected to fail with
            // FormatException instead of being ignored.
            Assert.Throws<FormatException>(() => StartupArgs.CommandLineArgs = new[] { arg });
        }
    }
}
