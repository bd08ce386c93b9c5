/*
 * Builds a window filled by one SearchTextBox and runs the message loop until that window closes.
 */
using global::System;
using global::System.Windows.Forms;

/// <summary>
/// SearchTextBox を１つ載せたフォームを開くだけのサンプルです。
/// </summary>
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Form form = new Form();
        form.Text = "SearchTextBox Example";
        global::Man.Windows.Forms.SearchTextBox searchTextBox = new global::Man.Windows.Forms.SearchTextBox();
        searchTextBox.Dock = DockStyle.Fill;
        // The sample lines are indented by one and two tabs, and "this" appears twice so there is
        // something to find or replace.
        searchTextBox.Text = "Right-click for the menu: Undo, Redo, Find..., Replace...\r\n\tA line with a tab.\r\n\t\tTwo tabs, then find this, or replace this.";
        form.Controls.Add(searchTextBox);
        Application.Run(form);
    }
}
