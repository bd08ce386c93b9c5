#pragma warning disable 1591

namespace Man.Windows.Forms
{
    partial class SearchTextBox
    {
        /// <summary>
        ///必要なデザイナ変数です。
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        /// <summary>
        ///使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        ///コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.contextMenuStrip1 = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolMenuItemUndo = new global::System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenuItemRedo = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            this.ToolMenuItemCut = new global::System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenuItemCopy = new global::System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenuItemPaste = new global::System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenuItemSelectAll = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
            this.ToolMenuItemSearch = new global::System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenuItemReplace = new global::System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            //contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
																                   this.ToolMenuItemUndo,
																                   this.ToolMenuItemRedo,
																                   this.toolStripSeparator1,
																                   this.ToolMenuItemCut,
																                   this.ToolMenuItemCopy,
																                   this.ToolMenuItemPaste,
																                   this.ToolMenuItemSelectAll,
																                   this.toolStripSeparator2,
																                   this.ToolMenuItemSearch,
																                   this.ToolMenuItemReplace});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new global::System.Drawing.Size(178, 214);
            //
            //ToolMenuItemUndo
            //
            this.ToolMenuItemUndo.Name = "ToolMenuItemUndo";
            this.ToolMenuItemUndo.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Z)));
            this.ToolMenuItemUndo.Size = new global::System.Drawing.Size(177, 22);
            this.ToolMenuItemUndo.Text = "&Undo";
            //
            //ToolMenuItemRedo
            //
            this.ToolMenuItemRedo.Name = "ToolMenuItemRedo";
            this.ToolMenuItemRedo.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Y)));
            this.ToolMenuItemRedo.Size = new global::System.Drawing.Size(177, 22);
            this.ToolMenuItemRedo.Text = "Redo";
            //
            //toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new global::System.Drawing.Size(174, 6);
            //
            //ToolMenuItemCut
            //
            this.ToolMenuItemCut.Name = "ToolMenuItemCut";
            this.ToolMenuItemCut.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.X)));
            this.ToolMenuItemCut.Size = new global::System.Drawing.Size(177, 22);
            this.ToolMenuItemCut.Text = "Cut";
            //
            //ToolMenuItemCopy
            //
            this.ToolMenuItemCopy.Name = "ToolMenuItemCopy";
            this.ToolMenuItemCopy.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.C)));
            this.ToolMenuItemCopy.Size = new global::System.Drawing.Size(177, 22);
            this.ToolMenuItemCopy.Text = "Copy";
            //
            //ToolMenuItemPaste
            //
            this.ToolMenuItemPaste.Name = "ToolMenuItemPaste";
            this.ToolMenuItemPaste.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.V)));
            this.ToolMenuItemPaste.Size = new global::System.Drawing.Size(177, 22);
            this.ToolMenuItemPaste.Text = "Paste";
            //
            //ToolMenuItemSelectAll
            //
            this.ToolMenuItemSelectAll.Name = "ToolMenuItemSelectAll";
            this.ToolMenuItemSelectAll.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.A)));
            this.ToolMenuItemSelectAll.Size = new global::System.Drawing.Size(177, 22);
            this.ToolMenuItemSelectAll.Text = "Select All";
            //
            //toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new global::System.Drawing.Size(174, 6);
            //
            //ToolMenuItemSearch
            //
            this.ToolMenuItemSearch.Name = "ToolMenuItemSearch";
            this.ToolMenuItemSearch.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.F)));
            this.ToolMenuItemSearch.Size = new global::System.Drawing.Size(177, 22);
            this.ToolMenuItemSearch.Text = "Find...";
            //
            //ToolMenuItemReplace
            //
            this.ToolMenuItemReplace.Name = "ToolMenuItemReplace";
            this.ToolMenuItemReplace.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.H)));
            this.ToolMenuItemReplace.Size = new global::System.Drawing.Size(177, 22);
            this.ToolMenuItemReplace.Text = "Replace...";
            this.ReadOnlyChanged += new global::System.EventHandler(this.UI_Mode_ReadOnly);          
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

#pragma warning restore 1591
