/*
 * Checks small helpers of the Google Play Games plugin: comparing and slicing byte buffers, the
 * null check, which response statuses count as success, and that the version key is the version
 * string without its dots.
 */
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;
using Xunit;

public class PluginTests
{
    [Fact]
    public void BuffersAreIdenticalByContent()
    {
        byte[] a = { 1, 2, 3 };
        // The same array and two nulls both count as identical.
        Assert.True(Misc.BuffersAreIdentical(a, a));
        Assert.True(Misc.BuffersAreIdentical(null, null));
        Assert.False(Misc.BuffersAreIdentical(a, null));
        Assert.False(Misc.BuffersAreIdentical(a, new byte[] { 1, 2 }));
        Assert.False(Misc.BuffersAreIdentical(a, new byte[] { 1, 2, 4 }));
        Assert.True(Misc.BuffersAreIdentical(a, new byte[] { 1, 2, 3 }));
    }

    [Fact]
    public void GetSubsetBytesChecksItsRange()
    {
        byte[] a = { 1, 2, 3, 4 };
        Assert.Throws<ArgumentNullException>(() => Misc.GetSubsetBytes(null, 0, 0));
        // Offset 4 is past the end of a 4-byte array even for length 0, so the offset is reported.
        Assert.Equal("offset", Assert.Throws<ArgumentOutOfRangeException>(() => Misc.GetSubsetBytes(a, 4, 0)).ParamName);
        Assert.Equal("offset", Assert.Throws<ArgumentOutOfRangeException>(() => Misc.GetSubsetBytes(a, -1, 1)).ParamName);
        // Offset 1 plus length 4 runs past the 4 bytes, so the length is reported.
        Assert.Equal("length", Assert.Throws<ArgumentOutOfRangeException>(() => Misc.GetSubsetBytes(a, 1, 4)).ParamName);
        Assert.Equal(new byte[] { 2, 3 }, Misc.GetSubsetBytes(a, 1, 2));
        // Asking for the whole range gives back the same array, not a copy.
        Assert.Same(a, Misc.GetSubsetBytes(a, 0, 4));
    }

    [Fact]
    public void CheckNotNullThrowsOnNull()
    {
        Assert.Throws<ArgumentNullException>(() => Misc.CheckNotNull<string>(null));
        Assert.Equal("name", Assert.Throws<ArgumentNullException>(() => Misc.CheckNotNull<string>(null, "name")).ParamName);
        Assert.Equal("x", Misc.CheckNotNull("x"));
    }

    [Fact]
    public void OnlyPositiveStatusesSucceed()
    {
        Assert.True(CommonTypesUtil.StatusIsSuccess(ResponseStatus.Success));
        // Status 0 is not a success, and neither is an error status.
        Assert.False(CommonTypesUtil.StatusIsSuccess((ResponseStatus)0));
        Assert.False(CommonTypesUtil.StatusIsSuccess(ResponseStatus.InternalError));
        Assert.Equal(PluginVersion.VersionKey, PluginVersion.VersionString.Replace(".", ""));
    }
}
