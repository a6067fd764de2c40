/*
 * Builds a fixed, centred, slightly transparent dialog that compares unregistered and registered
 * use and offers four clickable links for mail, the homepage, purchasing and more product details.
 * The constructor builds every child control in InitializeComponent. Each link control is stored
 * through a property whose setter moves the LinkClicked handler to the new control, so assigning
 * the controls there is what wires up the clicks. Each handler hands a fixed target to the
 * operating system through Process.Start and silently ignores any failure.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace c_d
{
    public class Form2 : Form
    {

        /// <summary>
        /// All controls, their layout and the link event wiring exist only after
        /// InitializeComponent returns, so nothing should touch the control properties before it.
        /// </summary>
        public Form2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the component container only on explicit disposal (disposing true), then lets
        /// the base Form dispose its child controls and window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check lets disposal go ahead when no container was ever created.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Synchronized setter takes a lock on the form instance for each assignment; plain
        /// labels need no event wiring, so they only store the value.
        /// </summary>
        internal virtual Label Label3 { get { return _Label3; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label3 = value; } }

        /// <summary>
        /// Exposes the email link; replacing the control through this property keeps exactly one
        /// LinkClicked subscription, on whichever control is current.
        /// </summary>
        internal virtual LinkLabel LinkLabel5
        {
            get
            {
                return _LinkLabel5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Detaching from the previous control first means a replaced control no longer
                // triggers the handler, and setting the same control twice does not subscribe it
                // twice.
                if (_LinkLabel5 != null)
                    _LinkLabel5.LinkClicked -= LinkLabel5_LinkClicked;
                _LinkLabel5 = value;
                // Assigning null clears the field and leaves nothing subscribed.
                if (_LinkLabel5 != null)
                    _LinkLabel5.LinkClicked += LinkLabel5_LinkClicked;
            }
        }

        internal virtual Label Label4 { get { return _Label4; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label4 = value; } }

        internal virtual LinkLabel LinkLabel6
        {
            get
            {
                return _LinkLabel6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_LinkLabel6 != null)
                    _LinkLabel6.LinkClicked -= LinkLabel6_LinkClicked;
                _LinkLabel6 = value;
                if (_LinkLabel6 != null)
                    _LinkLabel6.LinkClicked += LinkLabel6_LinkClicked;
            }
        }

        internal virtual PictureBox PictureBox1 { get { return _PictureBox1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _PictureBox1 = value; } }

        internal virtual LinkLabel LinkLabel4
        {
            get
            {
                return _LinkLabel4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_LinkLabel4 != null)
                    _LinkLabel4.LinkClicked -= LinkLabel4_LinkClicked;
                _LinkLabel4 = value;
                if (_LinkLabel4 != null)
                    _LinkLabel4.LinkClicked += LinkLabel4_LinkClicked;
            }
        }

        internal virtual GroupBox GroupBox1 { get { return _GroupBox1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _GroupBox1 = value; } }

        internal virtual LinkLabel LinkLabel1
        {
            get
            {
                return _LinkLabel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_LinkLabel1 != null)
                    _LinkLabel1.LinkClicked -= LinkLabel1_LinkClicked;
                _LinkLabel1 = value;
                if (_LinkLabel1 != null)
                    _LinkLabel1.LinkClicked += LinkLabel1_LinkClicked;
            }
        }

        internal virtual Label Label1 { get { return _Label1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label1 = value; } }

        internal virtual Label Label2 { get { return _Label2; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label2 = value; } }

        internal virtual Label Label5 { get { return _Label5; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label5 = value; } }

        internal virtual Panel Panel1 { get { return _Panel1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Panel1 = value; } }

        internal virtual Label Label7 { get { return _Label7; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label7 = value; } }

        internal virtual Panel Panel2 { get { return _Panel2; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Panel2 = value; } }

        internal virtual Label Label6 { get { return _Label6; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label6 = value; } }

        internal virtual Label Label8 { get { return _Label8; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label8 = value; } }

        internal virtual Label Label9 { get { return _Label9; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label9 = value; } }

        internal virtual Label Label10 { get { return _Label10; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label10 = value; } }

        internal virtual Label Label11 { get { return _Label11; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label11 = value; } }

        internal virtual Label Label12 { get { return _Label12; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label12 = value; } }

        /// <summary>
        /// Backing fields; the control code should assign through the properties above, since
        /// writing a link field directly skips the handler wiring.
        /// </summary>
        private Label _Label3;
        private LinkLabel _LinkLabel5;
        private Label _Label4;
        private LinkLabel _LinkLabel6;
        private PictureBox _PictureBox1;
        private LinkLabel _LinkLabel4;
        private GroupBox _GroupBox1;
        private LinkLabel _LinkLabel1;
        private Label _Label1;
        private Label _Label2;
        private Label _Label5;
        private Panel _Panel1;
        private Label _Label7;
        private Panel _Panel2;
        private Label _Label6;
        private Label _Label8;
        private Label _Label9;
        private Label _Label10;
        private Label _Label11;
        private Label _Label12;

        /// <summary>
        /// Container for designer components.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Creates all controls before configuring any, so parents such as GroupBox1, Panel1 and
        /// Panel2 can add children that already exist. SuspendLayout defers layout while sizes,
        /// positions and children are set; ResumeLayout(false) re-enables it without forcing an
        /// immediate layout pass. The picture is loaded from the resources tied to this class, and
        /// AutoSize then sizes the box to that image.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.Resources.ResourceManager(typeof(Form2));
            Label3 = new Label();
            LinkLabel5 = new LinkLabel();
            Label4 = new Label();
            LinkLabel6 = new LinkLabel();
            PictureBox1 = new PictureBox();
            LinkLabel4 = new LinkLabel();
            GroupBox1 = new GroupBox();
            LinkLabel1 = new LinkLabel();
            Label1 = new Label();
            Label2 = new Label();
            Label5 = new Label();
            Panel1 = new Panel();
            Label7 = new Label();
            Panel2 = new Panel();
            Label10 = new Label();
            Label9 = new Label();
            Label6 = new Label();
            Label8 = new Label();
            Label11 = new Label();
            Label12 = new Label();
            GroupBox1.SuspendLayout();
            Panel1.SuspendLayout();
            Panel2.SuspendLayout();
            SuspendLayout();
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Font = new Font("Arial", 12f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            Label3.ForeColor = Color.Black;
            Label3.Location = new Point(24, 304);
            Label3.Name = "Label3";
            Label3.Size = new Size(81, 22);
            Label3.TabIndex = 8;
            Label3.Text = "Email Us:";
            // 
            // LinkLabel5
            // 
            LinkLabel5.Font = new Font("Courier New", 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            LinkLabel5.Location = new Point(136, 304);
            LinkLabel5.Name = "LinkLabel5";
            LinkLabel5.Size = new Size(144, 24);
            LinkLabel5.TabIndex = 9;
            LinkLabel5.TabStop = true;
            LinkLabel5.Text = "support@vendor.example";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Font = new Font("Arial", 12f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            Label4.ForeColor = Color.Black;
            Label4.Location = new Point(24, 336);
            Label4.Name = "Label4";
            Label4.Size = new Size(96, 22);
            Label4.TabIndex = 10;
            Label4.Text = "Homepage:";
            // 
            // LinkLabel6
            // 
            LinkLabel6.Font = new Font("Courier New", 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            LinkLabel6.Location = new Point(136, 336);
            LinkLabel6.Name = "LinkLabel6";
            LinkLabel6.Size = new Size(328, 24);
            LinkLabel6.TabIndex = 11;
            LinkLabel6.TabStop = true;
            LinkLabel6.Text = "http://vendor.example";
            // 
            // PictureBox1
            // 
            PictureBox1.BorderStyle = BorderStyle.FixedSingle;
            PictureBox1.Image = (Image)resources.GetObject("PictureBox1.Image");
            PictureBox1.Location = new Point(152, 368);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(238, 32);
            PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            PictureBox1.TabIndex = 12;
            PictureBox1.TabStop = false;
            // 
            // LinkLabel4
            // 
            LinkLabel4.AutoSize = true;
            LinkLabel4.BackColor = Color.YellowGreen;
            LinkLabel4.Font = new Font("Courier New", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            LinkLabel4.Location = new Point(16, 32);
            LinkLabel4.Name = "LinkLabel4";
            LinkLabel4.Size = new Size(164, 22);
            LinkLabel4.TabIndex = 7;
            LinkLabel4.TabStop = true;
            LinkLabel4.Text = "Purchase page(&P)";
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(LinkLabel1);
            GroupBox1.Controls.Add(LinkLabel4);
            GroupBox1.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            GroupBox1.ForeColor = Color.Red;
            GroupBox1.Location = new Point(120, 208);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(312, 64);
            GroupBox1.TabIndex = 13;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "[ Purchase ]";
            // 
            // LinkLabel1
            // 
            LinkLabel1.AutoSize = true;
            LinkLabel1.Font = new Font("Courier New", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            LinkLabel1.Location = new Point(195, 32);
            LinkLabel1.Name = "LinkLabel1";
            LinkLabel1.Size = new Size(95, 22);
            LinkLabel1.TabIndex = 8;
            LinkLabel1.TabStop = true;
            LinkLabel1.Text = "<More...>";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new Font("Arial", 12f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            Label1.ForeColor = Color.Black;
            Label1.Location = new Point(24, 14);
            Label1.Name = "Label1";
            Label1.Size = new Size(496, 22);
            Label1.TabIndex = 14;
            Label1.Text = "The difference between unregistered user and registered user:";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label2.Location = new Point(16, 40);
            Label2.Name = "Label2";
            Label2.Size = new Size(209, 17);
            Label2.TabIndex = 15;
            Label2.Text = "[1] You can use it free for 10 times.";
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label5.Location = new Point(16, 64);
            Label5.Name = "Label5";
            Label5.Size = new Size(176, 17);
            Label5.TabIndex = 16;
            Label5.Text = "[2] Max password length is 6.";
            // 
            // Panel1
            // 
            Panel1.BackColor = Color.Orchid;
            Panel1.BorderStyle = BorderStyle.FixedSingle;
            Panel1.Controls.Add(Label7);
            Panel1.Controls.Add(Label5);
            Panel1.Controls.Add(Label2);
            Panel1.ForeColor = Color.Black;
            Panel1.Location = new Point(24, 40);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(240, 160);
            Panel1.TabIndex = 18;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label7.Location = new Point(8, 8);
            Label7.Name = "Label7";
            Label7.Size = new Size(114, 17);
            Label7.TabIndex = 18;
            Label7.Text = "Unregistered user:";
            Label7.TextAlign = ContentAlignment.TopCenter;
            // 
            // Panel2
            // 
            Panel2.BackColor = Color.Gold;
            Panel2.BorderStyle = BorderStyle.FixedSingle;
            Panel2.Controls.Add(Label12);
            Panel2.Controls.Add(Label10);
            Panel2.Controls.Add(Label9);
            Panel2.Controls.Add(Label6);
            Panel2.Controls.Add(Label8);
            Panel2.ForeColor = Color.Red;
            Panel2.Location = new Point(272, 40);
            Panel2.Name = "Panel2";
            Panel2.Size = new Size(248, 160);
            Panel2.TabIndex = 19;
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label10.Location = new Point(16, 40);
            Label10.Name = "Label10";
            Label10.Size = new Size(118, 17);
            Label10.TabIndex = 3;
            Label10.Text = "[1] No limits to use.";
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label9.Location = new Point(8, 8);
            Label9.Name = "Label9";
            Label9.Size = new Size(102, 17);
            Label9.TabIndex = 2;
            Label9.Text = "Registered user:";
            // 
            // Label6
            // 
            Label6.BackColor = Color.Gold;
            Label6.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label6.ForeColor = Color.Red;
            Label6.Location = new Point(16, 88);
            Label6.Name = "Label6";
            Label6.Size = new Size(240, 32);
            Label6.TabIndex = 0;
            Label6.Text = "[3] Improving the process speed more than 10 times.";
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.BackColor = Color.Gold;
            Label8.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label8.ForeColor = Color.Red;
            Label8.Location = new Point(16, 64);
            Label8.Name = "Label8";
            Label8.Size = new Size(183, 17);
            Label8.TabIndex = 1;
            Label8.Text = "[2] Max password length is 36.";
            // 
            // Label11
            // 
            Label11.BackColor = Color.OliveDrab;
            Label11.BorderStyle = BorderStyle.Fixed3D;
            Label11.Location = new Point(24, 282);
            Label11.Name = "Label11";
            Label11.Size = new Size(497, 4);
            Label11.TabIndex = 20;
            // 
            // Label12
            // 
            Label12.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Label12.Location = new Point(16, 120);
            Label12.Name = "Label12";
            Label12.Size = new Size(216, 40);
            Label12.TabIndex = 4;
            Label12.Text = "[4]Comprehensive technical support  and free lifetime updates!";
            // 
            // Form2
            // 
            AutoScaleBaseSize = new Size(6, 14);
            BackColor = Color.YellowGreen;
            ClientSize = new Size(546, 407);
            Controls.Add(Label11);
            Controls.Add(Panel2);
            Controls.Add(Panel1);
            Controls.Add(Label1);
            Controls.Add(GroupBox1);
            Controls.Add(PictureBox1);
            Controls.Add(LinkLabel6);
            Controls.Add(Label4);
            Controls.Add(LinkLabel5);
            Controls.Add(Label3);
            Cursor = Cursors.PanNW;
            ForeColor = Color.Black;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form2";
            Opacity = 0.9;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "[Purchase]";
            GroupBox1.ResumeLayout(false);
            Panel1.ResumeLayout(false);
            Panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Opens the default mail client with a new message to the support address shown in the
        /// link text.
        /// </summary>
        private void LinkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any exception from Process.Start, such as no handler being registered for the
            // scheme, is discarded, so a failed click does nothing visible and never closes the
            // dialog.
            try
            {
                System.Diagnostics.Process.Start("mailto:support@vendor.example");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the homepage shown in the link text with the system's default handler for web
        /// addresses; failures are swallowed as above.
        /// </summary>
        private void LinkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://vendor.example");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the external ordering page for the product; the address contains a query parameter
        /// and an order anchor.
        /// </summary>
        private void LinkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.sharebank.net/en/reg.php?softid=YOUR_SOFT_ID#order");
            }
            catch (Exception)
            {
            }
        }

        private void Label6_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the product-details page at a named anchor; like the other links, errors are
        /// ignored.
        /// </summary>
        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://vendor.example/products/products.php#numeral_encryptor");
            }
            catch (Exception)
            {
            }
        }
    }
}
