/*
 * These tests drive the find and replace dialog of a SearchTextBox by clicking its controls by
 * name. Each test sets the box's text and selection and opens the dialog through Dialog. It then
 * clicks buttons and checks Text and the selection, written as "start,length". Dialog fills the
 * find field and always puts "X" in the replace field, so every replacement shows up as an X. The
 * buttons and fields are looked up by name, so these names must match the ones the dialog gives
 * its controls.
 */
using System;
using System.Windows.Forms;
using Xunit;

public class MainFormTests : Ui
{
    private static void Click(Form dialog, string button)
    {
        ((Button)dialog.Controls[button]).PerformClick();
    }

    /// <summary>
    /// 検索（または置換）ダイアログを開き、検索文字列などを入れて act を実行します。
    /// </summary>
    private void Dialog(bool replace, string find, Action<Form> act)
    {
        // The cast to Action gives the conditional a type, since two method groups alone have
        // none. WithDialog runs the callback while the modal dialog is open.
        WithDialog(replace ? (Action)this.box.ShowReplaceDialog : this.box.ShowSearchDialog, dialog =>
        {
            dialog.Controls["TextBoxFind"].Text = find;
            dialog.Controls["TextBoxReplace"].Text = "X";
            act(dialog);
        });
    }

    private string Selection()
    {
        // For example, the second "ab" in "ab ab ab" gives "3,2".
        return this.box.SelectionStart + "," + this.box.SelectionLength;
    }

    [Fact]
    public void FindNextGoesThroughTheMatchesAndWraps()
    {
        this.box.Text = "ab ab ab";
        this.box.Select(0, 0);
        string found = "";
        this.Dialog(false, "ab", dialog =>
        {
            // There are four clicks but only three matches, so the fourth click must wrap from the
            // end back to offset 0.
            for (int i = 0; i < 4; i++)
            {
                Click(dialog, "ButtonFind");
                found += this.Selection() + " ";
            }
        });
        Assert.Equal("0,2 3,2 6,2 0,2 ", found);
    }

    [Fact]
    public void MatchCaseAndMatchWholeWord()
    {
        this.box.Text = "Ab ab abc ab_ xab ab";
        string found = "";
        // Trace: "AB" without match case hits "Ab" at 0. With match case, "ab" searched from that
        // selection hits 3. Whole word then passes over "abc", "ab_" and "xab" and lands on the
        // last "ab" at 18.
        this.Dialog(false, "AB", dialog =>
        {
            Click(dialog, "ButtonFind");
            found += this.Selection() + " ";
            ((CheckBox)dialog.Controls["CheckBoxMatchCase"]).Checked = true;
            dialog.Controls["TextBoxFind"].Text = "ab";
            Click(dialog, "ButtonFind");
            found += this.Selection() + " ";
            ((CheckBox)dialog.Controls["CheckBoxWord"]).Checked = true;
            Click(dialog, "ButtonFind");
            found += this.Selection();
        });
        Assert.Equal("0,2 3,2 18,2", found);
    }

    [Fact]
    public void NoMatchSaysSoAndKeepsTheSelection()
    {
        this.box.Text = "ab ab";
        this.box.Select(1, 2);
        string message = null;
        // When nothing matches, Find opens a second modal box on top of the dialog. The nested
        // WithDialog reads that box's text and closes it so the outer callback can finish.
        this.Dialog(false, "zz", dialog => WithDialog(() => Click(dialog, "ButtonFind"), box => message = box.Text));
        Assert.NotNull(message);
        Assert.Equal("1,2", this.Selection());
    }

    [Fact]
    public void ReplaceReplacesAMatchedSelectionThenFindsTheNext()
    {
        this.box.Text = "a b a";
        this.box.Select(0, 0);
        this.Dialog(true, "a", dialog =>
        {
            // The empty selection is not a match, so the first Replace only selects the "a" at 0.
            // The second Replace turns it into X and selects the next "a" at 4.
            Click(dialog, "ButtonReplace");
            Click(dialog, "ButtonReplace");
        });
        Assert.Equal("X b a", this.box.Text);
        Assert.Equal("4,1", this.Selection());
    }

    [Fact]
    public void ReplaceAllIsOneUndo()
    {
        this.box.Text = "a b a";
        this.Dialog(true, "a", dialog => Click(dialog, "ButtonReplaceAll"));
        Assert.Equal("X b X", this.box.Text);
        // One Undo must bring back both replaced letters, so Replace All has to record a single
        // history step.
        this.box.Undo();
        Assert.Equal("a b a", this.box.Text);
    }

    [Fact]
    public void EmptyFindTextChangesNothing()
    {
        this.box.Text = "a b a";
        this.box.Select(1, 1);
        // With an empty find string, all three buttons must leave the text and the 1,1 selection
        // untouched.
        this.Dialog(true, "", dialog =>
        {
            Click(dialog, "ButtonFind");
            Click(dialog, "ButtonReplace");
            Click(dialog, "ButtonReplaceAll");
        });
        Assert.Equal("a b a", this.box.Text);
        Assert.Equal("1,1", this.Selection());
    }

    [Fact]
    public void ButtonReplaceModeSwitchesToReplaceAndIsHiddenForReadOnly()
    {
        bool replaceShown = false;
        string title = null;
        this.Dialog(false, "", dialog =>
        {
            Assert.False(dialog.Controls["TextBoxReplace"].Visible);
            // The dialog opens in find mode with the replace field hidden. Switching to replace
            // mode must show that field, hide the switch button and retitle the dialog.
            Click(dialog, "ButtonReplaceMode");
            replaceShown = dialog.Controls["TextBoxReplace"].Visible && !dialog.Controls["ButtonReplaceMode"].Visible;
            title = dialog.Text;
        });
        Assert.True(replaceShown);
        Assert.Equal("Replace", title);
        this.box.ReadOnly = true;
        // This starts at true so the assert also fails if the dialog never opened and the callback
        // never ran.
        bool replaceModeShown = true;
        this.Dialog(false, "", dialog => replaceModeShown = dialog.Controls["ButtonReplaceMode"].Visible);
        Assert.False(replaceModeShown);
    }
}
