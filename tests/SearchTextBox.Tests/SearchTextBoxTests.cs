/*
 * These tests check the box without its dialog: undo and redo and how they interact with ReadOnly,
 * the Ctrl shortcuts, the context menu items, the TabLength range and the toolbox bitmap. Each
 * test starts from the empty box on the form that Ui shows. Keys go through Press, and the menu is
 * opened by sending WM_CONTEXTMENU to WndProc through Call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Man.Windows.Forms;
using Xunit;

public class SearchTextBoxTests : Ui
{
    private ToolStripItem Item(string name)
    {
        // Items are found by their Name, and a name that is not in the collection yields null.
        return this.box.ContextMenuStrip.Items[name];
    }

    [Fact]
    public void UndoRedoRestoreTextAndSelectionAndAnEditDropsRedo()
    {
        this.box.Text = "hello";
        this.box.Select(1, 2);
        // Trace: "el" at 1,2 becomes "X", giving "hXlo". Redo must put that text back with the
        // caret after the X, at 2. After the next Undo, AppendText counts as a new edit that
        // empties the redo side, and the Undo after it returns to "hello".
        this.box.SelectedText = "X";
        this.box.Undo();
        Assert.Equal("hello", this.box.Text);
        Assert.True(this.box.CanRedo);
        this.box.Redo();
        Assert.Equal("hXlo", this.box.Text);
        Assert.Equal(2, this.box.SelectionStart);
        this.box.Undo();
        this.box.AppendText("!");
        Assert.False(this.box.CanRedo);
        this.box.Undo();
        Assert.Equal("hello", this.box.Text);
    }

    [Fact]
    public void UndoAtTheStartChangesNothing()
    {
        // Undo with no history does nothing. After one edit, two Ctrl+Z presses stop at the empty
        // start, and Redo still brings back "a".
        this.box.Undo();
        Assert.Equal("", this.box.Text);
        this.box.Text = "a";
        this.Press(Keys.Control | Keys.Z);
        this.Press(Keys.Control | Keys.Z);
        Assert.Equal("", this.box.Text);
        Assert.False(this.box.CanUndo);
        this.box.Redo();
        Assert.Equal("a", this.box.Text);
    }

    [Fact]
    public void CtrlZAndCtrlYUndoAndRedoUnlessReadOnly()
    {
        this.box.Text = "a";
        // Press returns what ProcessCmdKey returns. The key counts as handled even when ReadOnly
        // makes Ctrl+Z do nothing.
        Assert.True(this.Press(Keys.Control | Keys.Z));
        Assert.Equal("", this.box.Text);
        this.Press(Keys.Control | Keys.Y);
        Assert.Equal("a", this.box.Text);
        this.box.ReadOnly = true;
        Assert.True(this.Press(Keys.Control | Keys.Z));
        Assert.Equal("a", this.box.Text);
    }

    [Fact]
    public void CtrlFAndCtrlHOpenFindAndReplaceButCtrlHNotWhenReadOnly()
    {
        string title = null;
        WithDialog(() => this.Press(Keys.Control | Keys.F), dialog => title = dialog.Text);
        Assert.Equal("Find", title);
        WithDialog(() => this.Press(Keys.Control | Keys.H), dialog => title = dialog.Text);
        Assert.Equal("Replace", title);
        this.box.ReadOnly = true;
        // This reset keeps the leftover "Replace" from the previous step from getting past the
        // null check below.
        title = null;
        // When ReadOnly is set, Ctrl+H opens no dialog, so the callback never runs.
        WithDialog(() => this.Press(Keys.Control | Keys.H), dialog => title = dialog.Text);
        Assert.Null(title);
    }

    [Fact]
    public void MenuFollowsReadOnlyAndUndoRedoState()
    {
        this.box.Text = "a";
        // The message goes straight to WndProc with the box as its window. After one edit the menu
        // must show Undo enabled and Redo disabled.
        this.Call("WndProc", Message.Create(this.box.Handle, 0x007B/*WM_CONTEXTMENU*/, this.box.Handle, IntPtr.Zero));
        Assert.True(this.box.ContextMenuStrip.Visible);
        Assert.True(this.Item("ToolMenuItemUndo").Enabled);
        Assert.False(this.Item("ToolMenuItemRedo").Enabled);
        this.box.ContextMenuStrip.Close();

        this.box.ReadOnly = true;
        // ReadOnly must hide every editing item and the separator by setting Available, leaving
        // only Copy and Find.
        foreach (string name in new string[] { "ToolMenuItemUndo", "ToolMenuItemRedo", "toolStripSeparator1", "ToolMenuItemCut", "ToolMenuItemPaste", "ToolMenuItemReplace" })
        {
            Assert.False(this.Item(name).Available, name);
        }
        Assert.True(this.Item("ToolMenuItemCopy").Available);
        Assert.True(this.Item("ToolMenuItemSearch").Available);

        // Clearing ReadOnly brings the editing items back, and Undo stays enabled because of the
        // earlier edit.
        this.box.ReadOnly = false;
        Assert.True(this.Item("ToolMenuItemCut").Available);
        Assert.True(this.Item("ToolMenuItemUndo").Enabled);
    }

    [Fact]
    public void SelectAllCopyCutAndPasteItems()
    {
        this.box.Text = "hello";
        this.Item("ToolMenuItemSelectAll").PerformClick();
        Assert.Equal(5, this.box.SelectionLength);
        this.Item("ToolMenuItemCopy").PerformClick();
        Assert.Equal("hello", Clipboard.GetText());
        this.box.Select(0, 2);
        // Cut puts "he" on the clipboard in place of "hello". Pasting it at 3 in "llo" then gives
        // "llohe".
        this.Item("ToolMenuItemCut").PerformClick();
        Assert.Equal("llo", this.box.Text);
        this.box.Select(3, 0);
        this.Item("ToolMenuItemPaste").PerformClick();
        Assert.Equal("llohe", this.box.Text);
    }

    [Fact]
    public void TabLengthTakesTwoToSixteen()
    {
        // Both ends of the range, 2 and 16, must be accepted, while 1 and 17 must throw
        // ArgumentException.
        this.box.TabLength = 2;
        this.box.TabLength = 16;
        Assert.Equal(16, this.box.TabLength);
        Assert.Throws<ArgumentException>(() => this.box.TabLength = 1);
        Assert.Throws<ArgumentException>(() => this.box.TabLength = 17);
    }

    [Fact]
    public void StartUndoRedoTextRestartsTheHistory()
    {
        this.box.Text = "base";
        // The assignment leaves no undo steps and makes "base" the first state, so one Undo after
        // the next edit goes back to "base" and no further.
        this.box.StartUndoRedoText = "base";
        Assert.False(this.box.CanUndo);
        this.box.Text = "base2";
        this.box.Undo();
        Assert.Equal("base", this.box.Text);
        Assert.False(this.box.CanUndo);
    }

    [Fact]
    public void ToolboxIconIsEmbedded()
    {
        ToolboxBitmapAttribute attribute = (ToolboxBitmapAttribute)Attribute.GetCustomAttribute(typeof(SearchTextBox), typeof(ToolboxBitmapAttribute));
        // GetImage reads the image the attribute names from the resources of the SearchTextBox
        // type. The test fails if none is found.
        Assert.NotNull(attribute.GetImage(typeof(SearchTextBox)));
    }
}
