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
    private global::System.Windows.Forms.TextBox TextBoxInfo;
    private global::System.Windows.Forms.Label LabelReplace;
    private global::System.Windows.Forms.CheckBox CheckBoxMatchCase;
    private global::System.Windows.Forms.Button ButtonAll;
    private global::System.Windows.Forms.CheckBox CheckBoxWord;
}

#pragma warning restore 1591
