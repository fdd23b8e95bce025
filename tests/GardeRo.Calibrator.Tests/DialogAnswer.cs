/*
 * Runs an action while a WinForms timer, every 200 ms, finds modal forms opened since the call
 * began. Each one is handed once to the answer callback, and the answered forms come back in
 * order. The timer ticks only when a message loop runs on this thread, such as the one a modal
 * dialog opened by the action runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GardeRo.Calibrator.Tests
{
    /// <summary>
    /// Answers the modal dialogs (message boxes included) that open while an action runs, as a user would
    /// </summary>
    public static class DialogAnswer
    {
        public static List<Form> While(Action action, Action<Form> answer)
        {
            var answered = new List<Form>();
            var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (var timer = new Timer() { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Forms already open before the call are in known, so each new modal form is
                    // answered only once.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !known.Contains(f)).ToList())
                    {
                        known.Add(form);
                        answered.Add(form);
                        answer(form);
                    }
                };
                timer.Start();
                action();
            }
            return answered;
        }
    }
}
