using global::System;

using global::System.Windows.Forms;

using global::Man.Windows.Forms;
#pragma warning disable 1591

internal sealed partial class MainForm : global::System.Windows.Forms.Form
{
    private global::System.Windows.Forms.TextBox targetTextBox;
    private bool replaceMode = false;

    private SessionState session;

    internal MainForm()
    {
        InitializeComponent();
        ShowIcon = false;
        ShowInTaskbar = false;
    }

    protected override void OnLoad(global::System.EventArgs e)
    {
        session = new SessionState();
        base.OnLoad(e);

        this.SetControl();

        // Visible
        if (this.targetTextBox.ReadOnly)
        {
            this.ButtonAll.Visible = false;
        }
    }
    internal sealed class SessionState
    {
        internal SessionState()
        { }
    }
}


#pragma warning restore 1591
