/*
 * Shows a one-message notification strip with a gradient background picked by a style value and a
 * small close button at its right edge. Setting Text fills an auto-sizing label and fits the
 * control's height to it. Resizing recentres the button and caps the label width so text wraps
 * before the button. Pokaz shows the strip on top of sibling controls; the button hides it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Hasla.Kontrolki
{
    public class Informator: Control
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region /*Kod wygenerowany za pomocą Projektanta składników*/
        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        
        private void InitializeComponent()
        {
            this.l_info = new System.Windows.Forms.Label();
            this.b_close = new Hasla.Kontrolki.SpecialButton();
            this.SuspendLayout();
            // 
            // l_info
            // 
            this.l_info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.l_info.AutoSize = true;
            this.l_info.BackColor = System.Drawing.Color.Transparent;
            this.l_info.Font = new System.Drawing.Font("Calibri", 9F);
            this.l_info.Location = new System.Drawing.Point(0, 0);
            this.l_info.Name = "l_info";
            this.l_info.Size = new System.Drawing.Size(0, 18);
            this.l_info.TabIndex = 16;
            // 
            // b_close
            // 
            this.b_close.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.b_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.b_close.BackColor = System.Drawing.Color.Transparent;
            this.b_close.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.b_close.Location = new System.Drawing.Point(10, 10);
            this.b_close.Name = "b_close";
            this.b_close.PressedButton = false;
            this.b_close.Size = new System.Drawing.Size(10, 10);
            this.b_close.TabIndex = 15;
            this.b_close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.b_close.Click += new System.EventHandler(this.b_close_Click);
            // 
            // Informator
            // 
            this.Controls.Add(this.b_close);
            this.Controls.Add(this.l_info);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.Resize += new System.EventHandler(this.Informator_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label l_info;
        private SpecialButton b_close;

        StyleInformatora _styl;

        private void Informator_Resize(object sender, EventArgs e)
        {
            // Example: Width 300, Height 30 and a 10x10 button give (288, 9), a 2 px right margin
            // and integer-division vertical centring.
            b_close.Location = new Point(Width - 2 - b_close.Width, ((Height - 2 - b_close.Height) / 2));
            // A zero height means no height limit, so the auto-sized label wraps at 286 px in the
            // example and grows downward.
            l_info.MaximumSize = new Size((Width - b_close.Width - 4), 0);
            
        }

        public Informator()
        {
            InitializeComponent();
            l_info.Font = new Font("Verdana", 9F);
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                l_info.Text = value;
                // Relies on the auto-sized label already matching the new text; the extra 2 px
                // leave room for the border lines OnPaint draws, and a changed Height raises
                // Resize.
                this.Height = 2 + l_info.Height;
            }
        }

        public StyleInformatora Styl
        {
            get
            {
                return _styl;
            }
            set
            {
                _styl = value;
                // Refresh repaints at once so the new background shows immediately.
                this.Refresh();
            }
        }

        public void Pokaz()
        {
            this.Visible = true;
            this.Invalidate();
            this.BringToFront();
        }

        public void Pokaz(string tekst, StyleInformatora styl)
        {
            this.Text = tekst;
            // Sets the field, not Styl, so no immediate Refresh; Pokaz's Invalidate schedules the
            // repaint instead.
            _styl = styl;
            Pokaz();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // Any other style value leaves the background as the base paint left it.
            switch (_styl)
            {
                case StyleInformatora.Blad:
                    Rys_Blad(pe.Graphics);
                    break;
                    
                case StyleInformatora.Informacja:
                    Rys_Info(pe.Graphics);
                    break;
                    
                case StyleInformatora.Uwaga:
                    Rys_Uwaga(pe.Graphics);
                    break;

                default:
                    break;
            }
            // The black line at Height-2 and the gray line at Height-1 form the bottom border.
            using (Pen czarny = new Pen(Color.Black, 1))
                pe.Graphics.DrawLine(czarny, new Point(0, Height - 2), new Point(Width, Height - 2));
            using (Pen szary = new Pen(Color.Gray, 1))
                pe.Graphics.DrawLine(szary, new Point(0, Height - 1), new Point(Width, Height - 1));
        }

        private void Rys_Blad(Graphics g)
        {
            using (LinearGradientBrush lgb = new LinearGradientBrush(new Point(0,0), new Point(0, Height), Color.FromArgb(255, 74, 11), Color.FromArgb(255, 132, 83)))
                g.FillRectangle(lgb, new Rectangle(0, 0, Width, Height));
        }

        private void Rys_Info(Graphics g)
        {
            using (LinearGradientBrush lgb = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.LightSteelBlue, Color.LightSlateGray))
                g.FillRectangle(lgb, new Rectangle(0, 0, Width, Height));
        }

        private void Rys_Uwaga(Graphics g)
        {
            using (LinearGradientBrush lgb = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.Goldenrod, Color.Gold))
                g.FillRectangle(lgb, new Rectangle(0, 0, Width, Height));
        }

        

        private void b_close_Click(object sender, EventArgs e)
        {
            // Text and style are kept, so a later Pokaz() with no arguments shows the last message
            // again.
            this.Hide();
        }

        
    }
}
