/*
 * Tests storing an app's update channel URI in the registry under the current user's Uninstall
 * key, the ShortcutOption flags, and INI reads and writes through kernel32. Each test that creates
 * a registry key or a temp file removes it at the end.
 */
using System.IO;
using Microsoft.Win32;
using Squirrel;
using Xunit;

public class Tests
{
    const string Uninstall = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\";

    [Fact]
    public void ChannelUriIsSetReadAndRemoved()
    {
        RegistrySettings.SetUpdateChannelUriToRegistry("https://example.com/beta", "SquirrelTestsApp");
        Assert.Equal("https://example.com/beta", RegistrySettings.GetUpdateChannelUriFromRegistry("SquirrelTestsApp"));
        // Passing null must clear the stored URI, so the read after it returns null.
        RegistrySettings.SetUpdateChannelUriToRegistry(null, "SquirrelTestsApp");
        Assert.Null(RegistrySettings.GetUpdateChannelUriFromRegistry("SquirrelTestsApp"));
        // DeleteSubKey throws when the key is missing, so this line also checks that the set call
        // created the key.
        Registry.CurrentUser.DeleteSubKey(Uninstall + "SquirrelTestsApp");
    }

    [Fact]
    public void ChannelUriOfAppWithoutUninstallKeyIsNullAndMakesNoKey()
    {
        Assert.Null(RegistrySettings.GetUpdateChannelUriFromRegistry("SquirrelTestsMissingApp"));
        // Reading the URI must not create the Uninstall key.
        Assert.Null(Registry.CurrentUser.OpenSubKey(Uninstall + "SquirrelTestsMissingApp"));
    }

    [Fact]
    public void AllIsMenuAndDesktop() => Assert.Equal(ShortcutOption.Menu | ShortcutOption.Desktop, ShortcutOption.All);

    [Fact]
    public void IniValuesAreWrittenAndReadOrDefaulted()
    {
        var file = Path.GetTempFileName();
        Assert.True(NativeMethodsWrapper.IniWriteValue("App", "Channel", "beta", file));
        Assert.True(NativeMethodsWrapper.IniWriteValue("App", "Long", new string('x', 5000), file));
        Assert.Equal("beta", NativeMethodsWrapper.IniReadValue("App", "Channel", "none", file));
        // The 5000-character value comes back as 4095 characters, so a value longer than the read
        // buffer is cut short rather than causing an error.
        Assert.Equal(new string('x', 4095), NativeMethodsWrapper.IniReadValue("App", "Long", "none", file));
        Assert.Equal("none", NativeMethodsWrapper.IniReadValue("App", "Missing", "none", file));
        File.Delete(file);
    }

    [Fact]
    public void IniWriteIntoMissingFolderFails() =>
        Assert.False(NativeMethodsWrapper.IniWriteValue("App", "Channel", "beta", Path.Combine(Path.GetTempPath(), "squirrel-missing", "a.ini")));
}
