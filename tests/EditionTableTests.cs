/*
 * Checks the edition table behind PlatformHelper.GetPlatform. The no-argument overload returns the
 * stored Android entry, and other entries are found by their Platform value. Some in-range values
 * have no entry, and values outside the table throw as an array index would.
 * SoulcraftVersion.IsAdFree is shown to follow whatever IAdFree checker is installed, read on each
 * access.
 */
using System;
using SoulcraftVersionInfo;
using Xunit;

public class EditionTableTests
{
    [Fact]
    public void TheCurrentEditionIsTheAndroidEntry()
    {
        var data = PlatformHelper.GetPlatform();

        // Same, not Equal: the default lookup returns the stored entry object itself.
        Assert.Same(PlatformHelper.GetPlatform(Platform.Android), data);
        Assert.Equal(Platform.Android, data.Platform);
        Assert.Equal("207200078", data.VersionCode);
        Assert.Equal("207200076", data.ExpansionMainVersion);
        Assert.Equal(255245775, data.ExpansionMainFileSizeBytes);
        Assert.Equal("207200078", data.ExpansionPatchVersion);
        Assert.Equal(9609062, data.ExpansionPatchFileSizeBytes);
    }

    [Fact]
    public void AnEditionIsFoundByItsPlatform()
    {
        var thd = PlatformHelper.GetPlatform(Platform.AndroidTHD);
        Assert.Equal(Platform.AndroidTHD, thd.Platform);
        Assert.Equal("207200101", thd.VersionCode);

        var wta = PlatformHelper.GetPlatform(Platform.AndroidWTA);
        Assert.Equal(Platform.AndroidWTA, wta.Platform);
        // The WTA package name is the WT package name with "A" appended.
        Assert.Equal(PlatformHelper.GetPlatform(Platform.AndroidWT).PackageName + "A", wta.PackageName);

        // AndroidS3 lies inside the table but its slot is null.
        Assert.Null(PlatformHelper.GetPlatform(Platform.AndroidS3));
    }

    [Fact]
    public void PlatformsOutsideTheTableThrow()
    {
        // Platform.Last lies past the final index, as does any negative value.
        Assert.Throws<IndexOutOfRangeException>(() => PlatformHelper.GetPlatform(Platform.Last));
        Assert.Throws<IndexOutOfRangeException>(() => PlatformHelper.GetPlatform((Platform)(-1)));
    }

    class Checker : IAdFree
    {
        public bool IsAdFree { get; set; }
    }

    [Fact]
    public void AdFreeFollowsTheCheckerOnceOneIsSet()
    {
        // With no checker installed, IsAdFree is false.
        Assert.False(SoulcraftVersion.IsAdFree);
        var checker = new Checker { IsAdFree = true };
        SoulcraftVersion.AdFreeCheckerInstance = checker;
        try
        {
            Assert.True(SoulcraftVersion.IsAdFree);
            checker.IsAdFree = false;
            // The flag is read from the checker on each access, so a change shows at once.
            Assert.False(SoulcraftVersion.IsAdFree);
        }
        finally
        {
            // Reset in finally so a failed assert still leaves no checker for other tests.
            SoulcraftVersion.AdFreeCheckerInstance = null;
        }
    }
}
