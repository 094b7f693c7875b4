/*
 * Checks the configuration sections on their own: their save and load, their validity rules, and
 * ConfigFrame's grids and text boxes as MainFrame uses them. Session tests save an AppCfg to XML,
 * load it into a fresh one and compare the sections by value. Rule tests change one field at a
 * time on copies or defaults and read isValid, CalStepIsOk or ProcStepNumIsOk. Form tests show a
 * MainFrame, open a ConfigFrame it owns at one tab, edit controls found by name, close it and read
 * the edit back from main.generalAppCfg. The attribute below runs all the assembly's tests one at
 * a time, since CommaCulture changes the culture of the whole process.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AppConfig;
using ImuCalMainApp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImuCal.Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// Unlike CalibrateTests' helper, this one also sets speedOA and a note made from the row.
        /// </summary>
        private static CalStep Step(CalCmd command, int row, float posIA = 0, float posOA = 0, float speedIA = 0, float speedOA = 0, float time = 0)
        {
            return new CalStep { command = command, calFileLineNo = row, possitionIA = posIA, possitionOA = posOA,
                speedIA = speedIA, speedOA = speedOA, time = time, note = "n" + row };
        }

        // A ConfigFrame owned by main, shown at one tab, as MainFrame's menus show it.
        private static ConfigFrame Open(MainFrame main, string tab)
        {
            ConfigFrame config = new ConfigFrame();
            config.startUpTab = tab;
            // The form is owned by main, so the tests below find its edits in main.generalAppCfg
            // after Close.
            config.Owner = main;
            config.Show();
            return config;
        }

        // Selects rows of the grid and clicks Remove on its row-header menu.
        private static void Remove(ConfigFrame config, DataGridView grid, params int[] rows)
        {
            // Clearing first leaves only the given rows selected, so nothing else is removed.
            grid.ClearSelection();
            foreach (int row in rows)
                grid.Rows[row].Selected = true;
            // The menu is a private field, so it is read by reflection; if the field is renamed,
            // GetField returns null and this line throws.
            object menu = typeof(ConfigFrame).GetField("DatagridMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(config);
            ((ContextMenu)menu).MenuItems[3].PerformClick();
        }

        [Fact]
        public void ASavedSessionOpensWithEqualSections()
        {
            AppCfg cfg = ImuTests.SixAxes(ImuTests.TempDir());
            cfg.rotTabCfg.maxspeed = 30;
            cfg.rotTabCfg.limitPos = new[] { new RotTabStc { IA = -170, OA = -100 }, new RotTabStc { IA = 160, OA = 90 } };
            cfg.calCfg.runExe = true;
            cfg.calCfg.procedure.Add(Step(CalCmd.HOME, -1));
            cfg.calCfg.procedure.Add(Step(CalCmd.STATIC, 0, 10, 20, 0, 0, 2));
            string path = ImuTests.TempDir() + "session.xml";

            // Saving clears changed, checked below, and load records the path in filePath.
            cfg.save(path);
            AppCfg opened = new AppCfg();
            opened.load(path);

            Assert.False(cfg.changed);
            Assert.Equal(path, opened.filePath);
            // The loaded sections are separate objects, so == here compares their contents, and
            // changing one limit makes them differ.
            Assert.True(opened.rotTabCfg == cfg.rotTabCfg);
            Assert.True(opened.sensCfg == cfg.sensCfg);
            Assert.True(opened.calCfg == cfg.calCfg);
            opened.rotTabCfg.limitPos[1].OA = 91;
            Assert.True(opened.rotTabCfg != cfg.rotTabCfg);
        }

        [Fact]
        public void OpeningAFileThatIsNoSessionThrowsFileLoadException()
        {
            string path = ImuTests.TempDir() + "other.xml";
            // Well-formed XML with another root than a saved session: load throws and leaves
            // filePath empty.
            File.WriteAllText(path, "<calibration><step/></calibration>");
            AppCfg cfg = new AppCfg();
            Assert.Throws<FileLoadException>(() => cfg.load(path));
            Assert.Equal(String.Empty, cfg.filePath);
        }

        /// <summary>
        /// From the cases: HOME needs row -1, MOVE row -2 and refuses a position of 181, WAIT row
        /// -3, REMOVE_OFFSET row -4 and a nonzero time. STATIC refuses an OA of -200, a time of 0,
        /// and row 1 when it is the only step. ROTATE needs a speed on either axis and passes 10
        /// but refuses 16, and passes a time of 5 but refuses 40 and 0.
        /// </summary>
        [Theory]
        [InlineData(CalCmd.HOME, -1, 0, 0, 0, 0, 0, true)]
        [InlineData(CalCmd.HOME, 0, 0, 0, 0, 0, 0, false)]
        [InlineData(CalCmd.MOVE, -2, 90, -90, 0, 0, 0, true)]
        [InlineData(CalCmd.MOVE, -2, 181, 0, 0, 0, 0, false)]
        [InlineData(CalCmd.MOVE, -3, 0, 0, 0, 0, 0, false)]
        [InlineData(CalCmd.REMOVE_OFFSET, -4, 0, 0, 0, 0, 5, true)]
        [InlineData(CalCmd.REMOVE_OFFSET, -4, 0, 0, 0, 0, 0, false)]
        [InlineData(CalCmd.WAIT, -3, 0, 0, 0, 0, 1, true)]
        [InlineData(CalCmd.WAIT, -1, 0, 0, 0, 0, 1, false)]
        [InlineData(CalCmd.STATIC, 0, 45, 45, 0, 0, 2, true)]
        [InlineData(CalCmd.STATIC, 0, 45, -200, 0, 0, 2, false)]
        [InlineData(CalCmd.STATIC, 0, 45, 45, 0, 0, 0, false)]
        [InlineData(CalCmd.STATIC, 1, 45, 45, 0, 0, 2, false)]
        [InlineData(CalCmd.ROTATE, 0, 0, 0, 10, 0, 5, true)]
        [InlineData(CalCmd.ROTATE, 0, 0, 0, 0, -10, 5, true)]
        [InlineData(CalCmd.ROTATE, 0, 0, 0, 0, 0, 5, false)]
        [InlineData(CalCmd.ROTATE, 0, 0, 0, 16, 0, 5, false)]
        [InlineData(CalCmd.ROTATE, 0, 0, 0, 10, 0, 40, false)]
        [InlineData(CalCmd.ROTATE, 0, 0, 0, 10, 0, 0, false)]
        public void CalStepIsOkFollowsTheRulesOfEachCommand(CalCmd command, int row, float posIA, float posOA, float speedIA, float speedOA, float time, bool ok)
        {
            AppCfg cfg = new AppCfg();
            cfg.calCfg.procedure.Add(Step(command, row, posIA, posOA, speedIA, speedOA, time));
            Assert.Equal(ok, cfg.CalStepIsOk(0));
        }

        [Fact]
        public void ProcStepNumIsOkWantsUniqueRowsCountingFromZero()
        {
            CalCfg cal = new CalCfg();
            cal.procedure.Add(Step(CalCmd.STATIC, 0, time: 1));
            cal.procedure.Add(Step(CalCmd.HOME, -1));
            cal.procedure.Add(Step(CalCmd.ROTATE, 1, speedIA: 5, time: 1));
            cal.procedure.Add(Step(CalCmd.STATIC, 3, time: 1));
            cal.procedure.Add(Step(CalCmd.ROTATE, -5, speedIA: 5, time: 1));
            cal.procedure.Add(new CalStep());       // a new step: HOME, row 0 until the grid fixes it
            cal.procedure.Add(Step(CalCmd.WAIT, 2, time: 1));
            // Index 0 still passes, although the new step at index 5 also carries row 0.
            Assert.True(cal.ProcStepNumIsOk(0));
            Assert.True(cal.ProcStepNumIsOk(1));
            Assert.True(cal.ProcStepNumIsOk(2));
            Assert.False(cal.ProcStepNumIsOk(3));   // no row 2 of a ROTATE or STATIC step before it
            Assert.False(cal.ProcStepNumIsOk(4));   // negative
            cal.procedure.Add(Step(CalCmd.STATIC, 1, time: 1));
            // Duplicates are found across the whole list: the row 1 added at the end also fails
            // the earlier step at index 2.
            Assert.False(cal.ProcStepNumIsOk(2));   // row 1 twice
        }

        [Fact]
        public void RotTabCfgIsValidWithinTheLimits()
        {
            // Each case copies the defaults and changes one field, so each refusal comes from that
            // field.
            Assert.True(new RotTabCfg(RotTabCfg.def).isValid());
            RotTabCfg tooFast = new RotTabCfg(RotTabCfg.def) { maxspeed = 41 };
            Assert.False(tooFast.isValid());
            RotTabCfg travelOverMax = new RotTabCfg(RotTabCfg.def) { travelSpeed = 20 };
            Assert.False(travelOverMax.isValid());
            RotTabCfg noDecel = new RotTabCfg(RotTabCfg.def) { maxdecel = 0 };
            Assert.False(noDecel.isValid());
            RotTabCfg narrow = new RotTabCfg(RotTabCfg.def)
            {
                limitPos = new[] { new RotTabStc { IA = -180, OA = 0 }, new RotTabStc { IA = 180, OA = 89 } }
            };
            // With IA spanning -180 to 180, an OA upper limit of 89 is refused and 90 passes.
            Assert.False(narrow.isValid());
            narrow.limitPos[1].OA = 90;
            Assert.True(narrow.isValid());
        }

        [Fact]
        public void SensCfgIsValidWithNamedUniqueAxesUnderAnExistingRoot()
        {
            SensCfg sens = ImuTests.SixAxes(ImuTests.TempDir()).sensCfg;
            Assert.True(sens.isValid());
            // The copy constructor takes every field of sens, and the initializer then overrides
            // one.
            Assert.False(new SensCfg(sens) { moduleID = "" }.isValid());
            Assert.False(new SensCfg(sens) { dataRate = 0 }.isValid());
            // A log root that does not exist on disk fails.
            Assert.False(new SensCfg(sens) { logPathRoot = sens.logPathRoot + "missing/" }.isValid());
            Assert.False(new SensCfg().isValid());   // no axes
            SensCfg twice = new SensCfg(sens);
            // A second s0 entry makes the axes no longer unique.
            twice.spec.Add(new SensProtocol { SensorName = "s0", AxisName = "x", SensType = sensType.gyro, LogFilePath = "even.csv" });
            Assert.False(twice.isValid());
            SensCfg unnamed = new SensCfg(sens);
            // An axis with a log file but no axis name or type fails.
            unnamed.spec.Add(new SensProtocol { SensorName = "s9", LogFilePath = "even.csv" });
            Assert.False(unnamed.isValid());
        }

        [Fact]
        public void ConfigFrameOwnedByMainFrameHandsAnEditBackOnClosing()
        {
            using (MainFrame main = new MainFrame())
            {
                main.Show();
                // A fresh MainFrame has no edits, so its title carries no "*".
                Assert.False(main.generalAppCfg.changed);
                Assert.DoesNotContain("*", main.Text);
                ConfigFrame config = Open(main, "TPsensAndLog");
                ((TextBox)config.Controls.Find("TBdataID", true)[0]).Text = "IMU7";
                TextBox rate = (TextBox)config.Controls.Find("TBdataRate", true)[0];
                rate.Text = "100";
                // The box stays white for a rate of 100, so it shows no fault before Close hands
                // the values back.
                Assert.Equal(System.Drawing.Color.White, rate.BackColor);
                config.Close();

                // Closing hands the edits to main, marks its config changed and adds "*" to the
                // title.
                Assert.Equal("IMU7", main.generalAppCfg.sensCfg.moduleID);
                Assert.True(main.generalAppCfg.changed);
                Assert.EndsWith("*", main.Text);
            }
        }

        [Fact]
        public void RotaryTableTabHandsALimitEditBackAndLeavesTheDefaultsAlone()
        {
            using (MainFrame main = new MainFrame())
            {
                main.Show();
                ConfigFrame config = Open(main, "TProtTable");
                ((TextBox)config.Controls.Find("TBmaxPIA", true)[0]).Text = "170";
                config.Close();

                // The edit reaches main's maximum IA limit, while RotTabCfg.def and a fresh AppCfg
                // still hold 180, so editing main's limits does not reach the defaults.
                Assert.Equal(170, main.generalAppCfg.rotTabCfg.limitPos[1].IA);
                Assert.True(main.generalAppCfg.changed);
                Assert.Equal(180, RotTabCfg.def.limitPos[1].IA);
                Assert.Equal(180, new AppCfg().rotTabCfg.limitPos[1].IA);
            }
        }

        [Fact]
        public void GridsRemoveTheSelectedRowsAndKeepOneSetOfColumnsOnEachRebind()
        {
            using (MainFrame main = new MainFrame())
            {
                main.Show();
                // Six axes named s0 to s5, and four STATIC steps at rows 0 to 3.
                main.generalAppCfg = ImuTests.SixAxes(ImuTests.TempDir());
                for (int k = 0; k < 4; k++)
                    main.generalAppCfg.calCfg.procedure.Add(Step(CalCmd.STATIC, k, time: 1));
                ConfigFrame config = Open(main, "TPsensAndLog");
                DataGridView sensors = (DataGridView)config.Controls.Find("DGVsensAndLog", true)[0];
                // Selected from the bottom up, the grid lists the rows top down.
                Remove(config, sensors, 2, 1);
                // The grid keeps five columns after rows are removed.
                Assert.Equal(5, sensors.Columns.Count);
                config.Close();
                // The rows at indices 1 and 2, s1 and s2, are gone.
                Assert.Equal(new[] { "s0", "s3", "s4", "s5" }, main.generalAppCfg.sensCfg.spec.ConvertAll(axis => axis.SensorName));

                // Opening at the procedure tab and then selecting the sensors tab binds the sensor
                // grid again; it must still have five columns, not a second set.
                config = Open(main, "TPcalProc");
                TabControl tabs = (TabControl)config.Controls.Find("TCconfig", true)[0];
                tabs.SelectTab("TPsensAndLog");
                sensors = (DataGridView)config.Controls.Find("DGVsensAndLog", true)[0];
                Assert.Equal(5, sensors.Columns.Count);
                tabs.SelectTab("TPcalProc");
                DataGridView steps = (DataGridView)config.Controls.Find("DGVcalProc", true)[0];
                Remove(config, steps, 2, 0);
                Assert.Equal(10, steps.Columns.Count);
                config.Close();
                // Removing indices 2 and 0 leaves the steps at rows 1 and 3.
                Assert.Equal(new[] { 1, 3 }, main.generalAppCfg.calCfg.procedure.ConvertAll(step => step.calFileLineNo));
            }
        }

        [Fact]
        public void CalibrationProcedureTabLoadsItsStepsAndHandsBackTheFixedRowNumber()
        {
            using (MainFrame main = new MainFrame())
            {
                main.Show();
                // HOME with row 5, which CalStepIsOk refuses since HOME needs -1.
                main.generalAppCfg.calCfg.procedure.Add(Step(CalCmd.HOME, 5));
                main.generalAppCfg.calCfg.procedure.Add(Step(CalCmd.STATIC, 0, 45, 45, 0, 0, 2));
                ConfigFrame config = Open(main, "TPcalProc");
                DataGridView grid = (DataGridView)config.Controls.Find("DGVcalProc", true)[0];
                // Column 0 holds the command and stays editable, while column 7 is read-only on
                // the HOME row but not on STATIC's.
                Assert.Equal(CalCmd.HOME, grid.Rows[0].Cells[0].Value);
                Assert.False(grid.Rows[0].Cells[0].ReadOnly);
                Assert.True(grid.Rows[0].Cells[7].ReadOnly);
                Assert.False(grid.Rows[1].Cells[7].ReadOnly);
                config.Close();

                // Closing hands back HOME's row number changed to -1.
                Assert.Equal(-1, main.generalAppCfg.calCfg.procedure[0].calFileLineNo);
            }
        }
    }
}
