namespace Hasla.Kontrolki
{
    partial class Lista
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lista));
            this.panel1 = new System.Windows.Forms.Panel();
            this.bShowRecords = new System.Windows.Forms.Button();
            this.bFind = new System.Windows.Forms.Button();
            this.bShowPswd = new System.Windows.Forms.Button();
            this.bLink = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.t_find = new System.Windows.Forms.TextBox();
            this.b_info = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._lista = new PswList();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bShowRecords);
            this.panel1.Controls.Add(this.bFind);
            this.panel1.Controls.Add(this.bShowPswd);
            this.panel1.Controls.Add(this.bLink);
            this.panel1.Controls.Add(this.bSave);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.t_find);
            this.panel1.Controls.Add(this.b_info);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // bShowRecords
            // 
            resources.ApplyResources(this.bShowRecords, "bShowRecords");
            this.bShowRecords.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.bShowRecords.Name = "bShowRecords";
            this.toolTip1.SetToolTip(this.bShowRecords, resources.GetString("bShowRecords.ToolTip"));
            this.bShowRecords.UseVisualStyleBackColor = true;
            this.bShowRecords.Click += new System.EventHandler(this.bShowRecords_Click);
            // 
            // bFind
            // 
            resources.ApplyResources(this.bFind, "bFind");
            this.bFind.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.bFind.Name = "bFind";
            this.toolTip1.SetToolTip(this.bFind, resources.GetString("bFind.ToolTip"));
            this.bFind.UseVisualStyleBackColor = true;
            this.bFind.Click += new System.EventHandler(this.bFind_Click);
            // 
            // bShowPswd
            // 
            resources.ApplyResources(this.bShowPswd, "bShowPswd");
            this.bShowPswd.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.bShowPswd.Name = "bShowPswd";
            this.toolTip1.SetToolTip(this.bShowPswd, resources.GetString("bShowPswd.ToolTip"));
            this.bShowPswd.UseVisualStyleBackColor = true;
            this.bShowPswd.Click += new System.EventHandler(this.bShowPswd_Click);
            // 
            // bLink
            // 
            resources.ApplyResources(this.bLink, "bLink");
            this.bLink.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.bLink.Name = "bLink";
            this.toolTip1.SetToolTip(this.bLink, resources.GetString("bLink.ToolTip"));
            this.bLink.UseVisualStyleBackColor = true;
            this.bLink.Click += new System.EventHandler(this.bLink_Click);
            // 
            // bSave
            // 
            resources.ApplyResources(this.bSave, "bSave");
            this.bSave.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.bSave.Name = "bSave";
            this.toolTip1.SetToolTip(this.bSave, resources.GetString("bSave.ToolTip"));
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseWaitCursor = true;
            // 
            // t_find
            // 
            resources.ApplyResources(this.t_find, "t_find");
            this.t_find.Name = "t_find";
            // 
            // b_info
            // 
            resources.ApplyResources(this.b_info, "b_info");
            this.b_info.BackColor = System.Drawing.Color.Transparent;
            this.b_info.Name = "b_info";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // _lista
            // 
            this._lista.ControlPadding = 0;
            resources.ApplyResources(this._lista, "_lista");
            this._lista.FullRowSelect = true;
            this._lista.GridLines = true;
            this._lista.Name = "_lista";
            this._lista.OwnerDraw = true;
            this._lista.UseCompatibleStateImageBehavior = false;
            this._lista.View = System.Windows.Forms.View.Details;
            this._lista.SelectedIndexChanged += new System.EventHandler(this._lista_SelectedIndexChanged);
            // 
            // Lista
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lista);
            this.Controls.Add(this.panel1);
            this.Name = "Lista";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        public PswList _lista;
        private System.Windows.Forms.TextBox t_find;
        private System.Windows.Forms.Label b_info;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button bSave;
        private System.Windows.Forms.Button bLink;
        private System.Windows.Forms.Button bShowPswd;
        private System.Windows.Forms.Button bFind;
        private System.Windows.Forms.Button bShowRecords;
    }
}
