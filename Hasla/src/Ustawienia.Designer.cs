namespace Hasla
{
    partial class Ustawienia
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

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ustawienia));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.t_pswchar = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.b_c_inne = new System.Windows.Forms.CheckBox();
            this.b_c_linki = new System.Windows.Forms.CheckBox();
            this.b_c_hasla = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.b_languages = new System.Windows.Forms.Button();
            this.b_languages_list = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.aktualizacja1 = new Hasla.Kontrolki.Aktualizacja();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.b_haslo_info = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.b_haslo2 = new System.Windows.Forms.Button();
            this.b_nhaslo2a = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.b_nhaslo2 = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.b_shaslo2 = new System.Windows.Forms.MaskedTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.b_haslo1 = new System.Windows.Forms.Button();
            this.b_nhaslo1a = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.b_nhaslo1 = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.b_shaslo1 = new System.Windows.Forms.MaskedTextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.b_accept = new Hasla.Kontrolki.SpecialButton();
            this.b_close = new Hasla.Kontrolki.SpecialButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.t_pswchar);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.checkBox2);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Tag = "Ust_tabPage1_";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // t_pswchar
            // 
            resources.ApplyResources(this.t_pswchar, "t_pswchar");
            this.t_pswchar.Name = "t_pswchar";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.Tag = "Ust_znak_mask";
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Tag = "Ust_kod_autouzupeln";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.b_c_inne);
            this.groupBox2.Controls.Add(this.b_c_linki);
            this.groupBox2.Controls.Add(this.b_c_hasla);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "Ust_ust_wyswietlania";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Tag = "Ust_zm_wysw_4";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // b_c_inne
            // 
            resources.ApplyResources(this.b_c_inne, "b_c_inne");
            this.b_c_inne.Name = "b_c_inne";
            this.b_c_inne.Tag = "Ust_zm_wysw_3";
            this.b_c_inne.UseVisualStyleBackColor = true;
            // 
            // b_c_linki
            // 
            resources.ApplyResources(this.b_c_linki, "b_c_linki");
            this.b_c_linki.Name = "b_c_linki";
            this.b_c_linki.Tag = "Ust_zm_wysw_2";
            this.b_c_linki.UseVisualStyleBackColor = true;
            // 
            // b_c_hasla
            // 
            resources.ApplyResources(this.b_c_hasla, "b_c_hasla");
            this.b_c_hasla.Name = "b_c_hasla";
            this.b_c_hasla.Tag = "Ust_zm_wysw_1";
            this.b_c_hasla.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.b_languages);
            this.groupBox1.Controls.Add(this.b_languages_list);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "Ust_jezyki";
            // 
            // b_languages
            // 
            resources.ApplyResources(this.b_languages, "b_languages");
            this.b_languages.Name = "b_languages";
            this.b_languages.Tag = "Ust_jezyki_inst";
            this.b_languages.UseVisualStyleBackColor = true;
            this.b_languages.Click += new System.EventHandler(this.b_languages_Click);
            // 
            // b_languages_list
            // 
            resources.ApplyResources(this.b_languages_list, "b_languages_list");
            this.b_languages_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.b_languages_list.FormattingEnabled = true;
            this.b_languages_list.Items.AddRange(new object[] {
            resources.GetString("b_languages_list.Items"),
            resources.GetString("b_languages_list.Items1")});
            this.b_languages_list.Name = "b_languages_list";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.aktualizacja1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // aktualizacja1
            // 
            resources.ApplyResources(this.aktualizacja1, "aktualizacja1");
            this.aktualizacja1.Name = "aktualizacja1";
            this.aktualizacja1.Tag = "Ust_tabPage2";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.b_haslo_info);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Tag = "Ust_tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // b_haslo_info
            // 
            resources.ApplyResources(this.b_haslo_info, "b_haslo_info");
            this.b_haslo_info.Name = "b_haslo_info";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox4.Controls.Add(this.b_haslo2);
            this.groupBox4.Controls.Add(this.b_nhaslo2a);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.b_nhaslo2);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.b_shaslo2);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "Ust_hasloD";
            // 
            // b_haslo2
            // 
            resources.ApplyResources(this.b_haslo2, "b_haslo2");
            this.b_haslo2.Name = "b_haslo2";
            this.b_haslo2.Tag = "Ust_zmien_haslo";
            this.b_haslo2.UseVisualStyleBackColor = true;
            this.b_haslo2.Click += new System.EventHandler(this.b_haslo2_Click);
            // 
            // b_nhaslo2a
            // 
            resources.ApplyResources(this.b_nhaslo2a, "b_nhaslo2a");
            this.b_nhaslo2a.Name = "b_nhaslo2a";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Tag = "Ust_hasloG_nowe";
            // 
            // b_nhaslo2
            // 
            resources.ApplyResources(this.b_nhaslo2, "b_nhaslo2");
            this.b_nhaslo2.Name = "b_nhaslo2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.Tag = "Ust_hasloG_stare";
            // 
            // b_shaslo2
            // 
            resources.ApplyResources(this.b_shaslo2, "b_shaslo2");
            this.b_shaslo2.Name = "b_shaslo2";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.b_haslo1);
            this.groupBox3.Controls.Add(this.b_nhaslo1a);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.b_nhaslo1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.b_shaslo1);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "Ust_hasloG";
            // 
            // b_haslo1
            // 
            resources.ApplyResources(this.b_haslo1, "b_haslo1");
            this.b_haslo1.Name = "b_haslo1";
            this.b_haslo1.Tag = "Ust_zmien_haslo";
            this.b_haslo1.UseVisualStyleBackColor = true;
            this.b_haslo1.Click += new System.EventHandler(this.b_haslo1_Click);
            // 
            // b_nhaslo1a
            // 
            resources.ApplyResources(this.b_nhaslo1a, "b_nhaslo1a");
            this.b_nhaslo1a.Name = "b_nhaslo1a";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Tag = "Ust_hasloG_nowe";
            // 
            // b_nhaslo1
            // 
            resources.ApplyResources(this.b_nhaslo1, "b_nhaslo1");
            this.b_nhaslo1.Name = "b_nhaslo1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Tag = "Ust_hasloG_stare";
            // 
            // b_shaslo1
            // 
            resources.ApplyResources(this.b_shaslo1, "b_shaslo1");
            this.b_shaslo1.Name = "b_shaslo1";
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Tag = "Ust_tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // b_accept
            // 
            this.b_accept.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.b_accept.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.b_accept, "b_accept");
            this.b_accept.Name = "b_accept";
            this.b_accept.PressedButton = false;
            this.b_accept.Click += new System.EventHandler(this.b_accept_Click);
            // 
            // b_close
            // 
            this.b_close.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.b_close.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.b_close, "b_close");
            this.b_close.Name = "b_close";
            this.b_close.PressedButton = false;
            this.b_close.Click += new System.EventHandler(this.b_close_Click);
            // 
            // Ustawienia
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.b_accept);
            this.Controls.Add(this.b_close);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ustawienia";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "Ust";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox b_languages_list;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckBox b_c_inne;
        private System.Windows.Forms.CheckBox b_c_linki;
        private System.Windows.Forms.CheckBox b_c_hasla;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private Hasla.Kontrolki.Aktualizacja aktualizacja1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.MaskedTextBox b_nhaslo1a;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox b_nhaslo1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox b_shaslo1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button b_haslo2;
        private System.Windows.Forms.MaskedTextBox b_nhaslo2a;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox b_nhaslo2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox b_shaslo2;
        private System.Windows.Forms.Button b_haslo1;
        private System.Windows.Forms.Label b_haslo_info;
        private System.Windows.Forms.TextBox t_pswchar;
        private System.Windows.Forms.Label label5;
        private Hasla.Kontrolki.SpecialButton b_close;
        private Hasla.Kontrolki.SpecialButton b_accept;
        private System.Windows.Forms.Button b_languages;
        private Hasla.Kontrolki.Informator _informator;
    }
}
