namespace color_it_gui
{
    partial class CustomTileEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomTileEditor));
            this.gbxColors = new System.Windows.Forms.GroupBox();
            this.paletteSelector1 = new PaletteSelector();
            this.lblShade3 = new System.Windows.Forms.Label();
            this.lblShade2 = new System.Windows.Forms.Label();
            this.lblShade1 = new System.Windows.Forms.Label();
            this.lblShade0 = new System.Windows.Forms.Label();
            this.penColor2 = new System.Windows.Forms.NumericUpDown();
            this.penColor1 = new System.Windows.Forms.NumericUpDown();
            this.tsrMain = new System.Windows.Forms.ToolStrip();
            this.tsrSaveQuit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsrPen = new System.Windows.Forms.ToolStripButton();
            this.tsrFloodFill = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsrUndo = new System.Windows.Forms.ToolStripButton();
            this.tsrRedo = new System.Windows.Forms.ToolStripButton();
            this.tsrCopy = new System.Windows.Forms.ToolStripButton();
            this.tsrPaste = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAndQuitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyTileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteTileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.paletteColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.color0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.color1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.color2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.color3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.penToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.floodFillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorSwapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msrSwapBgp = new System.Windows.Forms.ToolStripMenuItem();
            this.msrSwapObp0 = new System.Windows.Forms.ToolStripMenuItem();
            this.msrSwapObp1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msrSwapOth = new System.Windows.Forms.ToolStripTextBox();
            this.picPreview = new MyPictureBox();
            this.picEditor = new MyPictureBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            this.gbxColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.penColor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.penColor1)).BeginInit();
            this.tsrMain.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(102, 21);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(126, 13);
            label3.TabIndex = 4;
            label3.Text = "Shades (right or left-click)";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(51, 21);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(32, 13);
            label2.TabIndex = 2;
            label2.Text = "Right";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 21);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(25, 13);
            label1.TabIndex = 0;
            label1.Text = "Left";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(252, 52);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(45, 13);
            label4.TabIndex = 4;
            label4.Text = "Preview";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(234, 21);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(40, 13);
            label5.TabIndex = 9;
            label5.Text = "Palette";
            // 
            // gbxColors
            // 
            this.gbxColors.Controls.Add(this.paletteSelector1);
            this.gbxColors.Controls.Add(label5);
            this.gbxColors.Controls.Add(this.lblShade3);
            this.gbxColors.Controls.Add(this.lblShade2);
            this.gbxColors.Controls.Add(this.lblShade1);
            this.gbxColors.Controls.Add(this.lblShade0);
            this.gbxColors.Controls.Add(label3);
            this.gbxColors.Controls.Add(label2);
            this.gbxColors.Controls.Add(label1);
            this.gbxColors.Controls.Add(this.penColor2);
            this.gbxColors.Controls.Add(this.penColor1);
            this.gbxColors.Location = new System.Drawing.Point(12, 268);
            this.gbxColors.Name = "gbxColors";
            this.gbxColors.Size = new System.Drawing.Size(371, 72);
            this.gbxColors.TabIndex = 2;
            this.gbxColors.TabStop = false;
            this.gbxColors.Text = "Color control";
            // 
            // paletteSelector1
            // 
            this.paletteSelector1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.paletteSelector1.DropDownHeight = 200;
            this.paletteSelector1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paletteSelector1.DropDownWidth = 120;
            this.paletteSelector1.FormattingEnabled = true;
            this.paletteSelector1.IntegralHeight = false;
            this.paletteSelector1.Location = new System.Drawing.Point(237, 40);
            this.paletteSelector1.Name = "paletteSelector1";
            this.paletteSelector1.Size = new System.Drawing.Size(121, 21);
            this.paletteSelector1.TabIndex = 10;
            this.paletteSelector1.SelectedIndexChanged += new System.EventHandler(this.paletteSelector1_SelectedIndexChanged);
            // 
            // lblShade3
            // 
            this.lblShade3.BackColor = System.Drawing.Color.Black;
            this.lblShade3.ForeColor = System.Drawing.Color.White;
            this.lblShade3.Location = new System.Drawing.Point(178, 40);
            this.lblShade3.Name = "lblShade3";
            this.lblShade3.Size = new System.Drawing.Size(24, 24);
            this.lblShade3.TabIndex = 8;
            this.lblShade3.Tag = "3";
            this.lblShade3.Text = "3";
            this.lblShade3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblShade3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblShade_MouseDown);
            // 
            // lblShade2
            // 
            this.lblShade2.BackColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblShade2.ForeColor = System.Drawing.Color.White;
            this.lblShade2.Location = new System.Drawing.Point(154, 40);
            this.lblShade2.Name = "lblShade2";
            this.lblShade2.Size = new System.Drawing.Size(24, 24);
            this.lblShade2.TabIndex = 7;
            this.lblShade2.Tag = "2";
            this.lblShade2.Text = "2";
            this.lblShade2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblShade2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblShade_MouseDown);
            // 
            // lblShade1
            // 
            this.lblShade1.BackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this.lblShade1.ForeColor = System.Drawing.Color.Black;
            this.lblShade1.Location = new System.Drawing.Point(130, 40);
            this.lblShade1.Name = "lblShade1";
            this.lblShade1.Size = new System.Drawing.Size(24, 24);
            this.lblShade1.TabIndex = 6;
            this.lblShade1.Tag = "1";
            this.lblShade1.Text = "1";
            this.lblShade1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblShade1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblShade_MouseDown);
            // 
            // lblShade0
            // 
            this.lblShade0.BackColor = System.Drawing.Color.White;
            this.lblShade0.ForeColor = System.Drawing.Color.Black;
            this.lblShade0.Location = new System.Drawing.Point(106, 40);
            this.lblShade0.Name = "lblShade0";
            this.lblShade0.Size = new System.Drawing.Size(24, 24);
            this.lblShade0.TabIndex = 5;
            this.lblShade0.Tag = "0";
            this.lblShade0.Text = "0";
            this.lblShade0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblShade0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblShade_MouseDown);
            // 
            // penColor2
            // 
            this.penColor2.Location = new System.Drawing.Point(54, 44);
            this.penColor2.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.penColor2.Name = "penColor2";
            this.penColor2.Size = new System.Drawing.Size(39, 20);
            this.penColor2.TabIndex = 3;
            this.penColor2.ValueChanged += new System.EventHandler(this.penColor2_ValueChanged);
            // 
            // penColor1
            // 
            this.penColor1.Location = new System.Drawing.Point(9, 44);
            this.penColor1.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.penColor1.Name = "penColor1";
            this.penColor1.Size = new System.Drawing.Size(39, 20);
            this.penColor1.TabIndex = 1;
            this.penColor1.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.penColor1.ValueChanged += new System.EventHandler(this.penColor1_ValueChanged);
            // 
            // tsrMain
            // 
            this.tsrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsrSaveQuit,
            this.toolStripSeparator2,
            this.tsrPen,
            this.tsrFloodFill,
            this.toolStripSeparator1,
            this.tsrUndo,
            this.tsrRedo,
            this.tsrCopy,
            this.tsrPaste});
            this.tsrMain.Location = new System.Drawing.Point(0, 24);
            this.tsrMain.Name = "tsrMain";
            this.tsrMain.Size = new System.Drawing.Size(395, 25);
            this.tsrMain.TabIndex = 5;
            this.tsrMain.Text = "Paste";
            // 
            // tsrSaveQuit
            // 
            this.tsrSaveQuit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsrSaveQuit.Image = ((System.Drawing.Image)(resources.GetObject("tsrSaveQuit.Image")));
            this.tsrSaveQuit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsrSaveQuit.Name = "tsrSaveQuit";
            this.tsrSaveQuit.Size = new System.Drawing.Size(23, 22);
            this.tsrSaveQuit.Text = "Save and exit";
            this.tsrSaveQuit.Click += new System.EventHandler(this.tsrSaveQuit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsrPen
            // 
            this.tsrPen.Checked = true;
            this.tsrPen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsrPen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsrPen.Image = ((System.Drawing.Image)(resources.GetObject("tsrPen.Image")));
            this.tsrPen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsrPen.Name = "tsrPen";
            this.tsrPen.Size = new System.Drawing.Size(23, 22);
            this.tsrPen.Text = "Pen tool";
            this.tsrPen.Click += new System.EventHandler(this.tsrPen_Click);
            // 
            // tsrFloodFill
            // 
            this.tsrFloodFill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsrFloodFill.Image = ((System.Drawing.Image)(resources.GetObject("tsrFloodFill.Image")));
            this.tsrFloodFill.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsrFloodFill.Name = "tsrFloodFill";
            this.tsrFloodFill.Size = new System.Drawing.Size(23, 22);
            this.tsrFloodFill.Text = "Flood fill tool";
            this.tsrFloodFill.Click += new System.EventHandler(this.tsrFloodFill_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsrUndo
            // 
            this.tsrUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsrUndo.Image = ((System.Drawing.Image)(resources.GetObject("tsrUndo.Image")));
            this.tsrUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsrUndo.Name = "tsrUndo";
            this.tsrUndo.Size = new System.Drawing.Size(23, 22);
            this.tsrUndo.Text = "toolStripButton1";
            this.tsrUndo.Click += new System.EventHandler(this.tsrUndo_Click);
            // 
            // tsrRedo
            // 
            this.tsrRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsrRedo.Image = ((System.Drawing.Image)(resources.GetObject("tsrRedo.Image")));
            this.tsrRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsrRedo.Name = "tsrRedo";
            this.tsrRedo.Size = new System.Drawing.Size(23, 22);
            this.tsrRedo.Text = "toolStripButton2";
            this.tsrRedo.Click += new System.EventHandler(this.tsrRedo_Click);
            // 
            // tsrCopy
            // 
            this.tsrCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsrCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsrCopy.Image")));
            this.tsrCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsrCopy.Name = "tsrCopy";
            this.tsrCopy.Size = new System.Drawing.Size(23, 22);
            this.tsrCopy.Text = "Copy tile";
            this.tsrCopy.Click += new System.EventHandler(this.tsrCopy_Click);
            // 
            // tsrPaste
            // 
            this.tsrPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsrPaste.Image = ((System.Drawing.Image)(resources.GetObject("tsrPaste.Image")));
            this.tsrPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsrPaste.Name = "tsrPaste";
            this.tsrPaste.Size = new System.Drawing.Size(23, 22);
            this.tsrPaste.Text = "Paste tile";
            this.tsrPaste.Click += new System.EventHandler(this.tsrPaste_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(395, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAndQuitToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // saveAndQuitToolStripMenuItem
            // 
            this.saveAndQuitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAndQuitToolStripMenuItem.Image")));
            this.saveAndQuitToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.saveAndQuitToolStripMenuItem.Name = "saveAndQuitToolStripMenuItem";
            this.saveAndQuitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.saveAndQuitToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.saveAndQuitToolStripMenuItem.Text = "Save and quit";
            this.saveAndQuitToolStripMenuItem.Click += new System.EventHandler(this.tsrSaveQuit_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.copyTileToolStripMenuItem,
            this.pasteTileToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("undoToolStripMenuItem.Image")));
            this.undoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.tsrUndo_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("redoToolStripMenuItem.Image")));
            this.redoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.redoToolStripMenuItem.Text = "Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.tsrRedo_Click);
            // 
            // copyTileToolStripMenuItem
            // 
            this.copyTileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyTileToolStripMenuItem.Image")));
            this.copyTileToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.copyTileToolStripMenuItem.Name = "copyTileToolStripMenuItem";
            this.copyTileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyTileToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.copyTileToolStripMenuItem.Text = "Copy tile";
            this.copyTileToolStripMenuItem.Click += new System.EventHandler(this.tsrCopy_Click);
            // 
            // pasteTileToolStripMenuItem
            // 
            this.pasteTileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteTileToolStripMenuItem.Image")));
            this.pasteTileToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.pasteTileToolStripMenuItem.Name = "pasteTileToolStripMenuItem";
            this.pasteTileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteTileToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.pasteTileToolStripMenuItem.Text = "Paste tile";
            this.pasteTileToolStripMenuItem.Click += new System.EventHandler(this.tsrPaste_Click);
            // 
            // toolToolStripMenuItem1
            // 
            this.toolToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.paletteColorToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.colorSwapToolStripMenuItem});
            this.toolToolStripMenuItem1.Name = "toolToolStripMenuItem1";
            this.toolToolStripMenuItem1.Size = new System.Drawing.Size(48, 20);
            this.toolToolStripMenuItem1.Text = "Tools";
            // 
            // paletteColorToolStripMenuItem
            // 
            this.paletteColorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.color0ToolStripMenuItem,
            this.color1ToolStripMenuItem,
            this.color2ToolStripMenuItem,
            this.color3ToolStripMenuItem});
            this.paletteColorToolStripMenuItem.Name = "paletteColorToolStripMenuItem";
            this.paletteColorToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.paletteColorToolStripMenuItem.Text = "Foreground color";
            // 
            // color0ToolStripMenuItem
            // 
            this.color0ToolStripMenuItem.Name = "color0ToolStripMenuItem";
            this.color0ToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.color0ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1)));
            this.color0ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.color0ToolStripMenuItem.Tag = "0";
            this.color0ToolStripMenuItem.Text = "Color 0";
            this.color0ToolStripMenuItem.Click += new System.EventHandler(this.setForegroundColor);
            // 
            // color1ToolStripMenuItem
            // 
            this.color1ToolStripMenuItem.Name = "color1ToolStripMenuItem";
            this.color1ToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.color1ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2)));
            this.color1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.color1ToolStripMenuItem.Tag = "1";
            this.color1ToolStripMenuItem.Text = "Color 1";
            this.color1ToolStripMenuItem.Click += new System.EventHandler(this.setForegroundColor);
            // 
            // color2ToolStripMenuItem
            // 
            this.color2ToolStripMenuItem.Name = "color2ToolStripMenuItem";
            this.color2ToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.color2ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3)));
            this.color2ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.color2ToolStripMenuItem.Tag = "2";
            this.color2ToolStripMenuItem.Text = "Color 2";
            this.color2ToolStripMenuItem.Click += new System.EventHandler(this.setForegroundColor);
            // 
            // color3ToolStripMenuItem
            // 
            this.color3ToolStripMenuItem.Name = "color3ToolStripMenuItem";
            this.color3ToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.color3ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4)));
            this.color3ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.color3ToolStripMenuItem.Tag = "3";
            this.color3ToolStripMenuItem.Text = "Color 3";
            this.color3ToolStripMenuItem.Click += new System.EventHandler(this.setForegroundColor);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.penToolStripMenuItem,
            this.floodFillToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.toolToolStripMenuItem.Text = "Tool";
            // 
            // penToolStripMenuItem
            // 
            this.penToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("penToolStripMenuItem.Image")));
            this.penToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.penToolStripMenuItem.Name = "penToolStripMenuItem";
            this.penToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.penToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.penToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.penToolStripMenuItem.Text = "Pen";
            this.penToolStripMenuItem.Click += new System.EventHandler(this.tsrPen_Click);
            // 
            // floodFillToolStripMenuItem
            // 
            this.floodFillToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("floodFillToolStripMenuItem.Image")));
            this.floodFillToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.floodFillToolStripMenuItem.Name = "floodFillToolStripMenuItem";
            this.floodFillToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.floodFillToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.floodFillToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.floodFillToolStripMenuItem.Text = "Flood fill";
            this.floodFillToolStripMenuItem.Click += new System.EventHandler(this.tsrFloodFill_Click);
            // 
            // colorSwapToolStripMenuItem
            // 
            this.colorSwapToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msrSwapBgp,
            this.msrSwapObp0,
            this.msrSwapObp1,
            this.customToolStripMenuItem,
            this.msrSwapOth});
            this.colorSwapToolStripMenuItem.Name = "colorSwapToolStripMenuItem";
            this.colorSwapToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.colorSwapToolStripMenuItem.Text = "Color swap";
            // 
            // msrSwapBgp
            // 
            this.msrSwapBgp.Name = "msrSwapBgp";
            this.msrSwapBgp.Size = new System.Drawing.Size(175, 22);
            this.msrSwapBgp.Text = "According to BGP";
            this.msrSwapBgp.Click += new System.EventHandler(this.msrSwapBgp_Click);
            // 
            // msrSwapObp0
            // 
            this.msrSwapObp0.Name = "msrSwapObp0";
            this.msrSwapObp0.Size = new System.Drawing.Size(175, 22);
            this.msrSwapObp0.Text = "According to OBP0";
            this.msrSwapObp0.Click += new System.EventHandler(this.msrSwapObp0_Click);
            // 
            // msrSwapObp1
            // 
            this.msrSwapObp1.Name = "msrSwapObp1";
            this.msrSwapObp1.Size = new System.Drawing.Size(175, 22);
            this.msrSwapObp1.Text = "According to OBP1";
            this.msrSwapObp1.Click += new System.EventHandler(this.msrSwapObp1_Click);
            // 
            // customToolStripMenuItem
            // 
            this.customToolStripMenuItem.Enabled = false;
            this.customToolStripMenuItem.Name = "customToolStripMenuItem";
            this.customToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.customToolStripMenuItem.Text = "Custom";
            // 
            // msrSwapOth
            // 
            this.msrSwapOth.Name = "msrSwapOth";
            this.msrSwapOth.Size = new System.Drawing.Size(100, 23);
            this.msrSwapOth.TextChanged += new System.EventHandler(this.msrSwapOth_TextChanged);
            // 
            // picPreview
            // 
            this.picPreview.Interpolation = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.picPreview.Location = new System.Drawing.Point(255, 68);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(16, 16);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPreview.TabIndex = 3;
            this.picPreview.TabStop = false;
            // 
            // picEditor
            // 
            this.picEditor.Interpolation = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.picEditor.Location = new System.Drawing.Point(12, 52);
            this.picEditor.Name = "picEditor";
            this.picEditor.Size = new System.Drawing.Size(192, 192);
            this.picEditor.TabIndex = 0;
            this.picEditor.TabStop = false;
            this.picEditor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picEditor_MouseMove);
            this.picEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picEditor_MouseDown);
            this.picEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picEditor_MouseUp);
            // 
            // CustomTileEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 351);
            this.Controls.Add(this.tsrMain);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(label4);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.gbxColors);
            this.Controls.Add(this.picEditor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "CustomTileEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom tile editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomTileEditor_FormClosing);
            this.gbxColors.ResumeLayout(false);
            this.gbxColors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.penColor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.penColor1)).EndInit();
            this.tsrMain.ResumeLayout(false);
            this.tsrMain.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MyPictureBox picEditor;
        private System.Windows.Forms.GroupBox gbxColors;
        private System.Windows.Forms.NumericUpDown penColor2;
        private System.Windows.Forms.NumericUpDown penColor1;
        private System.Windows.Forms.Label lblShade3;
        private System.Windows.Forms.Label lblShade2;
        private System.Windows.Forms.Label lblShade1;
        private System.Windows.Forms.Label lblShade0;
        private PaletteSelector paletteSelector1;
        private MyPictureBox picPreview;
        private System.Windows.Forms.ToolStrip tsrMain;
        private System.Windows.Forms.ToolStripButton tsrCopy;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsrPen;
        private System.Windows.Forms.ToolStripButton tsrPaste;
        private System.Windows.Forms.ToolStripButton tsrFloodFill;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsrUndo;
        private System.Windows.Forms.ToolStripButton tsrRedo;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyTileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteTileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem paletteColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem color0ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem color1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem color2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem color3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem penToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem floodFillToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAndQuitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsrSaveQuit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem colorSwapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem msrSwapBgp;
        private System.Windows.Forms.ToolStripMenuItem msrSwapObp0;
        private System.Windows.Forms.ToolStripMenuItem msrSwapObp1;
        private System.Windows.Forms.ToolStripMenuItem customToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox msrSwapOth;
    }
}
