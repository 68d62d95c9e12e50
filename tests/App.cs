using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelmeRix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebPhoneExtracter.Tests
{
    /// <summary>
    /// Drives the program's main form the way a user does: it creates and shows the form as Main
    /// does, calls its handlers, and answers its message boxes and dialogs from a UI-thread timer.
    /// </summary>
    static class App
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Texts of the message boxes shown, in order.</summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Answers to Yes/No message boxes, in order; Yes once they run out.</summary>
        public static readonly Queue<DialogResult> Replies = new Queue<DialogResult>();
        /// <summary>Handles any other modal form; returns true when it closed it.</summary>
        public static Func<Form, bool> OnDialog;
        static System.Windows.Forms.Timer answerer;

        static App()
        {
            // xunit's AppDomain has no trailing slash on its base directory, unlike a program's
            // own domain; the program appends INI file names to it.
            string folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            var setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", Any).GetValue(AppDomain.CurrentDomain);
            Field(setup.GetType(), "application_base").SetValue(setup, folder);
            Environment.CurrentDirectory = folder;
        }

        public static BelmeRix.WebPhoneExtracter Start(bool registered = false)
        {
            LinkProcessorPhoneLib.Crawler.Registered = registered;
            Messages.Clear();
            Replies.Clear();
            OnDialog = null;
            if (answerer == null)
            {
                answerer = new System.Windows.Forms.Timer { Interval = 100 };
                answerer.Tick += (s, e) => Answer();
                answerer.Start();
            }
            var form = new BelmeRix.WebPhoneExtracter();
            form.Show();
            Pump(300);
            return form;
        }

        static void Answer()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                if (open.GetType().Name == "MessageBoxForm" && open.Visible && open.Tag == null)
                {
                    open.Tag = "answered";
                    Messages.Add((string)open.GetType().GetField("msgbox_text", Any).GetValue(open));
                    var buttons = (Button[])open.GetType().GetField("buttons", Any).GetValue(open);
                    bool yesNo = buttons.Any(b => b != null && b.Text == "Yes");
                    DialogResult reply = !yesNo ? DialogResult.OK : Replies.Count > 0 ? Replies.Dequeue() : DialogResult.Yes;
                    open.BeginInvoke((MethodInvoker)(() => open.DialogResult = reply));
                }
                else if (open.Modal && open.Tag == null && OnDialog != null && OnDialog(open))
                {
                    open.Tag = "answered";
                }
            }
        }

        /// <summary>Runs the UI until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int ms = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until()) return true;
                Thread.Sleep(20);
            }
            return until();
        }

        public static void Pump(int ms)
        {
            Pump(() => false, ms);
        }

        static FieldInfo Field(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Any);
                if (field != null) return field;
            }
            throw new MissingFieldException(name);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Field(target.GetType(), name).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Field(target.GetType(), name).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            var method = target.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Calls a control's event handler as its click does.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>Closes the form without its question, as after an answered Exit.</summary>
        public static void Close(Form form)
        {
            Replies.Enqueue(DialogResult.Yes);
            form.Close();
            form.Dispose();
            Pump(200);
        }

        /// <summary>Whether a run is over: not running, no page waiting, the inputs enabled again.</summary>
        public static bool Idle(BelmeRix.WebPhoneExtracter form)
        {
            return !Get<bool>(form, "isRunning") && Get<List<string>>(form, "ip").Count == 0
                && Get<TabControl>(form, "fy").Controls.Cast<Control>().Concat(Get<Panel>(form, "C20A1").Controls.Cast<Control>()).All(c => c.Enabled);
        }

        /// <summary>The results grid's rows (the new row left out) as phone, title, site.</summary>
        public static List<string[]> Rows(BelmeRix.WebPhoneExtracter form)
        {
            return Get<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => "" + c.Value).ToArray()).ToList();
        }

        /// <summary>Answers Mono's open/save dialogs: the names typed into the file-name box (quoted
        /// when several), then its Open/Save button.</summary>
        public static void AnswerFileDialog(params string[] names)
        {
            OnDialog = f =>
            {
                if (f.GetType().Name != "DialogForm" || !f.Visible) return false;
                var box = (ComboBox)Find(f, c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown);
                box.Text = names.Length == 1 ? names[0] : string.Join(" ", names.Select(n => "\"" + n + "\""));
                ((Button)f.AcceptButton).PerformClick();
                return true;
            };
        }

        public static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control child in parent.Controls)
            {
                if (match(child)) return child;
                var found = Find(child, match);
                if (found != null) return found;
            }
            return null;
        }
    }
}
