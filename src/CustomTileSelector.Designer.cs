namespace color_it_gui
{
    partial class CustomTileSelector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && bmpTiles != null)
                bmpTiles.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomTileSelector
            // 
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.DropDownHeight = 200;
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IntegralHeight = false;
            this.ItemHeight = 15;
            this.SelectedIndexChanged += new System.EventHandler(this.CustomTileSelector_SelectedIndexChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
