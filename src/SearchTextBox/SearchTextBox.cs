/*
 * Extends the WinForms TextBox with its own undo/redo history, a tab-stop width, a context menu,
 * and shortcuts that open the find/replace dialog. Each TextChanged event appends a snapshot of
 * text and selection to an array-based history. Undo and Redo move an index through that history
 * and set a flag so that their own TextChanged is not recorded. The context menu and ProcessCmdKey
 * route to the same Undo, Redo and dialog methods. UI_Mode_ReadOnly hides or disables the editing
 * items when ReadOnly changes or the menu opens.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Globalization;
using System.Collections;

namespace Man.Windows.Forms
{
	/// <summary>
	/// 元に戻す/やり直し と 検索・置換ダイアログを備えたテキストボックスです。
	/// </summary>
    [ToolboxBitmap(typeof(SearchTextBox), //アイコン用のファイルが
                   "SearchTextBox.ico")] //置かれてあるフォルダ/アイコンファイルのフル名
	public sealed partial class SearchTextBox : global::System.Windows.Forms.TextBox
	{
        /// <summary>
        /// Tab width in characters, kept within 2..16 by the TabLength setter.
        /// </summary>
        private int _tabLength;
        /// <summary>
        /// History snapshots. Entries 0.._hMax are valid, and the array starts with one entry, so
        /// it is never empty.
        /// </summary>
        private SearchTextBox.UndoEntry[] _hBuffer;
        private int _hMax;      //バッファ上の最大値
        private int _hIndex;    //バッファ上の利用済み（表示中）のインデックス

        /// <summary>
        /// Set by Undo and Redo just before they assign Text. The next AddUndoEntry call clears it
        /// and skips recording, so restoring a snapshot adds no new one.
        /// </summary>
        private bool _inUndoRedo = false;

        /// <summary>
        /// Cached copies only; CanUndo and CanRedo recompute them from the indexes on every read.
        /// </summary>
        private bool _canUndo  = false;   //CanUndo プロパティの戻り値
        private bool _canRedo = false;    //CanRedo プロパティの戻り値

        /// <summary>
        /// Backs the StartUndoRedoText getter; the setter also copies it into a fresh single-entry
        /// history.
        /// </summary>
        private string _startUndoText;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ToolMenuItemUndo;
		private System.Windows.Forms.ToolStripMenuItem ToolMenuItemRedo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem ToolMenuItemCut;
		private System.Windows.Forms.ToolStripMenuItem ToolMenuItemCopy;
		private System.Windows.Forms.ToolStripMenuItem ToolMenuItemPaste;
		private System.Windows.Forms.ToolStripMenuItem ToolMenuItemSelectAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem ToolMenuItemSearch;
		private System.Windows.Forms.ToolStripMenuItem ToolMenuItemReplace;

		/// <summary>
		/// Used only by SetTabStops to send EM_SETTABSTOPS with an int array as the last parameter.
		/// </summary>
		[DllImport("User32.dll")]
		static extern System.IntPtr SendMessage(
                System.IntPtr hWnd,      // handle to destination window
                int          msg,        // message
                int          wParam,     // first message parameter
                int[]        lParam      // second message parameter
                );

        /// <summary>
		/// インスタンス初期化します。
		/// </summary>
		public SearchTextBox()
		{
			InitializeComponent();


            // Set through base because this type's own Multiline and AcceptsTab properties ignore
            // assignments.
            base.AcceptsTab = true;
            AcceptsReturn = true;
            base.Multiline = true;
            HideSelection = false;
            Height = 32;

            //Undo, Redoの為のTextBoxを生成後にすぐに１度だけ設定しておく。（生成時点でのTextは
            //初期値となるようにしておく）
            this._tabLength = 4;
            this.contextMenuStrip1.RenderMode = ToolStripRenderMode.System;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.ContextMenu = null;    //Mono の TextBox が持つ既定のメニューより contextMenuStrip1 を優先させる
            this._inUndoRedo = false;
            this._canUndo = false;
            this._canRedo = false;
            // History begins with one empty-text entry at index 0, so CanUndo is false until the
            // first change is recorded.
            this._hBuffer = new SearchTextBox.UndoEntry[] { new UndoEntry(0,0,string.Empty)};
            this._hIndex = 0;
            this._hMax = 0;

            TextChanged += new EventHandler(this.UI_TextChanged);

            this.ToolMenuItemUndo.Click += new EventHandler(this.ToolMenuItemUndo_Click);
            this.ToolMenuItemRedo.Click += new EventHandler(this.ToolMenuItemRedo_Click);
            this.ToolMenuItemCut.Click += new EventHandler(this.ToolMenuItemCut_Click);
            this.ToolMenuItemCopy.Click += new EventHandler(this.ToolMenuItemCopy_Click);
            this.ToolMenuItemPaste.Click += new EventHandler(this.ToolMenuItemPaste_Click);
            this.ToolMenuItemSelectAll.Click += new EventHandler(this.ToolMenuItemSelectAll_Click);
            this.ToolMenuItemSearch.Click += new EventHandler(this.ToolMenuItemSearch_Click);
            this.ToolMenuItemReplace.Click += new EventHandler(this.ToolMenuItemReplace_Click);
            
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.ContextMenuStrip1_Opening);
		}


		/// <summary>
		/// タブ文字のスペース文字数を取得または設定します。
		/// </summary>
		[DefaultValue(4)]
		[Category("Appearance")]
		[Description("タブ文字のスペース文字数を取得または設定します。")]
		[Localizable(true)]
		public int TabLength 
        {
			get
            {
				return this._tabLength;
            }
			set
			{
				// Values outside 2..16 throw ArgumentException before any state changes. The width
				// is sent as value*4 because EM_SETTABSTOPS takes dialog template units, where
				// four units equal one average character width; TabLength 4 gives 16 units.
				if (value < 2 || value > 16)
				{
					string message = string.Format(CultureInfo.CurrentCulture, "Value {0} falls out of range 2..16", new object[] { value });
					throw new ArgumentException(message);
				}
				this._tabLength = value;
				this.SetTabStops(this._tabLength*4);
			}
		}

		/// <summary>
		/// show Search dialog.
		/// </summary>
		public void ShowSearchDialog()
		{
			this.ShowFindDialog(false);
		}
		/// <summary>
		/// show Replace dialog.
		/// </summary>
		public void ShowReplaceDialog()
		{
			this.ShowFindDialog(true);
		}

		protected override void OnCreateControl()
		{
			// In the designer the method returns before applying tab stops; otherwise the stored
			// width is pushed once the window exists.
			if (DesignMode) return;
			this.SetTabStops(this._tabLength*4);
			base.OnCreateControl();
		}
		/// <summary>
		/// find dialogをひらきます。
		/// </summary>
		private void ShowFindDialog(bool replace)
		{
			// A new dialog is created on each call. Target and mode are set before ShowDialog
			// because the dialog's OnLoad reads both.
			MainForm dlg = new MainForm();
			dlg.SetControl(this);
			dlg.SetReplaceMode(replace);
			dlg.ShowDialog(this);
		}

		internal void SetTabStops(int tabStop)
		{
			// With a count of 1, the single array value sets the distance between all tab stops.
			SendMessage(Handle, 0x00CB/*EM_SETTABSTOPS*/, 1, new int[] {tabStop});
		}

		[Browsable(false)]
		[DefaultValue(true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Multiline
		{
			get
			{
				return base.Multiline;
			}
			// Assignments are discarded, so through this type the property keeps the true value
			// set in the constructor.
			set
			{
			}
		}

		[Browsable(false)]
		[DefaultValue(true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AcceptsTab
		{
			get
			{
				return base.AcceptsTab;
			}
			// As with Multiline, the value set in the constructor cannot be changed through this
			// property.
			set
			{
			}
		}
	
        private void UI_TextChanged(object sender, EventArgs e)
        {
            // Every text change, including those made by Undo, Redo and the dialog's replacements,
            // passes through here; AddUndoEntry decides whether to record it.
            this.AddUndoEntry();  //テキスト変更時にBufferの値をセットする。

        }

        /// <summary>
        /// Ctrl+Z 及び Ctrl+Y の動作を通常のTextBoxに与える（デフォルトは対応してない）
        /// </summary>
        /// <param name="msg"> Win32 Message</param>
        /// <param name="keyData"> Key Kind</param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Each Ctrl shortcut returns true even when its action is skipped, so the key never
            // reaches the base TextBox. The mask test also matches these keys when Shift or Alt is
            // held. Ctrl+F opens the dialog even on a read-only box, while Ctrl+Z, Ctrl+Y and
            // Ctrl+H need an editable, enabled box.
            if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.Z)//Ctrl + Z
            {
                if (!this.ReadOnly && this.Enabled)
                {
                    Undo();
                }
                return true;
            }
            else if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.Y)//Ctrl + Y
            {
                if (!this.ReadOnly && this.Enabled)
                {
                    Redo();
                }
                return true;
            }
            else if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.F)//Ctrl + F
            {
                ShowSearchDialog();
                return true;
            }
            else if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.H)//Ctrl + H
            {
                if (!this.ReadOnly && this.Enabled)
                {
                    ShowReplaceDialog();
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 元に戻すことができるかどうかを示します。
        /// </summary>
        [Description("元に戻すことができるかどうかを示します。")]
        [Category("Appearance")]
        [Localizable(true)]
        [DefaultValue(false)]
        public bool CanUndo 
        {
            get
            {
                this._canUndo = false;
                // Index 0 is the oldest snapshot, so any index above it has an earlier entry to
                // return to.
                if (0 < this._hIndex)//１つ前のバッファがあれば。
                {
                    this._canUndo = true;
                }
                return _canUndo;
            }
        }

        /// <summary>
        /// やり直すことができるかどうかを示します。
        /// </summary>
        [Description("やり直すことができるかどうかを示します。")]
        [Category("Appearance")]
        [Localizable(true)]
        [DefaultValue(false)]
        [Browsable(false)]
        public bool CanRedo
        {
            get
            {
                this._canRedo = false;
                // Entries above _hIndex, up to _hMax, survive Undo until the next recorded edit
                // discards them.
                if (this._hMax > this._hIndex)
                {
                    this._canRedo = true;
                }
                return _canRedo;
            }
        }

        /// <summary>
        /// 元に戻す / やり直し を開始するテキストの値を取得または設定します。
        /// </summary>
        [Description("元に戻す やり直し を開始するテキストの値を取得または設定します。")]
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public string StartUndoRedoText
        {
            get
            {
                return this._startUndoText;
            }
            set
            {
                this._startUndoText = value;
                // Replaces the whole history with one entry holding the given text and a zero
                // selection. Text itself is not changed.
                this._hBuffer = new SearchTextBox.UndoEntry[] { new UndoEntry(0, 0, _startUndoText) };
                this._hIndex = 0;
                this._hMax = 0;
            }
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public void Undo()
        {
            if (CanUndo == false) return;

            this._inUndoRedo = true;    //バッファ読み取りモードに

            //インデックスを一つ戻して、
            --this._hIndex;

            // Assigning Text raises TextChanged, whose handler sees _inUndoRedo, clears it and
            // returns without recording. The selection is then restored from the same entry.
            this.Text = this._hBuffer[this._hIndex].text;

            SelectionStart = this._hBuffer[this._hIndex].selectionStart;
            SelectionLength = this._hBuffer[this._hIndex].selectionLength;

            ScrollToCaret();//カーソルが見えるようにテキストボックスをスクロール
        }

        /// <summary>
        /// やり直し
        /// </summary>
        public void Redo()
        {
            if (CanRedo == false) return;

            this._inUndoRedo = true;    //バッファ読み取りモードに

            //インデックスを一つ進めて、
            ++this._hIndex;

            // Mirrors Undo one step forward; _hIndex never passes _hMax, because CanRedo requires
            // _hMax to be above it.
            this.Text = this._hBuffer[this._hIndex].text;

            SelectionStart = this._hBuffer[this._hIndex].selectionStart;
            SelectionLength = this._hBuffer[this._hIndex].selectionLength;

            ScrollToCaret();//カーソルが見えるようにテキストボックスをスクロール
        }

        /// <summary>
        /// 第２バッファにセットする（標準では 'Text'プロパティがセット可能になったタイミングでに使用する）
        /// </summary>
        private void AddUndoEntry()
        {
            if (this._inUndoRedo)
            {
                this._inUndoRedo = false;
                return; //元に戻す/やり直し の際には第２バッファを操作しない
            }
            // Copies entries 0.._hIndex into a new list, which drops any redo entries. Example:
            // with history A,B,C at index 2, Undo leaves index 1 showing B; a new edit D then
            // gives A,B,D with index and maximum 2, and C is gone.
            ArrayList buffer = new ArrayList();
            for (int i = 0; i <= this._hIndex; i++)
            {
                buffer.Add(this._hBuffer[i]);
            }
            ++this._hIndex; //新規が一つ追加される為、そのデータを受け入れられるように、インデックスを一つ進める。
            // The snapshot takes Text, SelectionStart and SelectionLength as they stand when
            // TextChanged fires.
            UndoEntry entry = new UndoEntry();
            entry.selectionLength = SelectionLength;
            entry.selectionStart = SelectionStart;
            entry.text = Text;
            buffer.Add(entry);  //直近でのバッファリング

            // The array is rebuilt on every recorded change, so its length stays equal to _hMax +
            // 1.
            this._hBuffer = (UndoEntry[])buffer.ToArray(typeof(UndoEntry));  //バッファを配列に変換し、格納
            this._hMax = this._hIndex;     //インデックスを進めて、最大インデックスを直近の状態に更新
            
        }

        /* ---------------------------------------------------
		 * このテキストボックスのコンテキストメニュー処理
		 * --------------------------------------------------- */
        /// <summary>
        /// Undoメニュー
        /// </summary>	
        private void ToolMenuItemUndo_Click(object sender, EventArgs e)
        {
            // 操作中はカーソル変更しとく
            try
            {
                // The empty catch swallows any exception from the action, and finally restores the
                // default cursor whether or not it failed.
                this.Cursor = Cursors.WaitCursor;
                this.Undo();
            }
            catch
            {
                //ここでキャッチした例外はスルー
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Redoメニュー
        /// </summary>	
        private void ToolMenuItemRedo_Click(object sender, EventArgs e)
        {
            // 操作中はカーソル変更しとく
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Redo();
            }
            catch
            {
                //ここでキャッチした例外はスルー
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cutメニュー
        /// </summary>	
        private void ToolMenuItemCut_Click(object sender, EventArgs e)
        {
            // 操作中はカーソル変更しとく
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Cut();
            }
            catch
            {
                //ここでキャッチした例外はスルー
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copyメニュー
        /// </summary>	
        private void ToolMenuItemCopy_Click(object sender, EventArgs e)
        {
            // 操作中はカーソル変更しとく
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Copy();
            }
            catch
            {
                //ここでキャッチした例外はスルー
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Pasteメニュー
        /// </summary>	
        private void ToolMenuItemPaste_Click(object sender, EventArgs e)
        {
            // 操作中はカーソル変更しとく
            try
            {
                this.Cursor = Cursors.WaitCursor;
                base.Paste();
            }
            catch
            {
                //ここでキャッチした例外はスルー
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Select Allメニュー
        /// </summary>	
        private void ToolMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            // 操作中はカーソル変更しとく
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.SelectAll();
            }
            catch
            {
                //ここでキャッチした例外はスルー
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Search メニュー
        /// </summary>	
        private void ToolMenuItemSearch_Click(object sender, EventArgs e)
        {
            // 操作中はカーソル変更しとく
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.ShowSearchDialog();
            }
            catch
            {
                //ここでキャッチした例外はスルー
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Replace メニュー
        /// </summary>	
        private void ToolMenuItemReplace_Click(object sender, EventArgs e)
        {
            // 操作中はカーソル変更しとく
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.ShowReplaceDialog();
            }
            catch
            {
                //ここでキャッチした例外はスルー
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ContextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // 操作中はカーソル変更しとく
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Menu state is recomputed on every opening, so Undo and Redo enablement follows
                // the current history and not only ReadOnly changes.
                this.UI_Mode_ReadOnly();
            }
            catch
            {
                //ここでキャッチした例外はスルー
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 読み取り専用モードの変化を受け取り、コンテキストメニューの項目を変更する（結果として、実行可能な処理・入力の可能な
        /// コントロールであることを視覚的に示す。）
        /// </summary>
        private void UI_Mode_ReadOnly(object source,EventArgs e)
        {
            // 操作中はカーソル変更しとく
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Wired to ReadOnlyChanged in InitializeComponent and delegates to the
                // parameterless overload.
                this.UI_Mode_ReadOnly();
            }
            catch
            {
                //ここでキャッチした例外はスルー
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 読み取り専用モードの変化を受け取り、コンテキストメニューの項目を変更する（結果として、実行可能な処理・入力の可能な
        /// コントロールであることを視覚的に示す。）
        /// </summary>
        private void UI_Mode_ReadOnly()
        {
            // Read-only hides and disables the editing items; Copy, Select All and Find stay
            // visible in both states.
            if (this.ReadOnly)
            {
                this.ToolMenuItemUndo.Visible = false;
                this.ToolMenuItemRedo.Visible =false;
                this.toolStripSeparator1.Visible = false;
                this.ToolMenuItemCut.Visible = false;
                this.ToolMenuItemPaste.Visible = false;
                this.ToolMenuItemReplace.Visible = false;

                this.ToolMenuItemUndo.Enabled = false;
                this.ToolMenuItemRedo.Enabled = false;
                this.ToolMenuItemCut.Enabled = false;
                this.ToolMenuItemPaste.Enabled = false;
                this.ToolMenuItemReplace.Enabled = false;

                return;
            }
            this.ToolMenuItemUndo.Visible = true;
            this.ToolMenuItemRedo.Visible = true;
            this.toolStripSeparator1.Visible = true;
            this.ToolMenuItemCut.Visible = true;
            this.ToolMenuItemPaste.Visible = true;
            this.ToolMenuItemReplace.Visible = true;

            // In editable mode only Undo and Redo depend on state; the other items are always
            // enabled.
            this.ToolMenuItemUndo.Enabled = this.CanUndo;
            this.ToolMenuItemRedo.Enabled = this.CanRedo;
            this.ToolMenuItemCut.Enabled = true;
            this.ToolMenuItemPaste.Enabled = true;
            this.ToolMenuItemReplace.Enabled = true;
        }

		/// <summary>
		/// 元に戻す/やり直し/ {他}　の際に取り扱う情報を一時的に保管するバッファ
		/// </summary>
        private sealed class UndoEntry
        {
            internal UndoEntry()
            {
                this.selectionLength = 0;
                this.selectionStart = 0;
                this.text = string.Empty;
            }
            /// <summary>
            /// Takes the selection length before the selection start.
            /// </summary>
            internal UndoEntry(int selectionLength, int selectionStart, string text)
            {
                this.selectionLength = selectionLength;
                this.selectionStart = selectionStart;
                this.text = text;
            }

            internal int selectionLength;      //選択文字列の長さ
            internal int selectionStart;       //選択文字列の開始位置
            internal string text;                //表示文字列
        }

	}
}
#pragma warning restore 1591
