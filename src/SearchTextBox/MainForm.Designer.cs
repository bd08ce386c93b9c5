#pragma warning disable 1591

internal sealed partial class MainForm : global::System.Windows.Forms.Form
{
    //Form は、コンポーネントの一覧に後処理を実行するために dispose をオーバーライドします。
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    //Windows フォーム デザイナで必要です。
    private System.ComponentModel.IContainer components;

    private global::System.Windows.Forms.Button ButtonClose;
    private global::System.Windows.Forms.Button ButtonReplaceAll;
    private global::System.Windows.Forms.Button ButtonReplace;
    private global::System.Windows.Forms.Label LabelFind;
    private global::System.Windows.Forms.TextBox TextBoxReplace;
    private global::System.Windows.Forms.TextBox TextBoxFind;
    private global::System.Windows.Forms.Label LabelReplace;
    private global::System.Windows.Forms.CheckBox CheckBoxMatchCase;
    private global::System.Windows.Forms.Button ButtonReplaceMode;
    private global::System.Windows.Forms.CheckBox CheckBoxWord;
    private global::System.Windows.Forms.Button ButtonFind;

    //メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
    //Windows フォーム デザイナを使用して変更できます。
    //コード エディタを使って変更しないでください。
    private void InitializeComponent()
    {
        this.LabelFind = new global::System.Windows.Forms.Label();
        this.TextBoxFind = new global::System.Windows.Forms.TextBox();
        this.LabelReplace = new global::System.Windows.Forms.Label();
        this.TextBoxReplace = new global::System.Windows.Forms.TextBox();
        this.CheckBoxMatchCase = new global::System.Windows.Forms.CheckBox();
        this.CheckBoxWord = new global::System.Windows.Forms.CheckBox();
        this.ButtonFind = new global::System.Windows.Forms.Button();
        this.ButtonReplace = new global::System.Windows.Forms.Button();
        this.ButtonReplaceAll = new global::System.Windows.Forms.Button();
        this.ButtonReplaceMode = new global::System.Windows.Forms.Button();
        this.ButtonClose = new global::System.Windows.Forms.Button();
        this.SuspendLayout();
        //
        //LabelFind
        //
        this.LabelFind.AutoSize = true;
        this.LabelFind.Location = new global::System.Drawing.Point(12, 15);
        this.LabelFind.Name = "LabelFind";
        this.LabelFind.TabIndex = 0;
        this.LabelFind.Text = "Find what:";
        //
        //TextBoxFind
        //
        this.TextBoxFind.Location = new global::System.Drawing.Point(100, 12);
        this.TextBoxFind.Name = "TextBoxFind";
        this.TextBoxFind.Size = new global::System.Drawing.Size(220, 20);
        this.TextBoxFind.TabIndex = 1;
        //
        //LabelReplace
        //
        this.LabelReplace.AutoSize = true;
        this.LabelReplace.Location = new global::System.Drawing.Point(12, 41);
        this.LabelReplace.Name = "LabelReplace";
        this.LabelReplace.TabIndex = 2;
        this.LabelReplace.Text = "Replace with:";
        //
        //TextBoxReplace
        //
        this.TextBoxReplace.Location = new global::System.Drawing.Point(100, 38);
        this.TextBoxReplace.Name = "TextBoxReplace";
        this.TextBoxReplace.Size = new global::System.Drawing.Size(220, 20);
        this.TextBoxReplace.TabIndex = 3;
        //
        //CheckBoxMatchCase
        //
        this.CheckBoxMatchCase.AutoSize = true;
        this.CheckBoxMatchCase.Location = new global::System.Drawing.Point(12, 70);
        this.CheckBoxMatchCase.Name = "CheckBoxMatchCase";
        this.CheckBoxMatchCase.TabIndex = 4;
        this.CheckBoxMatchCase.Text = "Match case";
        //
        //CheckBoxWord
        //
        this.CheckBoxWord.AutoSize = true;
        this.CheckBoxWord.Location = new global::System.Drawing.Point(12, 93);
        this.CheckBoxWord.Name = "CheckBoxWord";
        this.CheckBoxWord.TabIndex = 5;
        this.CheckBoxWord.Text = "Match whole word only";
        //
        //ButtonFind
        //
        this.ButtonFind.Location = new global::System.Drawing.Point(335, 10);
        this.ButtonFind.Name = "ButtonFind";
        this.ButtonFind.Size = new global::System.Drawing.Size(100, 23);
        this.ButtonFind.TabIndex = 6;
        this.ButtonFind.Text = "Find Next";
        this.ButtonFind.Click += new global::System.EventHandler(this.ButtonFind_Click);
        //
        //ButtonReplace
        //
        this.ButtonReplace.Location = new global::System.Drawing.Point(335, 39);
        this.ButtonReplace.Name = "ButtonReplace";
        this.ButtonReplace.Size = new global::System.Drawing.Size(100, 23);
        this.ButtonReplace.TabIndex = 7;
        this.ButtonReplace.Text = "Replace";
        this.ButtonReplace.Click += new global::System.EventHandler(this.ButtonReplace_Click);
        //
        //ButtonReplaceAll
        //
        this.ButtonReplaceAll.Location = new global::System.Drawing.Point(335, 68);
        this.ButtonReplaceAll.Name = "ButtonReplaceAll";
        this.ButtonReplaceAll.Size = new global::System.Drawing.Size(100, 23);
        this.ButtonReplaceAll.TabIndex = 8;
        this.ButtonReplaceAll.Text = "Replace All";
        this.ButtonReplaceAll.Click += new global::System.EventHandler(this.ButtonReplaceAll_Click);
        //
        //ButtonReplaceMode
        //
        this.ButtonReplaceMode.Location = new global::System.Drawing.Point(335, 39);
        this.ButtonReplaceMode.Name = "ButtonReplaceMode";
        this.ButtonReplaceMode.Size = new global::System.Drawing.Size(100, 23);
        this.ButtonReplaceMode.TabIndex = 9;
        this.ButtonReplaceMode.Text = "Replace...";
        this.ButtonReplaceMode.Click += new global::System.EventHandler(this.ButtonReplaceMode_Click);
        //
        //ButtonClose
        //
        this.ButtonClose.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
        this.ButtonClose.Location = new global::System.Drawing.Point(335, 97);
        this.ButtonClose.Name = "ButtonClose";
        this.ButtonClose.Size = new global::System.Drawing.Size(100, 23);
        this.ButtonClose.TabIndex = 10;
        this.ButtonClose.Text = "Close";
        //
        //MainForm
        //
        this.AcceptButton = this.ButtonFind;
        this.CancelButton = this.ButtonClose;
        this.ClientSize = new global::System.Drawing.Size(447, 132);
        this.Controls.Add(this.LabelFind);
        this.Controls.Add(this.TextBoxFind);
        this.Controls.Add(this.LabelReplace);
        this.Controls.Add(this.TextBoxReplace);
        this.Controls.Add(this.CheckBoxMatchCase);
        this.Controls.Add(this.CheckBoxWord);
        this.Controls.Add(this.ButtonFind);
        this.Controls.Add(this.ButtonReplace);
        this.Controls.Add(this.ButtonReplaceAll);
        this.Controls.Add(this.ButtonReplaceMode);
        this.Controls.Add(this.ButtonClose);
        this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MainForm";
        this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Find";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}

#pragma warning restore 1591
