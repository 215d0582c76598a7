/*
 * Runs each test body on a fresh STA thread with a WinForms timer, waits for it within a time
 * bound and rethrows any failure on the test thread. Helpers find controls and menu items by name
 * and click, type and press keys through their own handlers, so the form's event code runs as for
 * a user. Test parallelism is turned off for the assembly, so tests run one after another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace I_2533CS_FD_Utility.Tests
{
    /// <summary>
    /// Drives a Form1 on its own UI thread, as a user would, within a time bound. A timer on that
    /// thread answers each modal window the clicks open: message boxes (their text goes to
    /// Messages), the file dialogs and any other dialog (its title and its labels' text go to
    /// Messages).
    /// </summary>
    internal sealed class Ui
    {
        const int TimeBoundSeconds = 120;
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        public Form1 Form;
        /// <summary>
        /// Collects, in order, the text of every message box and other dialog the timer answered;
        /// tests compare the whole list.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>Replies for the next dialogs: a DialogResult for a message box, a path for a file dialog.</summary>
        public readonly Queue<object> Replies = new Queue<object>();

        /// <summary>Shows a new Form1 and runs the body against it; OnUiThread disposes it.</summary>
        public static void Run(Action<Ui> body)
        {
            OnUiThread(ui =>
            {
                ui.Form = new Form1();
                ui.Form.Show();
                // Lets the form process its load and show messages before the body starts.
                Application.DoEvents();
                body(ui);
            });
        }

        /// <summary>Runs Program.Main; atStart gets the main window once it is idle.</summary>
        public static void RunProgram(Action<Ui> atStart)
        {
            OnUiThread(ui =>
            {
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    // Unhooks itself first so atStart runs only on the first idle, not each time
                    // the loop goes idle again.
                    Application.Idle -= idle;
                    // Single throws unless exactly one Form1 is open.
                    ui.Form = Application.OpenForms.OfType<Form1>().Single();
                    atStart(ui);
                };
                Application.Idle += idle;
                // Idle is raised only from a message loop on this thread, so atStart runs only
                // once Main has started one; Invoke returns when Main does.
                typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            });
        }

        static void OnUiThread(Action<Ui> body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                Ui ui = new Ui();
                // The timer lives on this thread, so its ticks run here too, inside any modal loop
                // that is blocking a click.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) => ui.AnswerDialogs();
                    timer.Start();
                    try
                    {
                        body(ui);
                    }
                    catch (TargetInvocationException ex)
                    {
                        // Exceptions thrown through reflection, such as Raise or the entry point,
                        // arrive wrapped; the inner one is the real failure.
                        failure = ex.InnerException;
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    finally
                    {
                        // ToList copies the open forms first, since disposing one changes
                        // Application.OpenForms.
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        {
                            form.Dispose();
                        }
                    }
                }
            });
            // A background thread does not keep the process alive if it is still running after the
            // time bound.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(TimeBoundSeconds)))
            {
                throw new TimeoutException("The form did not finish within the time bound.");
            }
            if (failure != null)
            {
                // Rethrowing through ExceptionDispatchInfo keeps the failure's original stack
                // trace.
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        void AnswerDialogs()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                // The reply is only peeked, so a reply of the wrong kind for this dialog stays
                // queued for a later one.
                object reply = Replies.Count > 0 ? Replies.Peek() : null;
                // A private msgbox_text field marks a message box form, and a private owner field
                // holding a FileDialog marks a file dialog's form.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", Hidden);
                FieldInfo owner = dialog.GetType().GetField("owner", Hidden);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(dialog));
                    dialog.DialogResult = reply is DialogResult ? (DialogResult)Replies.Dequeue() : DialogResult.OK;
                }
                else if (owner != null && owner.GetValue(dialog) is FileDialog)
                {
                    object fileDialog = owner.GetValue(dialog);
                    // A path reply is typed into the file name box and confirmed with its open or
                    // save button; with no path the dialog is cancelled.
                    if (reply is string)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Hidden).GetValue(fileDialog)).Text = (string)Replies.Dequeue();
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Hidden).GetValue(fileDialog)).PerformClick();
                    }
                    else
                    {
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    // Any other dialog is recorded by its title and then each label's text, then
                    // closed.
                    Messages.Add(dialog.Text);
                    Messages.AddRange(dialog.Controls.OfType<Label>().Select(label => label.Text));
                    dialog.Close();
                }
            }
        }

        public T Get<T>(string name) where T : Control
        {
            // Searches all nested controls; Single throws when the name matches none or more than
            // one.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public ToolStripMenuItem MenuItem(string name)
        {
            return MenuItems(Form.MainMenuStrip.Items).Single(item => item.Name == name);
        }

        static IEnumerable<ToolStripMenuItem> MenuItems(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                yield return item;
                foreach (ToolStripMenuItem child in MenuItems(item.DropDownItems))
                {
                    yield return child;
                }
            }
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        /// <summary>Brings the button's tab to the front, as a user must, and clicks it.</summary>
        public void Click(string name)
        {
            Button button = Get<Button>(name);
            // Selects every enclosing tab up to the form, so nested tabs are all brought to the
            // front.
            for (Control parent = button.Parent; parent != null; parent = parent.Parent)
            {
                TabPage page = parent as TabPage;
                if (page != null)
                {
                    ((TabControl)page.Parent).SelectedTab = page;
                }
            }
            // Pumping messages before and after lets the tab switch finish and lets the click's
            // follow-up messages run before the caller checks.
            Application.DoEvents();
            button.PerformClick();
            Application.DoEvents();
        }

        /// <summary>Raises a control's or menu item's event through its protected On method.</summary>
        public void Raise(object target, string onMethod, EventArgs args)
        {
            // The On method is matched by the exact runtime type of args, so args must be of the
            // type that method declares.
            target.GetType().GetMethod(onMethod, Hidden, null, new[] { args.GetType() }, null).Invoke(target, new object[] { args });
        }

        /// <summary>Types text into a box and leaves it.</summary>
        public void Enter(string name, string text)
        {
            TextBox box = Get<TextBox>(name);
            box.Text = text;
            // Setting Text alone does not run the box's leave handling; raising Leave does.
            Raise(box, "OnLeave", EventArgs.Empty);
        }

        /// <summary>True when the box's key filter lets the key through.</summary>
        public bool Accepts(string name, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            Raise(Get<TextBox>(name), "OnKeyPress", e);
            return !e.Handled;
        }

        public void Connect(int module)
        {
            Click("btnRefresh");
            Get<ComboBox>("cboModuleName").SelectedIndex = module;
            Click("btnConnect");
        }

        public void Reconnect()
        {
            // The index is read before any click, so Connect selects the same module again after
            // its btnRefresh.
            int module = Get<ComboBox>("cboModuleName").SelectedIndex;
            Click("btnConnect");
            Connect(module);
        }

        public string[] Rows(string grid)
        {
            // Each row becomes its cell values joined by spaces; a null cell becomes an empty
            // string.
            return Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray();
        }
    }
}
