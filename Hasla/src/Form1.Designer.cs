namespace Hasla
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.skinEngine1 = new Sunisoft.IrisSkin.SkinEngine(((System.ComponentModel.Component)(this)));
            this.bEdit = new Hasla.Kontrolki.SpecialButton();
            this.bDelete = new Hasla.Kontrolki.SpecialButton();
            this.lista1 = new Hasla.Kontrolki.Lista();
            this.b_exit = new Hasla.Kontrolki.SpecialButton();
            this.b_add = new Hasla.Kontrolki.SpecialButton();
            this.b_opcje = new Hasla.Kontrolki.SpecialButton();
            this.b_block = new Hasla.Kontrolki.SpecialButton();
            this.SuspendLayout();

            #region toolTip
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            #endregion

            this.skinEngine1.SerialNumber = "YOUR-IRISSKIN-SERIAL-NUMBER";
            this.skinEngine1.SkinFile = "C:\\ExternalProjects\\PasswordManager\\PasswordManager\\Hasla\\DiamondBlue.ssk";
            this.skinEngine1.SkinStreamMain = ((System.IO.Stream)(resources.GetObject("skinEngine1.SkinStreamMain")));

            #region bEdit
            this.bEdit.AccessibleDescription = null;
            this.bEdit.AccessibleName = null;
            this.bEdit.AdjustImageLocation = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.bEdit, "bEdit");
            this.bEdit.BackColor = System.Drawing.Color.Transparent;
            this.bEdit.Name = "bEdit";
            this.bEdit.PressedButton = false;
            this.toolTip1.SetToolTip(this.bEdit, resources.GetString("bEdit.ToolTip"));
            this.bEdit.Click += new System.EventHandler(this.bEdit_Click);
            #endregion

            #region bDelete
            this.bDelete.AccessibleDescription = null;
            this.bDelete.AccessibleName = null;
            this.bDelete.AdjustImageLocation = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.bDelete, "bDelete");
            this.bDelete.BackColor = System.Drawing.Color.Transparent;
            this.bDelete.Name = "bDelete";
            this.bDelete.PressedButton = false;
            this.toolTip1.SetToolTip(this.bDelete, resources.GetString("bDelete.ToolTip"));
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            #endregion

            #region lista1
            this.lista1.AccessibleDescription = null;
            this.lista1.AccessibleName = null;
            resources.ApplyResources(this.lista1, "lista1");
            this.lista1.BackgroundImage = null;
            this.lista1.ForeColor = System.Drawing.Color.Black;
            this.lista1.Name = "lista1";
            this.toolTip1.SetToolTip(this.lista1, resources.GetString("lista1.ToolTip"));
            this.lista1.Load += new System.EventHandler(this.lista1_Load);
            #endregion

            #region b_exit
            this.b_exit.AccessibleDescription = null;
            this.b_exit.AccessibleName = null;
            this.b_exit.AdjustImageLocation = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.b_exit, "b_exit");
            this.b_exit.BackColor = System.Drawing.Color.Transparent;
            this.b_exit.Name = "b_exit";
            this.b_exit.PressedButton = false;
            this.toolTip1.SetToolTip(this.b_exit, resources.GetString("b_exit.ToolTip"));
            this.b_exit.Click += new System.EventHandler(this.b_exit_Click);
            #endregion

            #region b_add
            this.b_add.AccessibleDescription = null;
            this.b_add.AccessibleName = null;
            this.b_add.AdjustImageLocation = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.b_add, "b_add");
            this.b_add.BackColor = System.Drawing.Color.Transparent;
            this.b_add.Name = "b_add";
            this.b_add.PressedButton = false;
            this.toolTip1.SetToolTip(this.b_add, resources.GetString("b_add.ToolTip"));
            this.b_add.Click += new System.EventHandler(this.b_add_Click);
            #endregion

            #region b_opcje
            this.b_opcje.AccessibleDescription = null;
            this.b_opcje.AccessibleName = null;
            this.b_opcje.AdjustImageLocation = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.b_opcje, "b_opcje");
            this.b_opcje.BackColor = System.Drawing.Color.Transparent;
            this.b_opcje.Name = "b_opcje";
            this.b_opcje.PressedButton = false;
            this.toolTip1.SetToolTip(this.b_opcje, resources.GetString("b_opcje.ToolTip"));
            this.b_opcje.Click += new System.EventHandler(this.b_opcje_Click);
            #endregion

            #region b_block
            this.b_block.AccessibleDescription = null;
            this.b_block.AccessibleName = null;
            this.b_block.AdjustImageLocation = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.b_block, "b_block");
            this.b_block.BackColor = System.Drawing.Color.Transparent;
            this.b_block.Name = "b_block";
            this.b_block.PressedButton = false;
            this.toolTip1.SetToolTip(this.b_block, resources.GetString("b_block.ToolTip"));
            this.b_block.Click += new System.EventHandler(this.b_block_Click);
            #endregion
            #region form
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.bEdit);
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.lista1);
            this.Controls.Add(this.b_exit);
            this.Controls.Add(this.b_add);
            this.Controls.Add(this.b_opcje);
            this.Controls.Add(this.b_block);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Font = null;
            this.Name = "Form1";
            this.Tag = "Form1";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.Load += new System.EventHandler(this.Form1_Load);
            #endregion
            this.ResumeLayout(false);
        }

        #endregion

        private Hasla.Kontrolki.SpecialButton b_exit;
        public Hasla.Kontrolki.Lista lista1;
        private Hasla.Kontrolki.SpecialButton b_add;
        private Hasla.Kontrolki.SpecialButton b_opcje;
        private Hasla.Kontrolki.SpecialButton b_block;
        private Hasla.Kontrolki.SpecialButton bDelete;
        private Hasla.Kontrolki.SpecialButton bEdit;
        private System.Windows.Forms.ToolTip toolTip1;
        private Sunisoft.IrisSkin.SkinEngine skinEngine1;
        private Hasla.Kontrolki.Informator _informator;

    }
}
