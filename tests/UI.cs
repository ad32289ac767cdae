using System;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>Works a program's windows the way a user does, and looks into them.</summary>
public static class UI
{
    private const BindingFlags Alle = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>A field of the window (or any object), by name.</summary>
    public static T Get<T>(object owner, string name)
    {
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, Alle);
            if (field != null) return (T)field.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>Calls a method of the window that the program itself calls.</summary>
    public static object Call(object owner, string name, params object[] args)
    {
        return owner.GetType().GetMethod(name, Alle).Invoke(owner, args);
    }

    /// <summary>Clicks a control that the user can see and reach.</summary>
    public static void Click(Control control)
    {
        Assert.True(control.Visible && control.Enabled, control.Name + " cannot be clicked");
        Raise(control, "OnClick", EventArgs.Empty);
    }

    /// <summary>
    /// Taps a control at its place on the screen (xdotool on the X display), so that the tap goes to
    /// whatever window lies on top there, and lets the program answer.
    /// </summary>
    public static void Tap(Control control)
    {
        Point mitte = control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", "mousemove " + mitte.X + " " + mitte.Y + " click 1") { UseShellExecute = false }).WaitForExit();
        Wait(() => false, 500);
    }

    /// <summary>Lets the program work until done() is true, or for at most so many milliseconds.</summary>
    public static void Wait(Func<bool> done, int milliseconds)
    {
        for (int i = 0; i < milliseconds / 10 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
    }

    public static void Mouse(Control control, string what, int x, int y, int clicks = 1)
    {
        Raise(control, what, new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0));
    }

    public static void Key(Control control, Keys key)
    {
        Raise(control, "OnKeyDown", new KeyEventArgs(key));
    }

    private static void Raise(Control control, string what, EventArgs args)
    {
        typeof(Control).GetMethod(what, Alle).Invoke(control, new object[] { args });
    }

    /// <summary>
    /// Once a window whose type is named so is shown, acts on it. A timer looks for it, since Mono
    /// raises no Idle in a dialog opened by a tap that DoEvents handles. The help window has a thread
    /// of its own: the act closes such a window with BeginInvoke.
    /// </summary>
    public static void WhenShown(string typeName, Action<Form> act)
    {
        Timer timer = new Timer { Interval = 20 };
        timer.Tick += (sender, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
            if (form == null) return;
            timer.Dispose();
            act(form);
        };
        timer.Start();
    }

    /// <summary>Answers the next file dialog with a full path, as a user types it and confirms.</summary>
    public static void ChooseFile(string path)
    {
        WhenShown("DialogForm", dialog =>
        {
            foreach (Control control in dialog.Controls)
            {
                ComboBox box = control as ComboBox;
                if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown) box.Text = path;
            }
            foreach (Control control in dialog.Controls)
                if (control is Button && (control.Text == "Save" || control.Text == "Open")) ((Button)control).PerformClick();
        });
    }

    /// <summary>Shows a window and lets it settle.</summary>
    public static T Show<T>(T form) where T : Form
    {
        form.Show();
        Application.DoEvents();
        return form;
    }
}
