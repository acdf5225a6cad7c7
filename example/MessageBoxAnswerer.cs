// The user's part at a message box, for the start and the tests: answers Mono's message boxes
// (MessageBox+MessageBoxForm) on the UI thread, during their modal loop.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

public static class MessageBoxAnswerer
{
    /// <summary>
    /// Answers each message box shown from now on with yes, no or ok, and tells what it showed:
    /// the answer asked for if the box has it, else No falls back to Cancel, and anything to OK.
    /// </summary>
    public static Timer Start(string answer, Action<string> tell)
    {
        var watch = new Timer { Interval = 200 };
        watch.Tick += (s, e) => Answer(answer, tell);
        watch.Start();
        return watch;
    }

    private static void Answer(string answer, Action<string> tell)
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!form.GetType().Name.Contains("MessageBox") || !form.Visible || form.Tag as string == "answered") continue;
            form.Tag = "answered";
            const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
            string text = form.GetType().GetField("msgbox_text", Private)?.GetValue(form) as string;
            var buttons = (MessageBoxButtons)(form.GetType().GetField("msgbox_buttons", Private)?.GetValue(form) ?? MessageBoxButtons.OK);
            string has = buttons.ToString();
            DialogResult wanted = answer == "yes" ? DialogResult.Yes : answer == "no" ? DialogResult.No : DialogResult.OK;
            DialogResult result = has.Contains(wanted.ToString()) ? wanted
                : wanted == DialogResult.No && has.Contains("Cancel") ? DialogResult.Cancel
                : has.Contains("OK") ? DialogResult.OK : wanted;
            tell("messagebox: [" + form.Text + "] " + text + " -> " + result);
            form.BeginInvoke(new Action(() => form.DialogResult = result));
        }
    }
}
