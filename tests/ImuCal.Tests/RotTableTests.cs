/*
 * Tests RotTable against a StandIn controller on a serial port: connecting, moving each axis,
 * resetting, hard-stopping and disconnecting. A separate test reads axis limits from AppCfg. Table
 * calls that use the port run inside a DataReceivedPump scope. Speed and position changes are
 * checked by polling with Wait.Until under a time limit rather than right after each command.
 */
using AppConfig;
using MultiIMUsw;
using Xunit;

namespace ImuCal.Tests
{
    public class RotTableTests
    {
        [Fact]
        public void ConnectsMovesResetsAndStopsTheTable()
        {
            using (StandIn controller = new StandIn("TableStandIn.exe", ""))
            {
                RotTable table = new RotTable(new AppCfg());
                using (new DataReceivedPump(table))
                {
                    Assert.True(table.Connect(controller.Port));
                    Assert.True(table.IsAlive());
                    // Right after connecting, the status must read 'P' and the error must be 0.
                    Assert.Equal('P', (char)table.GetStatus());
                    Assert.Equal(0, table.GetError());

                    // Move takes speed, target position and axis in that order. The speed of 30 is
                    // seen first, and then the axis settles at 12 to three decimals.
                    table.Move(30, 12, RotTableData.IA);
                    Assert.True(Wait.Until(() => table.GetSpeed(RotTableData.IA) == 30, 5));
                    Assert.True(Wait.Until(() => !table.IsMoving(), 5));
                    Assert.Equal(12, table.GetPossition(RotTableData.IA), 3);
                    table.Move(30, -9, RotTableData.OA);
                    Assert.True(Wait.Until(() => !table.IsMoving(), 5));
                    Assert.Equal(-9, table.GetPossition(RotTableData.OA), 3);

                    // Reset brings both axes back to 0. OA is polled until it reaches 0, and IA is
                    // then checked directly.
                    Assert.True(table.Reset());
                    Assert.True(Wait.Until(() => table.GetPossition(RotTableData.OA) == 0, 2));
                    Assert.Equal(0, table.GetPossition(RotTableData.IA), 3);

                    // A slow move toward 100 is cut short by HardStop.
                    table.Move(5, 100, RotTableData.IA);
                    Assert.True(Wait.Until(() => table.GetSpeed(RotTableData.IA) == 5, 5));
                    Assert.True(table.HardStop());
                    Assert.True(Wait.Until(() => !table.IsMoving() && table.GetSpeed(RotTableData.IA) == 0, 5));
                    Assert.True(table.IsStop());
                    double stoppedAt = table.GetPossition(RotTableData.IA);
                    // At speed 5 the axis must have moved a little but still be under 10 when
                    // stopped.
                    Assert.InRange(stoppedAt, 0.1, 10);
                    // After 600 ms the position must be exactly the same, so the axis stays put
                    // once stopped.
                    System.Threading.Thread.Sleep(600);
                    Assert.Equal(stoppedAt, table.GetPossition(RotTableData.IA));

                    Assert.True(table.Disconnect());
                    Assert.False(table.IsAlive());
                }
            }
        }

        [Fact]
        public void MovesToAFractionalPositionUnderACommaCulture()
        {
            using (StandIn controller = new StandIn("TableStandIn.exe", ""))
            using (new CommaCulture())
            {
                RotTable table = new RotTable(new AppCfg());
                using (new DataReceivedPump(table))
                {
                    Assert.True(table.Connect(controller.Port));
                    // 12.5 has a fractional part, so under a comma decimal separator the target
                    // must still arrive as 12.5 and not as 12 or 125.
                    table.Move(30, 12.5, RotTableData.IA);
                    Assert.True(Wait.Until(() => table.GetSpeed(RotTableData.IA) == 30, 5));
                    Assert.True(Wait.Until(() => !table.IsMoving(), 5));
                    Assert.Equal(12.5, table.GetPossition(RotTableData.IA), 3);
                    Assert.True(table.Disconnect());
                }
            }
        }

        [Fact]
        public void TakesItsAxisLimitsFromTheConfiguration()
        {
            AppCfg cfg = new AppCfg();
            // limitPos[0] holds each axis's minimum and limitPos[1] its maximum, as the four
            // assertions expect.
            cfg.rotTabCfg.limitPos = new[] { new RotTabStc { IA = -170, OA = -100 }, new RotTabStc { IA = 160, OA = 90 } };
            RotTable table = new RotTable(cfg);
            Assert.Equal(160, table.MaxPosIA);
            Assert.Equal(-170, table.MinPosIA);
            Assert.Equal(90, table.MaxPosOA);
            Assert.Equal(-100, table.MinPosOA);
        }
    }
}
