using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AlveTor;

namespace RenneRex.Tests
{
    // Drives AlveTor's Scheduler form under the display (Xvfb): its controls, its buttons and the dialogs they open.
    class Gui : IDisposable
    {
        public readonly Scheduler Form;
        public readonly List<string> Messages = new List<string>();

        private Gui()
        {
            Form = new Scheduler();
            Form.Show();
            Application.DoEvents();
        }

        // runs the test on a thread of its own that owns the form, as the UI thread of the program
        public static void Run(Action<Gui> test)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (Gui gui = new Gui())
                    {
                        test(gui);
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(120000))
                throw new TimeoutException("the form did not answer");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Scheduler).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public void Check(string name, bool value)
        {
            object control = Get<object>(name);
            if (control is RadioButton)
                ((RadioButton)control).Checked = value;
            else
                ((CheckBox)control).Checked = value;
        }

        public void Type(string name, string text)
        {
            Get<Control>(name).Text = text;
        }

        // clicks a button of the form and answers each dialog it opens, in turn, with the given answers
        public void Click(string button, params Func<Form, bool>[] answers)
        {
            Queue<Func<Form, bool>> pending = new Queue<Func<Form, bool>>(answers);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (dialog == Form || !dialog.Visible)
                        continue;
                    if (dialog.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog));
                        dialog.Controls.OfType<Button>().First().PerformClick();
                    }
                    else if (pending.Count > 0 && pending.Peek()(dialog))
                    {
                        pending.Dequeue();
                    }
                    else
                    {
                        dialog.Close();
                    }
                    return;
                }
            };
            timer.Start();
            Button target = Get<Button>(button);
            for (Control parent = target.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is TabPage)
                    ((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
            }
            target.PerformClick();
            Application.DoEvents();
            timer.Stop();
            timer.Dispose();
        }

        // answers a file dialog (open or save) with a file name
        public static Func<Form, bool> FileName(string path)
        {
            return dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                return true;
            };
        }

        // answers a dialog by clicking one of its buttons
        public static Func<Form, bool> Press(string button)
        {
            return dialog =>
            {
                dialog.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                return true;
            };
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            Application.DoEvents();
        }
    }
}
