using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Hasla
{
    partial class Login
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
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.b_new = new System.Windows.Forms.Button();
            this.b_lista = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.b_haslo = new System.Windows.Forms.MaskedTextBox();
            this.b_info = new System.Windows.Forms.Label();
            this.b_exit = new Kontrolki.SpecialButton();
            this.b_login = new Kontrolki.SpecialButton();
            this.skinEngine1 = new Sunisoft.IrisSkin.SkinEngine(((System.ComponentModel.Component)(this)));
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.b_new);
            this.groupBox1.Controls.Add(this.b_lista);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "Login_Profil";
            // 
            // b_new
            // 
            this.b_new.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.b_new, "b_new");
            this.b_new.Name = "b_new";
            this.b_new.Tag = "Login_New";
            this.b_new.UseVisualStyleBackColor = false;
            this.b_new.Click += new System.EventHandler(this.b_new_Click);
            // 
            // b_lista
            // 
            this.b_lista.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.b_lista, "b_lista");
            this.b_lista.FormattingEnabled = true;
            this.b_lista.Name = "b_lista";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.b_haslo);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "Login_Podaj_Haslo";
            // 
            // b_haslo
            // 
            resources.ApplyResources(this.b_haslo, "b_haslo");
            this.b_haslo.Name = "b_haslo";
            this.b_haslo.PasswordChar = '*';
            this.b_haslo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.b_haslo_KeyDown);
            // 
            // b_info
            // 
            this.b_info.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.b_info, "b_info");
            this.b_info.Name = "b_info";
            this.b_info.Tag = "Login_Info";
            // 
            // b_exit
            // 
            this.b_exit.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.b_exit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.b_exit, "b_exit");
            this.b_exit.Name = "b_exit";
            this.b_exit.PressedButton = false;
            this.b_exit.Click += new System.EventHandler(this.b_exit_Click);
            // 
            // b_login
            // 
            this.b_login.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.b_login.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.b_login, "b_login");
            this.b_login.Name = "b_login";
            this.b_login.PressedButton = false;
            this.b_login.Click += new System.EventHandler(this.b_login_Click);
            // 
            // skinEngine1
            // 
            this.skinEngine1.SerialNumber = "YOUR-IRISSKIN-SERIAL-NUMBER";
            this.skinEngine1.SkinFile = "C:\\ExternalProjects\\PasswordManager\\PasswordManager\\Hasla\\DiamondBlue.ssk";
            this.skinEngine1.SkinStreamMain = ((System.IO.Stream)(resources.GetObject("skinEngine1.SkinStreamMain")));
            // 
            // Login
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.b_exit);
            this.Controls.Add(this.b_login);
            this.Controls.Add(this.b_info);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.ShowInTaskbar = false;
            this.Tag = "Login";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Login_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunisoft.IrisSkin.SkinEngine skinEngine1;
        private GroupBox groupBox1;
        private ComboBox b_lista;
        private GroupBox groupBox2;
        private MaskedTextBox b_haslo;
        private Label b_info;
        private Kontrolki.SpecialButton b_login;
        private Kontrolki.SpecialButton b_exit;
        private Kontrolki.Informator _informator;
        private Button b_new;




    }
}
