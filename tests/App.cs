using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GUI.Tests
{
    /// <summary>
    /// Runs Form1 on an STA thread of its own against a folder of simulated units (HID_UNITS),
    /// and answers its dialogs with the answers queued by Do.
    /// </summary>
    sealed class App : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "gui-test-" + Guid.NewGuid().ToString("N"));
        public Form1 Form;
        /// <summary>The caption and label texts of each dialog answered.</summary>
        public readonly List<string> Seen = new List<string>();
        private readonly Queue<string> Answers = new Queue<string>();
        private Thread UiThread;
        private bool Answering;

        public App()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("HID_UNITS", Dir);
        }

        public static byte[] Report1(string name = "NEW UNIT", string serial = "NOTSET-YET")
        {
            byte[] r = new byte[64];
            r[0] = 1; r[1] = 0x22; r[3] = 1; r[35] = r[36] = 0x10;
            Encoding.ASCII.GetBytes(name.PadRight(8)).CopyTo(r, 9);
            Encoding.ASCII.GetBytes(serial.PadLeft(10)).CopyTo(r, 19);
            return r;
        }

        public static string Hex(byte[] data) => BitConverter.ToString(data).Replace("-", "");

        /// <summary>Writes a unit file; fields left out take a new unit's values.</summary>
        public void Unit(string file, byte[] report1 = null, byte[] edid = null, string more = "")
        {
            File.WriteAllText(Path.Combine(Dir, file), "report1 " + Hex(report1 ?? Report1()) + "\n"
                + (edid == null ? "" : "edid " + Hex(edid) + "\n") + more);
        }

        public Dictionary<string, byte[]> State(string file = "a.unit") => SLAB_HID_DEVICE.Hid.Present(Path.Combine(Dir, file));

        /// <summary>The commands sent, as hex lines.</summary>
        public string[] Sent
        {
            get
            {
                string log = Path.Combine(Dir, "commands.log");
                return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
            }
        }

        public App Start(params string[] args)
        {
            // A new process would start with these.
            USBClass.USBCloseDevice();
            USBClass.LastUSBDevicesFound = USBClass.SelectedUSBDevice = USBClass.USBDeviceMode = 0;
            USBClass.USBGetSuccess = USBClass.FormUpdating = false;
            USBClass.CoreAResets = USBClass.CoreAErrors = USBClass.CoreBResets = USBClass.CoreBErrors = -1;

            var shown = new ManualResetEventSlim();
            UiThread = new Thread(() =>
            {
                Form = new Form1(args);
                Form.Shown += (s, e) => shown.Set();
                var answerer = new System.Windows.Forms.Timer { Interval = 150 };
                answerer.Tick += (s, e) => Answer();
                answerer.Start();
                Application.Run(Form);
            });
            UiThread.SetApartmentState(ApartmentState.STA);
            UiThread.Start();
            Assert.True(shown.Wait(20000), "the main window did not show");
            return this;
        }

        public T Get<T>(string control) => (T)typeof(Form1).GetField(control, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form);

        public T Ui<T>(Func<Form1, T> read) => (T)Run(read);

        /// <summary>Runs a call on the form's thread; one that does not end in a minute fails the test.</summary>
        private object Run(Delegate call)
        {
            IAsyncResult result = Form.BeginInvoke(call, Form);
            // The message is built only on a failure: the form's thread changes OpenForms meanwhile.
            if (!result.AsyncWaitHandle.WaitOne(60000))
                Assert.Fail("the form's thread did not answer; queued answers: " + string.Join(", ", Answers)
                    + "; open: " + string.Join(" / ", Application.OpenForms.Cast<Form>().Select(o => o.Text)));
            return Form.EndInvoke(result);
        }

        /// <summary>Runs the action on the form's thread; the dialogs it opens get the answers in turn:
        /// a button's text, or a path for a file dialog.</summary>
        public void Do(Action<Form1> action, params string[] answers)
        {
            Expect(answers);
            Run(action);
            Assert.Empty(Answers);
        }

        /// <summary>Queues answers for dialogs that the timer opens by itself.</summary>
        public void Expect(params string[] answers)
        {
            foreach (string a in answers)
                Answers.Enqueue(a);
        }

        public void Answered() => WaitFor(f => Answers.Count == 0, "the dialogs");

        /// <summary>Raises a control's event as a person's input does, through its protected On… method.</summary>
        public static void Raise(object control, string method, EventArgs e) =>
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

        public void Click(string control, params string[] answers) => Do(f => Get<ToolStripItem>(control).PerformClick(), answers);

        public void WaitFor(Func<Form1, bool> condition, string what, int seconds = 20)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); !Ui(condition); Thread.Sleep(100))
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
        }

        public void Connected(int units = 1) => WaitFor(f => f.LabelUSBStatus.Text == "Connected - " + units && USBClass.USBGetSuccess, "Connected - " + units);

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        private void Answer()
        {
            if (Answering || Answers.Count == 0)
                return;
            Answering = true;
            try
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(d => d != Form && !(d is frmOneMoment)).ToList())
                {
                    string answer = Answers.Peek();
                    var controls = All(dialog).ToList();
                    bool file = answer.StartsWith("/");
                    Button button = controls.OfType<Button>().FirstOrDefault(b => file ? b.Text == "Open" || b.Text == "Save" : b.Text == answer);
                    if (button == null)
                        continue;
                    Seen.Add(dialog.Text + "|" + string.Join("|", controls.OfType<Label>().Select(l => l.Text)));
                    if (file)
                        controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = answer;
                    Answers.Dequeue();
                    button.PerformClick();
                    // On a desktop the main window is active again as soon as a dialog closes (the
                    // EDID import and the presets centre their wait form on it); the window
                    // manager under X takes a moment, so the dialog goes first and that moment passes.
                    dialog.Hide();
                    for (int i = 0; i < 100 && System.Windows.Forms.Form.ActiveForm != Form; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    return;
                }
            }
            finally
            {
                Answering = false;
            }
        }

        public void Dispose()
        {
            if (Form != null && Form.IsHandleCreated)
                Form.BeginInvoke((Action)Form.Close);
            UiThread?.Join(10000);
            Environment.SetEnvironmentVariable("HID_UNITS", null);
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
