/*
 * Runs a modal find/replace dialog against one target TextBox. The caller must call
 * SetControl(TextBox) and SetReplaceMode before showing it, because OnLoad reads both. Each click
 * reads the target's current Text and selection: IsMatchAt applies the case and whole-word
 * options, FindFrom scans forward with it, and FindNext wraps once and selects the hit. Replace
 * edits through SelectedText, while Replace All assigns Text only once.
 */
using global::System;

using global::System.Windows.Forms;

using global::Man.Windows.Forms;
#pragma warning disable 1591

internal sealed partial class MainForm : global::System.Windows.Forms.Form
{
    /// <summary>
    /// Assigned only by SetControl(TextBox) and used by every search and replace method, so it must
    /// be set before the form loads.
    /// </summary>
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

        // Must come before the read-only check: SetControl() shows ButtonReplaceMode in find mode,
        // and the check then hides it again for a read-only target.
        this.SetControl();

        // Visible
        if (this.targetTextBox.ReadOnly)
        {
            this.ButtonReplaceMode.Visible = false;
        }
    }
    /// <summary>
    /// 検索・置換の対象となるテキストボックスを設定します。
    /// </summary>
    internal void SetControl(global::System.Windows.Forms.TextBox textBox)
    {
        this.targetTextBox = textBox;
    }

    /// <summary>
    /// 置換モード（true）か検索モード（false）かを設定します。
    /// </summary>
    internal void SetReplaceMode(bool replace)
    {
        this.replaceMode = replace;
    }

    /// <summary>
    /// モードに合わせてダイアログの表示を切り替えます。
    /// </summary>
    private void SetControl()
    {
        // ButtonReplace and ButtonReplaceMode share one position, so these flags keep only one of
        // the two visible in each mode.
        this.Text = this.replaceMode ? "Replace" : "Find";
        this.LabelReplace.Visible = this.replaceMode;
        this.TextBoxReplace.Visible = this.replaceMode;
        this.ButtonReplace.Visible = this.replaceMode;
        this.ButtonReplaceAll.Visible = this.replaceMode;
        this.ButtonReplaceMode.Visible = !this.replaceMode;
    }

    /// <summary>
    /// text の index の位置が検索文字列に一致するか（大文字小文字・単語単位の指定に従う）
    /// </summary>
    private bool IsMatchAt(string text, int index)
    {
        string find = this.TextBoxFind.Text;
        StringComparison comparison = this.CheckBoxMatchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
        if (string.Compare(text, index, find, 0, find.Length, comparison) != 0)
        {
            return false;
        }
        if (!this.CheckBoxWord.Checked)
        {
            return true;
        }
        // Both edges must be non-word characters, and text boundaries count as edges. For text
        // "a_cat" and find "cat" at index 2, the preceding '_' is a word character, so the match
        // is rejected.
        int end = index + find.Length;
        return !(index > 0 && IsWordChar(text[index - 1])) && !(end < text.Length && IsWordChar(text[end]));
    }

    private static bool IsWordChar(char c)
    {
        return char.IsLetterOrDigit(c) || c == '_';
    }

    /// <summary>
    /// start から後ろへ検索し、見つかった位置を返します（無ければ -1）。
    /// </summary>
    private int FindFrom(string text, int start)
    {
        for (int i = start; i + this.TextBoxFind.Text.Length <= text.Length; i++)
        {
            if (this.IsMatchAt(text, i))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// 選択範囲の後ろから次を検索し（末尾まで無ければ先頭に戻って１度だけ）、見つかれば選択します。
    /// </summary>
    private void FindNext()
    {
        string find = this.TextBoxFind.Text;
        string text = this.targetTextBox.Text;
        // The search starts after the selection so repeated clicks move on. With text "abcab",
        // find "ab" and 3..5 selected, the scan from 5 fails at once and the wrap scan from 0
        // returns 0.
        int index = this.FindFrom(text, this.targetTextBox.SelectionStart + this.targetTextBox.SelectionLength);
        if (index < 0)
        {
            index = this.FindFrom(text, 0);
        }
        if (index < 0)
        {
            MessageBox.Show(this, "Cannot find \"" + find + "\".", this.Text);
            return;
        }
        this.targetTextBox.Select(index, find.Length);
        this.targetTextBox.ScrollToCaret();
    }

    private void ButtonFind_Click(object sender, EventArgs e)
    {
        if (this.TextBoxFind.Text.Length == 0) return;
        this.FindNext();
    }

    private void ButtonReplace_Click(object sender, EventArgs e)
    {
        if (this.TextBoxFind.Text.Length == 0) return;
        // Only a selection that is exactly a current match gets replaced; otherwise the click just
        // finds the next occurrence.
        if (this.targetTextBox.SelectionLength == this.TextBoxFind.Text.Length
            && this.IsMatchAt(this.targetTextBox.Text, this.targetTextBox.SelectionStart))
        {
            this.targetTextBox.SelectedText = this.TextBoxReplace.Text;
        }
        this.FindNext();
    }

    /// <summary>
    /// 全て置換します（Text を１度だけ変更するので、元に戻すも１回で済む）。
    /// </summary>
    private void ButtonReplaceAll_Click(object sender, EventArgs e)
    {
        string find = this.TextBoxFind.Text;
        if (find.Length == 0) return;
        string text = this.targetTextBox.Text;
        global::System.Text.StringBuilder result = new global::System.Text.StringBuilder();
        int last = 0;
        // Each match appends the gap since last plus the replacement, and the scan resumes after
        // the match, so replaced text is never rescanned.
        for (int i = this.FindFrom(text, 0); i >= 0; i = this.FindFrom(text, last))
        {
            result.Append(text, last, i - last).Append(this.TextBoxReplace.Text);
            last = i + find.Length;
        }
        // Because find is non-empty, any match moves last above zero, so zero here means nothing
        // matched and Text stays untouched.
        if (last == 0) return;  //一致なし
        this.targetTextBox.Text = result.Append(text, last, text.Length - last).ToString();
    }

    /// <summary>
    /// 検索ダイアログから置換ダイアログに切り替えます。
    /// </summary>
    private void ButtonReplaceMode_Click(object sender, EventArgs e)
    {
        this.replaceMode = true;
        this.SetControl();
    }

    internal sealed class SessionState
    {
        internal SessionState()
        { }
    }
}


#pragma warning restore 1591
