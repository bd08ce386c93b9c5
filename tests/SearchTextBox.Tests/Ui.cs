/*
 * Each test gets a fresh form with one SearchTextBox, shown on screen and closed in Dispose. The
 * assembly attribute makes the tests run one at a time, since WithDialog takes the newest form in
 * Application.OpenForms and would pick up another test's window.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Man.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// テスト用: 表示済みフォーム上の SearchTextBox と、モーダルダイアログの操作。
/// </summary>
public abstract class Ui : IDisposable
{
    protected readonly Form form = new Form();
    protected readonly SearchTextBox box = new SearchTextBox();

    protected Ui()
    {
        this.form.Controls.Add(this.box);
        this.form.Show();
    }

    public void Dispose()
    {
        this.form.Close();
    }

    /// <summary>
    /// SearchTextBox の protected なメソッド（ProcessCmdKey, WndProc）を呼びます。
    /// </summary>
    protected object Call(string method, params object[] args)
    {
        // The NonPublic binding reaches the protected overrides. The arguments must fit the
        // method's parameters, or Invoke throws.
        return typeof(SearchTextBox).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this.box, args);
    }

    protected bool Press(Keys keys)
    {
        return (bool)this.Call("ProcessCmdKey", new Message(), keys);
    }

    /// <summary>
    /// open() が開いたモーダルフォームで act を実行してから閉じます。何も開かなければ act は呼ばれません。
    /// </summary>
    protected static void WithDialog(Action open, Action<Form> act)
    {
        Exception error = null;
        // A WinForms timer ticks on this thread's message loop, and a modal dialog opened inside
        // open() keeps that loop running, so the tick fires while the dialog is up.
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            timer.Stop();
            Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
            // An exception thrown in the tick would not reach this caller, so it is kept and
            // rethrown after open() returns.
            try { act(dialog); }
            catch (Exception e) { error = e; }
            finally { dialog.Close(); }
        };
        timer.Start();
        // This call blocks until the tick closes the dialog. If no modal form opens, it returns at
        // once and Dispose stops the timer before it can tick.
        open();
        timer.Dispose();
        if (error != null) throw new InvalidOperationException("in the dialog", error);
    }
}
