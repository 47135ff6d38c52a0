using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono keeps one message queue a thread: the tests that show windows run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GaldeLiaTests
{
    /// <summary>
    /// Drives WinForms controls as a user would, and answers the modal windows (message boxes and
    /// dialogs) that the code under test shows, from a timer on the test's own message loop.
    /// </summary>
    internal sealed class Ui : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly Timer timer = new Timer();
        private readonly List<Func<Form, bool>> handlers = new List<Func<Form, bool>>();
        private readonly List<string> messages = new List<string>();
        private readonly DateTime deadline = DateTime.Now.AddSeconds(30);
        private Exception failure;

        /// <summary>Starts watching for modal windows.</summary>
        public Ui()
        {
            timer.Interval = 50;
            timer.Tick += delegate
            {
                timer.Stop();
                try
                {
                    Answer();
                }
                catch (Exception exception)
                {
                    // A failed step ends the test: its windows close and the failure is kept for AssertDone.
                    failure = failure ?? exception;
                    CloseModalWindows();
                }
                finally
                {
                    timer.Start();
                }
            };
            timer.Start();
        }

        /// <summary>Gets the texts of the message boxes answered so far.</summary>
        public List<string> Messages
        {
            get { return messages; }
        }

        /// <summary>What a message box gets as its answer.</summary>
        public DialogResult MessageBoxAnswer { get; set; } = DialogResult.OK;

        /// <summary>Checks that every step given to <see cref="When"/> has run and none failed.</summary>
        public void AssertDone()
        {
            if (failure != null)
            {
                throw new Exception("A step failed: " + failure.Message, failure);
            }
            Assert.Empty(handlers);
        }

        /// <summary>Acts once on an open window of the type, after the steps given before (it may close it).</summary>
        public void When<TForm>(Action<TForm> action) where TForm : Form
        {
            handlers.Add(form =>
            {
                TForm match = form as TForm;
                if (match == null || !match.Visible)
                {
                    return false;
                }
                action(match);
                return true;
            });
        }

        /// <summary>Gets a field of a control or dialog by name.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a method of an object by name.</summary>
        public static object Call(object owner, string name, params object[] arguments)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(Members | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(candidate => candidate.Name == name && candidate.GetParameters().Length == arguments.Length);
                if (method != null)
                {
                    try
                    {
                        return method.Invoke(owner, arguments);
                    }
                    catch (TargetInvocationException exception)
                    {
                        throw exception.InnerException;
                    }
                }
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }

        /// <summary>Clicks a button once the current step has returned, as a user's click would come.</summary>
        public static void ClickLater(Button button)
        {
            button.BeginInvoke((MethodInvoker)button.PerformClick);
        }

        /// <summary>Presses and releases a key on a control.</summary>
        public static KeyEventArgs Press(Control control, Keys key)
        {
            KeyEventArgs down = new KeyEventArgs(key);
            Call(control, "OnKeyDown", down);
            Call(control, "OnKeyUp", new KeyEventArgs(key));
            return down;
        }

        /// <summary>Validates a control, as leaving it does.</summary>
        public static void Validate(Control control)
        {
            Call(control, "OnValidating", new CancelEventArgs());
        }

        /// <summary>Shows a form and lets it settle.</summary>
        public static void Show(Form form)
        {
            form.Show();
            Application.DoEvents();
        }

        /// <summary>Runs the message loop until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Stops watching.</summary>
        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        private static void CloseModalWindows()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToArray())
            {
                form.DialogResult = DialogResult.Abort;
            }
        }

        private void Answer()
        {
            if (DateTime.Now > deadline)
            {
                // A step that never found its window: close the modal windows so the test fails
                // instead of waiting for ever.
                CloseModalWindows();
                return;
            }
            // Only the window on top (the last one open) is acted on, as a user could only reach that one.
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible);
            if (top == null)
            {
                return;
            }
            if (top.GetType().Name == "MessageBoxForm")
            {
                messages.Add(Field<string>(top, "msgbox_text"));
                top.DialogResult = MessageBoxAnswer;
                return;
            }
            if (handlers.Count > 0 && handlers[0](top))
            {
                handlers.RemoveAt(0);
            }
        }
    }
}
