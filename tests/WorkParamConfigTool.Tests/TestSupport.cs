using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DentalDB.Base.WorkParameters.DAO;
using DentalDB.DataAccess.Model;
using DentalDB.DentalObjects.Utils;
using Xunit;

// Forms, WorkParamsInfo.Default and the settings are static state shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WorkParamConfigTool.Tests
{
    /// <summary>
    /// A temp folder with a database file that is made the program's WorkParamsInfo.Default.
    /// </summary>
    public sealed class TempDb : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "wpct-" + Guid.NewGuid().ToString("N"));
        public readonly string File;
        public readonly DAOFactory Dao;

        public TempDb()
        {
            Directory.CreateDirectory(Dir);
            File = Path.Combine(Dir, "WorkParamsDB.xml");
            WorkParamsInfo.Default = WorkParamsInfoHelper.FromFile(File, true, true);
            Dao = DAOFactory.CreateFromWorkParams(WorkParamsInfo.Default);
        }

        /// <summary>
        /// The DAOs of a fresh read of the file, to prove what was written.
        /// </summary>
        public DAOFactory Reload()
        {
            return DAOFactory.CreateFromWorkParams(WorkParamsInfoHelper.FromFile(File, false, false));
        }

        public void Dispose()
        {
            WorkParamsInfo.Default = new WorkParamsInfo();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Base of the tests that open forms: a temp database, and a watch that closes any message
    /// box (which would otherwise block under Xvfb) and fails the test if one was shown.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected readonly TempDb Db = new TempDb();
        protected readonly List<string> _messageBoxes = new List<string>();
        /// <summary>
        /// When set, a message box is answered with the button of this text instead.
        /// </summary>
        protected string _answer;
        private readonly Timer _watch = new Timer { Interval = 100 };
        // An exception in an event handler is otherwise only printed by Mono.
        private readonly System.Threading.ThreadExceptionEventHandler _error;

        protected FormTest()
        {
            _error = (s, e) => _messageBoxes.Add(e.Exception.ToString());
            Application.ThreadException += _error;
            _watch.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    if (_answer != null)
                    {
                        box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == _answer).PerformClick();
                        continue;
                    }
                    var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    _messageBoxes.Add(text == null ? box.Text : (string)text.GetValue(box));
                    box.Close();
                }
            };
            _watch.Start();
        }

        protected static T Find<T>(Control root, string name) where T : Control
        {
            var found = root.Controls.Find(name, true);
            Assert.True(found.Length == 1, "control " + name);
            return (T)found[0];
        }

        protected static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        public virtual void Dispose()
        {
            Application.DoEvents();
            _watch.Dispose();
            Application.ThreadException -= _error;
            Db.Dispose();
            Assert.True(_messageBoxes.Count == 0, "message box shown: " + string.Join(" | ", _messageBoxes));
        }
    }
}
