/*
 * Checks scanning by powered side, serial selection, record download and clearing, flash erase
 * progress, and repeated disposal.
 */
#:project ../src
#:package xunit.v3@3.2.2
using ValidatorLibWrapper;
using Xunit;

public class CValidatorLibWrapperTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so every test starts with its own wrapper.
    /// </summary>
    private readonly CValidatorLibWrapper wrapper = new();

    [Fact]
    public void ScanFindsPoweredSides()
    {
        // Powers only side A, so a scan without powering all sides finds one validator and serial
        // 1002 is not selectable.
        wrapper.PowerDrives(true, false, true);
        Assert.Equal(1, wrapper.Scan(false));
        Assert.Equal(-1, wrapper.SelectValidator(1002));
        Assert.Equal(2, wrapper.Scan(true));
    }

    [Fact]
    public void SelectDownloadClear()
    {
        wrapper.Scan(true);
        Assert.Equal(-1, wrapper.SelectValidator(9));
        Assert.Equal(0, wrapper.SelectValidator(1002));
        Assert.Equal(1002, wrapper.GetSelectedValidator());
        Assert.Equal(3, wrapper.DownloadRecords(true));
        // Returns 0 because the first download passed true for erase-on-complete.
        Assert.Equal(0, wrapper.DownloadRecords(true));
        Assert.Equal(3, wrapper.ClearDownloadedRecords());
    }

    [Fact]
    public void EraseFlashProgress()
    {
        wrapper.Scan(true);
        wrapper.SelectValidator(1001);
        Assert.Equal(0, wrapper.EraseFlash());
        Assert.Equal(100, wrapper.GetFlashProgress());
        wrapper.ResetFlashProgress();
        Assert.Equal(0, wrapper.GetFlashProgress());
    }

    [Fact]
    public void SecondDispose()
    {
        wrapper.Dispose();
        // The second Dispose call must not throw.
        wrapper.Dispose();
    }
}
