/*
 * xUnit tests that start Main through ProConOS.Start, set inputs on it and on the static IO axes,
 * run __Process, and check the reported flags and the axis positions and angles.
 */
using ProConOS_eCLR;
using Xunit;

public class MainTests
{
    public MainTests()
    {
        // IO is static and shared by every test, so faults, homing and zeroing are cleared before
        // each test, while ENABLE, POS and ANGLE keep their values.
        foreach (AXIS rod in IO.RODS)
            rod.FAULT = rod.HOMED = rod.ZEROED = false;
    }

    [Fact]
    public void EnableReportsEachRodAndItsFault()
    {
        IO.GOL.FAULT = true;
        Main main = ProConOS.Start();
        main.ENABLE_ALL = true;
        main.__Process();
        Assert.True(main.FWD_STAT && main.MID_STAT && main.DEF_STAT && !main.GOL_STAT && main.GOL_ERROR);
        main.ENABLE_ALL = false;
        main.__Process();
        Assert.False(main.FWD_STAT || main.MID_STAT || main.DEF_STAT || main.GOL_STAT);
    }

    [Fact]
    public void RodsPlayOnceHomedAndZeroed()
    {
        Main main = ProConOS.Start();
        (IO.X_BALL, IO.Y_BALL) = (460, 100);
        main.HOME_ALL = true;
        main.__Process();
        // The test asserts that homing has no effect while the rods are not enabled.
        Assert.False(IO.MID.HOMED);
        main.ENABLE_ALL = true;
        main.__Process();
        Assert.Equal(0, IO.MID.POS);
        main.ZERO_ALL = true;
        main.__Process();
        // 200 matches TWO_MAN_DEF for X 460 and Y 100: 300 + (100 − 300)·230/460.
        Assert.Equal((100.0, 200.0), (IO.MID.POS, IO.DEF.POS));
        IO.X_BALL = 520;
        main.__Process();
        // X 520 is within 30 of the 530 the mid rod checks, so the mid rod kicks at −45.
        Assert.Equal(-45, IO.MID.ANGLE);
        main.__Process();
        // A second cycle lets the mid kick reach COACH, where FWD_FORM = MID_FORM || MID_ACTION
        // raises the forward rod to 90.
        Assert.Equal(90, IO.FWD.ANGLE);
    }
}
