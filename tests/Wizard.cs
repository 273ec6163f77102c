/*
 * A test wrapper around MainForm that finds controls by name, reads combo box items, clicks
 * buttons and links, and catches the message box each click shows. Click starts a WinForms timer
 * before the click; the timer reads and closes modal boxes, so a test never blocks. Every test
 * builds its own Wizard, which shows the form at construction and disposes it at the end. Parallel
 * runs are turned off because the tests share one database server, recreate its databases in their
 * constructors, and scan Application.OpenForms.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ImportToolkit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImportToolkit.Tests
{
    /// <summary>
    /// The wizard window as a user drives it: fields found by name, buttons clicked, message boxes
    /// read and closed.
    /// </summary>
    public sealed class Wizard : IDisposable
    {
        /// <summary>
        /// The stubs folder, found once by walking up from the test output directory.
        /// </summary>
        public static readonly string Stubs = FindStubs();

        public readonly MainForm Form = new MainForm();


        public Wizard()
        {
            Form.Show();
        }


        public string Title
        {
            get { return Get<Label>("lblStepTitle").Text; }
        }


        public T Get<T>(string name) where T : Control
        {
            // Searches all nested controls; Single throws when no control or more than one has the
            // name, and the cast throws when the type does not match.
            return (T)Form.Controls.Find(name, true).Single();
        }


        public string[] Items(string combo)
        {
            return Get<ComboBox>(combo).Items.Cast<ListItem>().Select(i => i.Text).ToArray();
        }


        public void Select(string combo, string value)
        {
            // The assert fails with the value as its message when the combo box does not contain
            // it.
            Assert.True(ToolkitFormHelper.SelectValue(Get<ComboBox>(combo), value), value);
        }


        /// <summary>
        /// Clicks the button or link (Next when none is named) and returns the text of the message box
        /// that the click showed, or null.
        /// </summary>
        public string Click(string button = "btnNext")
        {
            string message = null;
            // A message box is modal, so PerformClick does not return until the box closes; the
            // timer ticks on the message loop the box runs, reads the private msgbox_text field of
            // every open box, and closes it. When a click shows several boxes, the text of the
            // last one is returned.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                    }
                };
                timer.Start();
                // LinkLabel has no PerformClick, so its protected OnLinkClicked is invoked with
                // the first link to raise LinkClicked.
                var link = Get<Control>(button) as LinkLabel;
                if (link == null)
                {
                    Get<Button>(button).PerformClick();
                }
                else
                {
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                }
            }
            return message;
        }


        /// <summary>
        /// Step 1 with the stand-in's target project.
        /// </summary>
        public void OpenTarget()
        {
            Get<TextBox>("txtProject").Text = Path.Combine(Stubs, "target");
            Get<CheckBox>("chkBackup").Checked = true;
            Assert.Null(Click());
        }


        public void Dispose()
        {
            Form.Dispose();
        }


        /// <summary>
        /// Goes up one parent folder at a time until a folder named stubs exists beside the current
        /// one.
        /// </summary>
        private static string FindStubs()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return Path.Combine(dir, "stubs");
        }
    }
}
