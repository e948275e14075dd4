using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Theater.Tests
{
    /// <summary>
    /// Test helper: one UI thread with a message loop for all forms of the tests. A watcher closes every
    /// message box that the program shows and keeps its text in Meldungen, so no test hangs on a modal box.
    /// Modal dialogs named in Schliessen are closed the same way.
    /// </summary>
    public static class UI
    {
        static readonly Control Marshal;
        public static readonly List<string> Meldungen = new List<string>();
        /// <summary>Called on the UI thread for each modal program dialog that opens (not message boxes); returns true when it has dealt with it.</summary>
        public static Func<Form, bool> Dialog;

        static UI()
        {
            // the programs keep their files in Init_Daten beside the running executable (here: the test host)
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Application.StartupPath, "Init_Daten"));
            // Mono without a sound card plays SystemSounds/SoundPlayer through a "silent" device that never ends: each sound of a
            // program keeps a pool thread spinning for the rest of the process, and later pool work of the programs (e.g. the
            // sound theme loaded at start) waits for seconds. ALSA's null device lets the sounds end at once.
            var alsa = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "theater_tests_asound.conf");
            System.IO.File.WriteAllText(alsa, "pcm.!default { type null }\n");
            // Set before any sound plays, since ALSA reads its configuration when first opened.
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", alsa);
            var bereit = new ManualResetEvent(false);
            Control c = null;
            var t = new Thread(() =>
            {
                c = new Control();
                c.CreateControl();
                // Reading Handle forces the window handle to exist, so Invoke and BeginInvoke from
                // other threads work before the message loop starts.
                var h = c.Handle;
                bereit.Set();
                Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            // Marshal must not be used until its handle exists on the UI thread.
            bereit.WaitOne();
            Marshal = c;
            var w = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(100);
                    // BeginInvoke does not wait, so this thread keeps going while a modal box
                    // blocks the UI thread; the box's own message loop runs Aufraeumen.
                    try { Marshal.BeginInvoke(new Action(Aufraeumen)); } catch { }
                }
            });
            w.IsBackground = true;
            w.Start();
        }

        static void Aufraeumen()
        {
            // The list is copied because closing forms changes OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Only visible modal forms are closed; the programs' ordinary windows stay open.
                if (!f.Modal || !f.Visible) continue;
                // Mono's message box class is matched by name, and its text is read from a private
                // field.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    lock (Meldungen)
                        Meldungen.Add(string.Join(" ", f.Controls.Cast<Control>().Select(x => x.Text)) + " " + TextVon(f));
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                }
                else if (Dialog == null || !Dialog(f))
                {
                    // A dialog that no handler takes is cancelled so the test goes on.
                    f.DialogResult = DialogResult.Cancel;
                    f.Close();
                }
            }
        }

        static string TextVon(Form f)
        {
            var fi = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Gives "" when the field is not there.
            return fi?.GetValue(f) as string ?? "";
        }

        /// <summary>Answers the next Mono file dialog (open or save) with the given path.</summary>
        public static void Dateidialog(string pfad)
        {
            Dialog = f =>
            {
                var name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                var ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                if (name == null || ok == null) return false;
                // Cleared before the click so the handler answers one dialog only.
                Dialog = null;
                name.Text = pfad;
                ok.PerformClick();
                return true;
            };
        }

        public static void Run(Action a) { Marshal.Invoke(a); }
        public static T Run<T>(Func<T> f) { return (T)Marshal.Invoke(f); }

        /// <summary>Lets the UI thread and the program's worker thread run for the given time.</summary>
        public static void Warten(int ms)
        {
            var ende = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < ende)
            {
                Run(() => Application.DoEvents());
                Thread.Sleep(20);
            }
        }

        /// <summary>Waits until the condition (checked on the UI thread) holds, at most ms.</summary>
        public static bool WartenBis(Func<bool> bedingung, int ms = 10000)
        {
            var ende = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < ende)
            {
                if (Run(bedingung)) return true;
                Thread.Sleep(50);
            }
            // One last check, so a condition that becomes true at the deadline still counts.
            return Run(bedingung);
        }
    }
}
