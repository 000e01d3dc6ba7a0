using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Desktop_Calculator.Tests
{
    /// <summary>
    /// Drives the real forms under Xvfb: controls are found by name, typing into a combo box
    /// raises its TextUpdate, and a MessageBox that a step shows is closed by the test.
    /// </summary>
    public class CalculatorTests : IDisposable
    {
        private frmDesktopCalculator main;

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
        }

        private frmDesktopCalculator Open()
        {
            main = new frmDesktopCalculator();
            main.Show();
            return main;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private T Field<T>(string name)
        {
            return (T)typeof(frmDesktopCalculator).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        private static void Type(ComboBox box, string text)
        {
            box.Text = text;
            typeof(ComboBox).GetMethod("OnTextUpdate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        private static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>
        /// Runs the step and returns the text of the MessageBox it showed, closing it, or null.
        /// </summary>
        private static string MessageOf(Action step)
        {
            string text = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();
            step();
            timer.Dispose();
            return text;
        }

        /// <summary>
        /// Starts the program through Program.Main and runs the step once its window is up. The
        /// step must end the program; if it has not ended a moment later the test fails.
        /// </summary>
        private static void RunProgram(Action<frmDesktopCalculator> step)
        {
            Exception failure = null;
            int ticks = 0;
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                try
                {
                    if (ticks++ > 0) throw new Exception("the program did not end");
                    step((frmDesktopCalculator)Application.OpenForms["frmDesktopCalculator"]);
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                    timer.Stop();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                }
            };
            timer.Start();
            typeof(frmDesktopCalculator).Assembly.GetType("Desktop_Calculator.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            timer.Dispose();
            if (failure != null) throw failure;
        }

        private static void Enter(Form form, string od, string weight, string grade)
        {
            Find<ComboBox>(form, "cboOD").SelectedItem = od;
            Find<ComboBox>(form, "cboWeight").SelectedItem = weight;
            Find<ComboBox>(form, "cboGrade").SelectedItem = grade;
        }

        private static double Result(Form output, string name)
        {
            return double.Parse(Find<TextBox>(output, name).Text);
        }

        [Fact]
        public void Start_OpensMainWindowWithTitleIconAndDefaults()
        {
            RunProgram(form =>
            {
                Assert.True(form.Visible);
                Assert.EndsWith("OCTG V1.0", form.Text);
                Assert.Equal(System.Drawing.Color.White.ToArgb(), form.Icon.ToBitmap().GetPixel(8, 8).ToArgb());
                Assert.Equal("68", Find<TextBox>(form, "txtTemperature").Text);
                form.Close();
            });
        }

        [Fact]
        public void OuterDiameter_FillsWeightList_WhenChosenOrTyped()
        {
            Open();
            ComboBox od = Find<ComboBox>(main, "cboOD"), weight = Find<ComboBox>(main, "cboWeight");
            od.SelectedItem = "5.500";
            Assert.Equal(new[] { "14.00", "15.50", "17.00", "20.00", "23.00", "26.00" }, weight.Items.Cast<string>());

            Type(od, "07");
            Assert.Equal("7", od.Text);
            Assert.Equal("17.00", weight.Items[0]);
            Type(od, "+9.625");
            Assert.Equal("9.625", od.Text);
            Assert.Equal(7, weight.Items.Count);
            Type(od, "9.625a");
            Assert.Equal("9.625", od.Text);
            Assert.Equal("Enter a proper decimal value", MessageOf(() => Type(od, "9.6.25")));
            Assert.Equal("9.625", od.Text);
        }

        [Fact]
        public void Weight_FillsInnerDiameter_AndLeavesItEmptyWithoutAnEntry()
        {
            Open();
            ComboBox weight = Find<ComboBox>(main, "cboWeight");
            Find<ComboBox>(main, "cboOD").SelectedItem = "5.500";
            weight.SelectedItem = "17.00";
            Assert.Equal("4.892", Find<TextBox>(main, "txtID").Text);
            Type(weight, "99");
            Assert.Equal("", Find<TextBox>(main, "txtID").Text);
        }

        [Fact]
        public void PipeTable_GivesEveryListedDiameterWeightsThatAgreeWithTheirWall()
        {
            Open();
            ComboBox od = Find<ComboBox>(main, "cboOD"), weight = Find<ComboBox>(main, "cboWeight");
            foreach (string d in od.Items.Cast<string>().ToList())
            {
                od.SelectedItem = d;
                Assert.NotEmpty(weight.Items);
                foreach (string w in weight.Items.Cast<string>().ToList())
                {
                    weight.SelectedItem = w;
                    double outer = double.Parse(d), wall = (outer - double.Parse(Find<TextBox>(main, "txtID").Text)) / 2;
                    Assert.InRange(double.Parse(w) / (10.68 * (outer - wall) * wall), 0.93, 1.07);
                }
            }
        }

        [Fact]
        public void Grade_TakesYieldStrengthFromTable_AndDiscardsTypedText()
        {
            Open();
            ComboBox grade = Find<ComboBox>(main, "cboGrade");
            // Each grade's name carries its minimum yield in ksi, but for B.
            foreach (string g in grade.Items.Cast<string>().ToList())
            {
                grade.SelectedItem = g;
                Assert.Equal(g == "B" ? 35 : double.Parse(g.Substring(g.IndexOf('-') + 1)), main.yieldstrength);
            }
            Type(grade, "Z");
            Assert.Equal("", grade.Text);
        }

        [Fact]
        public void InnerDiameterAndTemperature_AreCleanedAsTyped()
        {
            Open();
            TextBox id = Find<TextBox>(main, "txtID"), temp = Find<TextBox>(main, "txtTemperature");
            id.Text = "07";
            Assert.Equal("7", id.Text);
            id.Text = "1,000";
            Assert.Equal("1000", id.Text);
            id.Text = "+5";
            Assert.Equal("5", id.Text);
            id.Text = "1a2.5";
            Assert.Equal("12.5", id.Text);
            Assert.Equal("Enter a proper decimal value", MessageOf(() => id.Text = "12.5."));
            Assert.Equal("12.5", id.Text);
            temp.Text = "-150";
            Assert.Equal("150", temp.Text);
        }

        [Fact]
        public void AdvancedInputs_OkAcceptsFilledValues_ExitPutsBackTheLastAccepted()
        {
            Open();
            frmAdvancedInputs advancedInputs = Field<frmAdvancedInputs>("advancedInputs");
            Click(main, "butAdvancedInputs");
            Assert.True(advancedInputs.Visible);
            Assert.Equal(new System.Drawing.Point(main.Location.X + 12, main.Location.Y + 115), advancedInputs.Location);

            advancedInputs.txtAxialLoad.Text = "1,000";
            Assert.Equal("1000", advancedInputs.txtAxialLoad.Text);
            advancedInputs.txtRefTemperature.Text = "";
            Assert.Equal("Reference Temperature value cannot be empty", MessageOf(() => Click(advancedInputs, "butOk")));
            Assert.True(advancedInputs.Visible);
            advancedInputs.txtRefTemperature.Text = "100";
            Click(advancedInputs, "butOk");
            Assert.False(advancedInputs.Visible);
            Assert.Equal("1000", advancedInputs.axialload);
            Assert.Equal("100", advancedInputs.reftemp);

            Click(main, "butAdvancedInputs");
            advancedInputs.txtAxialLoad.Text = "5";
            Click(advancedInputs, "butExit");
            Assert.False(advancedInputs.Visible);
            Assert.Equal("1000", advancedInputs.txtAxialLoad.Text);
        }

        [Fact]
        public void Run_RefusesEachIncompleteInputWithItsMessage()
        {
            var cases = new[]
            {
                new[] { "cboOD", "", "Outer Diameter value cannot be empty" },
                new[] { "cboWeight", "", "Weight value cannot be empty" },
                new[] { "txtID", "", "Inner Diameter value cannot be empty" },
                new[] { "cboGrade", "", "Grade value cannot be empty" },
                new[] { "txtTemperature", "", "Temperature value cannot be empty" },
                new[] { "cboOD", "0", "Outer Diameter value cannot be zero" },
                new[] { "txtID", "0", "Inner Diameter value cannot be zero" },
                new[] { "txtID", "6", "Outer Diameter value should be greater than Inner Diameter value" },
            };
            foreach (string[] c in cases)
            {
                Open();
                Enter(main, "5.500", "17.00", "N-80");
                main.Controls.Find(c[0], true).Single().Text = c[1];
                Assert.Equal(c[2], MessageOf(() => Click(main, "butRun")));
                Assert.False(Field<frmOutput>("output").Visible);
                Assert.True(main.Visible);
            }
        }

        [Fact]
        public void Run_ShowsComputedResultsInResultsWindow()
        {
            Open();
            Enter(main, "5.500", "17.00", "N-80");
            Click(main, "butRun");
            frmOutput output = Field<frmOutput>("output");
            Assert.True(output.Visible);
            Assert.False(main.Visible);
            Assert.Equal("0.304", Find<TextBox>(output, "txtWallThickness").Text);
            Assert.Equal("18.09", Find<TextBox>(output, "txtRatio").Text);
            Assert.Equal("80.00", Find<TextBox>(output, "txtDeratedYS").Text);
            Assert.Equal(7738, Result(output, "txtMIYP"), 0);
            Assert.Equal(396792, Result(output, "txtPBYS"), 0);
            Assert.Equal(6286, Result(output, "txtCollapse"), 0);
        }

        [Fact]
        public void Run_DeratesYieldAboveReferenceTemperature()
        {
            Open();
            Enter(main, "5.500", "17.00", "N-80");
            Find<TextBox>(main, "txtTemperature").Text = "168";
            Click(main, "butRun");
            Assert.Equal("77.60", Find<TextBox>(Field<frmOutput>("output"), "txtDeratedYS").Text);
        }

        [Fact]
        public void Run_PicksCollapseRegimeByDiameterToWallRatio()
        {
            Open();
            frmOutput output = Field<frmOutput>("output");
            // Yield (P1), transition (P3) and elastic (P4); plastic (P2) is the 5.500 case above.
            var cases = new[] { Tuple.Create("2.875", "11.00", "N-80", 19364.0), Tuple.Create("9.625", "36.00", "J-55", 2023.0), Tuple.Create("20.000", "94.00", "H-40", 515.0) };
            foreach (var c in cases)
            {
                main.Show();
                Enter(main, c.Item1, c.Item2, c.Item3);
                Click(main, "butRun");
                Assert.Equal(c.Item4, Result(output, "txtCollapse"), 0);
            }
        }

        [Fact]
        public void Run_UnderAxialLoadTakesHalfTheLoadRatioOutsideTheRoot()
        {
            Open();
            frmAdvancedInputs advancedInputs = Field<frmAdvancedInputs>("advancedInputs");
            Click(main, "butAdvancedInputs");
            advancedInputs.txtAxialLoad.Text = "100000";
            Click(advancedInputs, "butOk");
            Enter(main, "5.500", "17.00", "N-80");
            Click(main, "butRun");
            Assert.Equal(5670, Result(Field<frmOutput>("output"), "txtCollapse"), 0);
        }

        [Fact]
        public void ResultsWindow_BackKeepsInputs_ExitEndsProgram()
        {
            RunProgram(form =>
            {
                Enter(form, "5.500", "17.00", "N-80");
                Click(form, "butRun");
                Form output = Application.OpenForms["frmOutput"];
                Click(output, "butBack");
                Assert.True(form.Visible);
                Assert.False(output.Visible);
                Assert.Equal("5.500", Find<ComboBox>(form, "cboOD").Text);
                Assert.Equal("17.00", Find<ComboBox>(form, "cboWeight").Text);
                Assert.Equal("4.892", Find<TextBox>(form, "txtID").Text);
                Assert.Equal("N-80", Find<ComboBox>(form, "cboGrade").Text);
                form.Location = new System.Drawing.Point(200, 150);
                Assert.Equal(new System.Drawing.Point(175, 125), output.Location);
                Click(form, "butRun");
                Click(output, "butExit");
            });
        }

        [Fact]
        public void Clear_PutsBackDefaultsInBothWindows()
        {
            Open();
            frmAdvancedInputs advancedInputs = Field<frmAdvancedInputs>("advancedInputs");
            Enter(main, "5.500", "17.00", "N-80");
            Find<TextBox>(main, "txtTemperature").Text = "200";
            advancedInputs.txtAxialLoad.Text = "5";
            advancedInputs.txtRefTemperature.Text = "100";
            advancedInputs.txtDeRatingFactor.Text = "0.1";
            Click(main, "butClear");
            Assert.Equal(new[] { "", "", "", "", "68" }, new[] { "cboOD", "cboWeight", "txtID", "cboGrade", "txtTemperature" }.Select(n => main.Controls.Find(n, true).Single().Text));
            Assert.Equal(new[] { "0", "68", "0.03" }, new[] { advancedInputs.txtAxialLoad.Text, advancedInputs.txtRefTemperature.Text, advancedInputs.txtDeRatingFactor.Text });
        }

        [Fact]
        public void About_StartsBrowserWithVendorAddress()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string browser = Path.Combine(dir, "iexplore.exe"), seen = Path.Combine(dir, "address");
            File.WriteAllText(browser, "#!/bin/sh\necho \"$@\" > \"" + seen + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                Open();
                Click(main, "butAbout");
                for (int i = 0; i < 50 && !File.Exists(seen); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal("www.pipe-calc-vendor.example", File.ReadAllText(seen).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Exit_EndsProgram()
        {
            RunProgram(form => Click(form, "butExit"));
        }
    }
}
