/*
 * Windows Forms tool that encrypts and decrypts a whole file with Rijndael and guards each file
 * with a digits-only password, under a trial/registration counter kept in "ini.tap" beside the
 * executable. The File menu picks a source (MenuItem2 for encryption, MenuItem3 for decryption), a
 * Browse button picks the destination and enables the matching Encrypt or Decrypt button, and the
 * click handler streams the data in chunks of `rate` bytes while updating the progress bar and
 * window title. An encrypted file holds the 32-byte key, then the 16-byte IV, then one
 * password-length byte, then each password digit XORed with that length, then the ciphertext.
 * `rate` is set only by Form1_Load and MenuItem12_Click, so one of them must run before any
 * transfer divides by it. The path fields are shared between handlers and cleared after a finished
 * operation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace c_d
{
	public class Form1 : Form
	{
		private Label _Label4;
		private Label _Label2;
		private MenuItem _MenuItem13;
		private GroupBox _GroupBox1;
		private MenuItem _MenuItem9;
		private MenuItem _MenuItem12;
		private CheckBox _CheckBox2;
		private CheckBox _CheckBox1;
		private Label _Label8;
		private StatusBarPanel _StatusBarPanel1;
		private StatusBar _StatusBar1;
		private Label _Label5;
		private Label _Label3;
		private GroupBox _GroupBox2;
		private Label _Label1;
		private MenuItem _MenuItem8;
		private MenuItem _MenuItem7;
		private MenuItem _MenuItem6;
		private TextBox _TextBox1;
		private ProgressBar _ProgressBar1;
		private Label _Label6;
		private OpenFileDialog _OpenFileDialog2;
		private Label _Label7;
		private SaveFileDialog _SaveFileDialog2;
		private MenuItem _MenuItem2;
		private MenuItem _MenuItem1;
		private Label _Label9;
		private MainMenu _MainMenu1;
		private Label _Label11;
		private SaveFileDialog _SaveFileDialog1;
		private Button _Button2;
		private MenuItem _MenuItem4;
		private MenuItem _MenuItem5;
		private TextBox _text5;
		private MenuItem _MenuItem10;
		private TextBox _text6;
		private Button _Button1;
		private OpenFileDialog _OpenFileDialog1;
		private Panel _Panel1;
		private MenuItem _MenuItem14;
		private Button _Button3;
		private MenuItem _MenuItem11;
		private Button _Button4;
		private Panel _Panel2;
		private MenuItem _MenuItem3;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Source path for encryption, set by MenuItem2_Click and reset to "" after a completed
		/// encryption.
		/// </summary>
		private string plainfile;
		/// <summary>
		/// Has two roles: Button3_Click stores the encryption destination here, and MenuItem3_Click
		/// stores the decryption source here. Choosing either one overwrites the other.
		/// </summary>
		private string encryptfile;
		/// <summary>
		/// Decryption destination chosen in Button4_Click.
		/// </summary>
		private string decryptfile;
		/// <summary>
		/// Chunk size in bytes for the bulk copy loops. It is 150 in trial mode and 1000 once
		/// registered.
		/// </summary>
		private long rate;
		/// <summary>
		/// Extension of the encryption source, such as ".txt". Button3_Click uses it to filter the
		/// save dialog so the output keeps the same extension.
		/// </summary>
		private string ext;
		/// <summary>
		/// Extension of the decryption source, used the same way by Button4_Click.
		/// </summary>
		private string ext2;
		/// <summary>
		/// Byte stored at offset 1685 of ini.tap. In Form1_Load, 11 selects the registered path,
		/// 1–10 count the remaining trial runs, 0 refuses to run, and any other value is rejected.
		/// </summary>
		private byte used;

		/// <summary>
		/// Each event-bearing control property unhooks its handler from the old control and hooks
		/// it to the new one. Assigning the property in InitializeComponent is therefore what wires
		/// Click to Button1_Click.
		/// </summary>
		internal virtual Button Button1
		{
			get
			{
				return this._Button1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._Button1 != null)
				{
					this._Button1.Click -= this.Button1_Click;
				}
				this._Button1 = value;
				if (this._Button1 != null)
				{
					this._Button1.Click += this.Button1_Click;
				}
			}
		}

		internal virtual Button Button2
		{
			get
			{
				return this._Button2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._Button2 != null)
				{
					this._Button2.Click -= this.Button2_Click;
				}
				this._Button2 = value;
				if (this._Button2 != null)
				{
					this._Button2.Click += this.Button2_Click;
				}
			}
		}

		internal virtual MainMenu MainMenu1
		{
			get
			{
				return this._MainMenu1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._MainMenu1 = value;
			}
		}

		internal virtual MenuItem MenuItem1
		{
			get
			{
				return this._MenuItem1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._MenuItem1 = value;
			}
		}

		internal virtual MenuItem MenuItem2
		{
			get
			{
				return this._MenuItem2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._MenuItem2 != null)
				{
					this._MenuItem2.Click -= this.MenuItem2_Click;
				}
				this._MenuItem2 = value;
				if (this._MenuItem2 != null)
				{
					this._MenuItem2.Click += this.MenuItem2_Click;
				}
			}
		}

		internal virtual MenuItem MenuItem3
		{
			get
			{
				return this._MenuItem3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._MenuItem3 != null)
				{
					this._MenuItem3.Click -= this.MenuItem3_Click;
				}
				this._MenuItem3 = value;
				if (this._MenuItem3 != null)
				{
					this._MenuItem3.Click += this.MenuItem3_Click;
				}
			}
		}

		internal virtual MenuItem MenuItem4
		{
			get
			{
				return this._MenuItem4;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._MenuItem4 = value;
			}
		}

		internal virtual MenuItem MenuItem5
		{
			get
			{
				return this._MenuItem5;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._MenuItem5 != null)
				{
					this._MenuItem5.Click -= this.MenuItem5_Click;
				}
				this._MenuItem5 = value;
				if (this._MenuItem5 != null)
				{
					this._MenuItem5.Click += this.MenuItem5_Click;
				}
			}
		}

		internal virtual TextBox text5
		{
			get
			{
				return this._text5;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._text5 = value;
			}
		}

		internal virtual TextBox text6
		{
			get
			{
				return this._text6;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._text6 = value;
			}
		}

		internal virtual OpenFileDialog OpenFileDialog1
		{
			get
			{
				return this._OpenFileDialog1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._OpenFileDialog1 = value;
			}
		}

		internal virtual Button Button3
		{
			get
			{
				return this._Button3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._Button3 != null)
				{
					this._Button3.Click -= this.Button3_Click;
				}
				this._Button3 = value;
				if (this._Button3 != null)
				{
					this._Button3.Click += this.Button3_Click;
				}
			}
		}

		internal virtual Button Button4
		{
			get
			{
				return this._Button4;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._Button4 != null)
				{
					this._Button4.Click -= this.Button4_Click;
				}
				this._Button4 = value;
				if (this._Button4 != null)
				{
					this._Button4.Click += this.Button4_Click;
				}
			}
		}

		internal virtual SaveFileDialog SaveFileDialog1
		{
			get
			{
				return this._SaveFileDialog1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._SaveFileDialog1 = value;
			}
		}

		internal virtual SaveFileDialog SaveFileDialog2
		{
			get
			{
				return this._SaveFileDialog2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._SaveFileDialog2 = value;
			}
		}

		internal virtual OpenFileDialog OpenFileDialog2
		{
			get
			{
				return this._OpenFileDialog2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._OpenFileDialog2 = value;
			}
		}

		internal virtual ProgressBar ProgressBar1
		{
			get
			{
				return this._ProgressBar1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._ProgressBar1 = value;
			}
		}

		internal virtual TextBox TextBox1
		{
			get
			{
				return this._TextBox1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// TextBox1 carries three handlers, and all of them move together when the control
				// is replaced.
				if (this._TextBox1 != null)
				{
					this._TextBox1.MouseHover -= this.TextBox1_MouseHover;
					this._TextBox1.MouseLeave -= this.TextBox1_MouseLeave;
					this._TextBox1.DoubleClick -= this.TextBox1_DoubleClick;
				}
				this._TextBox1 = value;
				if (this._TextBox1 != null)
				{
					this._TextBox1.MouseHover += this.TextBox1_MouseHover;
					this._TextBox1.MouseLeave += this.TextBox1_MouseLeave;
					this._TextBox1.DoubleClick += this.TextBox1_DoubleClick;
				}
			}
		}

		internal virtual MenuItem MenuItem6
		{
			get
			{
				return this._MenuItem6;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._MenuItem6 = value;
			}
		}

		internal virtual MenuItem MenuItem7
		{
			get
			{
				return this._MenuItem7;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._MenuItem7 != null)
				{
					this._MenuItem7.Click -= this.MenuItem7_Click;
				}
				this._MenuItem7 = value;
				if (this._MenuItem7 != null)
				{
					this._MenuItem7.Click += this.MenuItem7_Click;
				}
			}
		}

		internal virtual MenuItem MenuItem8
		{
			get
			{
				return this._MenuItem8;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._MenuItem8 != null)
				{
					this._MenuItem8.Click -= this.MenuItem8_Click;
				}
				this._MenuItem8 = value;
				if (this._MenuItem8 != null)
				{
					this._MenuItem8.Click += this.MenuItem8_Click;
				}
			}
		}

		internal virtual GroupBox GroupBox2
		{
			get
			{
				return this._GroupBox2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._GroupBox2 = value;
			}
		}

		internal virtual Label Label3
		{
			get
			{
				return this._Label3;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label3 = value;
			}
		}

		internal virtual Label Label5
		{
			get
			{
				return this._Label5;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label5 = value;
			}
		}

		internal virtual StatusBar StatusBar1
		{
			get
			{
				return this._StatusBar1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._StatusBar1 = value;
			}
		}

		internal virtual StatusBarPanel StatusBarPanel1
		{
			get
			{
				return this._StatusBarPanel1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._StatusBarPanel1 = value;
			}
		}

		internal virtual Label Label8
		{
			get
			{
				return this._Label8;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label8 = value;
			}
		}

		internal virtual CheckBox CheckBox1
		{
			get
			{
				return this._CheckBox1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._CheckBox1 = value;
			}
		}

		internal virtual CheckBox CheckBox2
		{
			get
			{
				return this._CheckBox2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._CheckBox2 = value;
			}
		}

		internal virtual MenuItem MenuItem12
		{
			get
			{
				return this._MenuItem12;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._MenuItem12 != null)
				{
					this._MenuItem12.Click -= this.MenuItem12_Click;
				}
				this._MenuItem12 = value;
				if (this._MenuItem12 != null)
				{
					this._MenuItem12.Click += this.MenuItem12_Click;
				}
			}
		}

		internal virtual MenuItem MenuItem9
		{
			get
			{
				return this._MenuItem9;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._MenuItem9 != null)
				{
					this._MenuItem9.Click -= this.MenuItem9_Click;
				}
				this._MenuItem9 = value;
				if (this._MenuItem9 != null)
				{
					this._MenuItem9.Click += this.MenuItem9_Click;
				}
			}
		}

		internal virtual MenuItem MenuItem13
		{
			get
			{
				return this._MenuItem13;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._MenuItem13 = value;
			}
		}

		internal virtual Label Label2
		{
			get
			{
				return this._Label2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label2 = value;
			}
		}

		internal virtual Label Label4
		{
			get
			{
				return this._Label4;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label4 = value;
			}
		}

		internal virtual GroupBox GroupBox1
		{
			get
			{
				return this._GroupBox1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._GroupBox1 = value;
			}
		}

		internal virtual Label Label1
		{
			get
			{
				return this._Label1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label1 = value;
			}
		}

		internal virtual Label Label6
		{
			get
			{
				return this._Label6;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label6 = value;
			}
		}

		internal virtual Label Label7
		{
			get
			{
				return this._Label7;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label7 = value;
			}
		}

		internal virtual Label Label9
		{
			get
			{
				return this._Label9;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label9 = value;
			}
		}

		internal virtual Label Label11
		{
			get
			{
				return this._Label11;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label11 = value;
			}
		}

		internal virtual MenuItem MenuItem10
		{
			get
			{
				return this._MenuItem10;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._MenuItem10 = value;
			}
		}

		internal virtual Panel Panel1
		{
			get
			{
				return this._Panel1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Panel1 = value;
			}
		}

		internal virtual Panel Panel2
		{
			get
			{
				return this._Panel2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Panel2 = value;
			}
		}

		internal virtual MenuItem MenuItem11
		{
			get
			{
				return this._MenuItem11;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._MenuItem11 = value;
			}
		}

		internal virtual MenuItem MenuItem14
		{
			get
			{
				return this._MenuItem14;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._MenuItem14 != null)
				{
					this._MenuItem14.Click -= this.MenuItem14_Click;
				}
				this._MenuItem14 = value;
				if (this._MenuItem14 != null)
				{
					this._MenuItem14.Click += this.MenuItem14_Click;
				}
			}
		}

		/// <summary>
		/// ANSI import used by Form1_Load and at first run to read the serial number of drive C:.
		/// Only that serial number output is used by the code.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "GetVolumeInformationA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		private static extern int GetVolumeInformation([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpRootPathName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpVolumeNameBuffer, int nVolumeNameSize, ref long lpVolumeSerialNumber, int lpMaximumComponentLength, int lpFileSystemFlags, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileSystemNameBuffer, int nFileSystemNameSize);

		/// <summary>
		/// Entry point. It runs the message loop until the form closes or ProjectData.EndApp is
		/// called.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.Run(new Form1());
		}

		public Form1()
		{
			// Load and Closing are hooked before the controls are built, so Form1_Load still runs
			// when the form is first shown.
			base.Load += this.Form1_Load;
			base.Closing += this.Form1_Closing;
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. Encrypt and Decrypt start disabled and are enabled only by
		/// Button3_Click and Button4_Click. TextBox1 starts with MaxLength 6, and registration
		/// raises it to 36. The Updates item stays disabled until the licence check passes.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			ResourceManager resourceManager = new ResourceManager(typeof(Form1));
			this.Button1 = new Button();
			this.Button2 = new Button();
			this.MainMenu1 = new MainMenu();
			this.MenuItem1 = new MenuItem();
			this.MenuItem2 = new MenuItem();
			this.MenuItem3 = new MenuItem();
			this.MenuItem4 = new MenuItem();
			this.MenuItem5 = new MenuItem();
			this.MenuItem6 = new MenuItem();
			this.MenuItem7 = new MenuItem();
			this.MenuItem10 = new MenuItem();
			this.MenuItem9 = new MenuItem();
			this.MenuItem12 = new MenuItem();
			this.MenuItem13 = new MenuItem();
			this.MenuItem8 = new MenuItem();
			this.text5 = new TextBox();
			this.text6 = new TextBox();
			this.OpenFileDialog1 = new OpenFileDialog();
			this.Button3 = new Button();
			this.Button4 = new Button();
			this.SaveFileDialog1 = new SaveFileDialog();
			this.SaveFileDialog2 = new SaveFileDialog();
			this.OpenFileDialog2 = new OpenFileDialog();
			this.ProgressBar1 = new ProgressBar();
			this.TextBox1 = new TextBox();
			this.GroupBox2 = new GroupBox();
			this.Label4 = new Label();
			this.Label2 = new Label();
			this.CheckBox2 = new CheckBox();
			this.CheckBox1 = new CheckBox();
			this.Label5 = new Label();
			this.Label3 = new Label();
			this.Label8 = new Label();
			this.StatusBar1 = new StatusBar();
			this.StatusBarPanel1 = new StatusBarPanel();
			this.GroupBox1 = new GroupBox();
			this.Label11 = new Label();
			this.Label9 = new Label();
			this.Label7 = new Label();
			this.Label6 = new Label();
			this.Label1 = new Label();
			this.Panel1 = new Panel();
			this.Panel2 = new Panel();
			this.MenuItem11 = new MenuItem();
			this.MenuItem14 = new MenuItem();
			this.GroupBox2.SuspendLayout();
			this.StatusBarPanel1.BeginInit();
			this.GroupBox1.SuspendLayout();
			base.SuspendLayout();
			this.Button1.BackColor = Color.YellowGreen;
			this.Button1.Enabled = false;
			this.Button1.FlatStyle = FlatStyle.Flat;
			this.Button1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Button1.ForeColor = Color.MediumBlue;
			this.Button1.ImageAlign = ContentAlignment.TopCenter;
			this.Button1.Location = new Point(392, 120);
			this.Button1.Name = "Button1";
			this.Button1.Size = new Size(96, 24);
			this.Button1.TabIndex = 0;
			this.Button1.Text = "Encrypt(&E)";
			this.Button1.TextAlign = ContentAlignment.BottomCenter;
			this.Button2.BackColor = Color.YellowGreen;
			this.Button2.Enabled = false;
			this.Button2.FlatStyle = FlatStyle.Flat;
			this.Button2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Button2.ForeColor = Color.MediumBlue;
			this.Button2.ImageAlign = ContentAlignment.TopCenter;
			this.Button2.Location = new Point(392, 200);
			this.Button2.Name = "Button2";
			this.Button2.Size = new Size(96, 24);
			this.Button2.TabIndex = 1;
			this.Button2.Text = "Decrypt(&D)";
			this.Button2.TextAlign = ContentAlignment.BottomCenter;
			this.MainMenu1.MenuItems.AddRange(new MenuItem[]
			{
				this.MenuItem1,
				this.MenuItem6
			});
			this.MenuItem1.Index = 0;
			this.MenuItem1.MenuItems.AddRange(new MenuItem[]
			{
				this.MenuItem2,
				this.MenuItem3,
				this.MenuItem4,
				this.MenuItem5
			});
			this.MenuItem1.Text = "File(&F)";
			this.MenuItem2.Index = 0;
			this.MenuItem2.Text = "Open the encrypted file needs...(&E)";
			this.MenuItem3.Index = 1;
			this.MenuItem3.Text = "Open the decrypted file needs...(&D)";
			this.MenuItem4.Index = 2;
			this.MenuItem4.Text = "-";
			this.MenuItem5.Index = 3;
			this.MenuItem5.Text = "Quit(&Q)";
			this.MenuItem6.Index = 1;
			this.MenuItem6.MenuItems.AddRange(new MenuItem[]
			{
				this.MenuItem7,
				this.MenuItem10,
				this.MenuItem9,
				this.MenuItem12,
				this.MenuItem13,
				this.MenuItem14,
				this.MenuItem11,
				this.MenuItem8
			});
			this.MenuItem6.Text = "Help(&H)";
			this.MenuItem7.Index = 0;
			this.MenuItem7.Text = "Explanation(&E)";
			this.MenuItem10.Index = 1;
			this.MenuItem10.Text = "-";
			this.MenuItem9.Index = 2;
			this.MenuItem9.Text = "[Purchase](&P)";
			this.MenuItem12.Index = 3;
			this.MenuItem12.Text = "Register me now...(&R)";
			this.MenuItem13.Index = 4;
			this.MenuItem13.Text = "-";
			this.MenuItem8.Index = 7;
			this.MenuItem8.Text = "About(&A)";
			this.text5.BackColor = Color.Peru;
			this.text5.BorderStyle = BorderStyle.FixedSingle;
			this.text5.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.text5.ForeColor = Color.MediumBlue;
			this.text5.Location = new Point(128, 88);
			this.text5.Name = "text5";
			this.text5.Size = new Size(256, 21);
			this.text5.TabIndex = 15;
			this.text5.Text = "";
			this.text6.BackColor = Color.Peru;
			this.text6.BorderStyle = BorderStyle.FixedSingle;
			this.text6.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.text6.ForeColor = Color.MediumBlue;
			this.text6.Location = new Point(128, 168);
			this.text6.Name = "text6";
			this.text6.Size = new Size(256, 21);
			this.text6.TabIndex = 16;
			this.text6.Text = "";
			this.OpenFileDialog1.DefaultExt = "*.txt";
			this.OpenFileDialog1.Filter = "All(*.*)|*.*";
			this.OpenFileDialog1.Title = "Open the encrypted file needs";
			this.Button3.BackColor = Color.YellowGreen;
			this.Button3.FlatStyle = FlatStyle.Flat;
			this.Button3.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Button3.ForeColor = Color.MediumBlue;
			this.Button3.ImageAlign = ContentAlignment.TopCenter;
			this.Button3.Location = new Point(392, 88);
			this.Button3.Name = "Button3";
			this.Button3.Size = new Size(96, 24);
			this.Button3.TabIndex = 18;
			this.Button3.Text = "Browse(&B)...";
			this.Button3.TextAlign = ContentAlignment.BottomCenter;
			this.Button4.BackColor = Color.YellowGreen;
			this.Button4.FlatStyle = FlatStyle.Flat;
			this.Button4.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Button4.ForeColor = Color.MediumBlue;
			this.Button4.ImageAlign = ContentAlignment.TopCenter;
			this.Button4.Location = new Point(392, 168);
			this.Button4.Name = "Button4";
			this.Button4.Size = new Size(96, 24);
			this.Button4.TabIndex = 19;
			this.Button4.Text = "Browse(&B)...";
			this.Button4.TextAlign = ContentAlignment.BottomCenter;
			this.SaveFileDialog1.Filter = "All(*.*)|*.*";
			this.SaveFileDialog1.Title = "Save encrypted file dialog";
			this.SaveFileDialog2.Filter = "All(*.*)|*.*";
			this.SaveFileDialog2.Title = "Save decrypted file dialog";
			this.OpenFileDialog2.Filter = "All(*.*)|*.*";
			this.OpenFileDialog2.Title = "Open the decrypted file needs";
			this.ProgressBar1.Location = new Point(16, 32);
			this.ProgressBar1.Name = "ProgressBar1";
			this.ProgressBar1.Size = new Size(472, 24);
			this.ProgressBar1.TabIndex = 20;
			this.TextBox1.BackColor = Color.Gold;
			this.TextBox1.BorderStyle = BorderStyle.FixedSingle;
			this.TextBox1.Cursor = Cursors.IBeam;
			this.TextBox1.Font = new Font("Arial", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.TextBox1.ForeColor = Color.MediumBlue;
			this.TextBox1.Location = new Point(128, 32);
			this.TextBox1.MaxLength = 6;
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new Size(360, 24);
			this.TextBox1.TabIndex = 0;
			this.TextBox1.Text = "Please enter the numerical digits password.";
			this.TextBox1.TextAlign = HorizontalAlignment.Center;
			this.GroupBox2.BackColor = Color.Gray;
			this.GroupBox2.Controls.Add(this.Label4);
			this.GroupBox2.Controls.Add(this.Label2);
			this.GroupBox2.Controls.Add(this.CheckBox2);
			this.GroupBox2.Controls.Add(this.CheckBox1);
			this.GroupBox2.Controls.Add(this.Label5);
			this.GroupBox2.Controls.Add(this.Label3);
			this.GroupBox2.Controls.Add(this.Button3);
			this.GroupBox2.Controls.Add(this.Button4);
			this.GroupBox2.Controls.Add(this.Button1);
			this.GroupBox2.Controls.Add(this.Button2);
			this.GroupBox2.Controls.Add(this.text5);
			this.GroupBox2.Controls.Add(this.text6);
			this.GroupBox2.Controls.Add(this.TextBox1);
			this.GroupBox2.Controls.Add(this.Label8);
			this.GroupBox2.Font = new Font("Courier New", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.GroupBox2.ForeColor = Color.White;
			this.GroupBox2.Location = new Point(24, 24);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new Size(504, 240);
			this.GroupBox2.TabIndex = 27;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "[Encrypt / Decrypt]";
			this.Label4.BackColor = Color.Silver;
			this.Label4.BorderStyle = BorderStyle.Fixed3D;
			this.Label4.Location = new Point(16, 152);
			this.Label4.Name = "Label4";
			this.Label4.Size = new Size(472, 3);
			this.Label4.TabIndex = 35;
			this.Label4.Text = "Label4";
			this.Label2.BackColor = Color.Silver;
			this.Label2.BorderStyle = BorderStyle.Fixed3D;
			this.Label2.Location = new Point(16, 72);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(472, 3);
			this.Label2.TabIndex = 34;
			this.Label2.Text = "Label2";
			this.CheckBox2.BackColor = Color.Gray;
			this.CheckBox2.FlatStyle = FlatStyle.Flat;
			this.CheckBox2.Font = new Font("Arial", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 0);
			this.CheckBox2.ForeColor = Color.Black;
			this.CheckBox2.Location = new Point(24, 200);
			this.CheckBox2.Name = "CheckBox2";
			this.CheckBox2.Size = new Size(288, 24);
			this.CheckBox2.TabIndex = 32;
			this.CheckBox2.Text = " Delete the encrypted file after decrypting";
			this.CheckBox1.BackColor = Color.Gray;
			this.CheckBox1.FlatStyle = FlatStyle.Flat;
			this.CheckBox1.Font = new Font("Arial", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 0);
			this.CheckBox1.ForeColor = Color.Black;
			this.CheckBox1.Location = new Point(24, 120);
			this.CheckBox1.Name = "CheckBox1";
			this.CheckBox1.Size = new Size(288, 24);
			this.CheckBox1.TabIndex = 31;
			this.CheckBox1.Text = " Delete the original file after encrypting";
			this.Label5.BackColor = Color.Gray;
			this.Label5.FlatStyle = FlatStyle.System;
			this.Label5.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label5.ForeColor = Color.Black;
			this.Label5.Location = new Point(16, 168);
			this.Label5.Name = "Label5";
			this.Label5.Size = new Size(104, 16);
			this.Label5.TabIndex = 23;
			this.Label5.Text = "Decrypted file";
			this.Label5.TextAlign = ContentAlignment.MiddleCenter;
			this.Label3.BackColor = Color.Gray;
			this.Label3.FlatStyle = FlatStyle.System;
			this.Label3.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label3.ForeColor = Color.Black;
			this.Label3.Location = new Point(16, 88);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(104, 16);
			this.Label3.TabIndex = 22;
			this.Label3.Text = "Encrypted file";
			this.Label3.TextAlign = ContentAlignment.MiddleCenter;
			this.Label8.BackColor = Color.Gray;
			this.Label8.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label8.ForeColor = Color.Black;
			this.Label8.Location = new Point(8, 32);
			this.Label8.Name = "Label8";
			this.Label8.Size = new Size(120, 20);
			this.Label8.TabIndex = 29;
			this.Label8.Text = "Enter password";
			this.Label8.TextAlign = ContentAlignment.MiddleCenter;
			this.StatusBar1.Font = new Font("宋体", 10.5f, FontStyle.Italic, GraphicsUnit.Point, 134);
			this.StatusBar1.Location = new Point(0, 397);
			this.StatusBar1.Name = "StatusBar1";
			this.StatusBar1.Panels.AddRange(new StatusBarPanel[]
			{
				this.StatusBarPanel1
			});
			this.StatusBar1.ShowPanels = true;
			this.StatusBar1.Size = new Size(559, 22);
			this.StatusBar1.SizingGrip = false;
			this.StatusBar1.TabIndex = 28;
			this.StatusBarPanel1.AutoSize = StatusBarPanelAutoSize.Spring;
			this.StatusBarPanel1.Width = 559;
			this.GroupBox1.BackColor = Color.SteelBlue;
			this.GroupBox1.Controls.Add(this.Label11);
			this.GroupBox1.Controls.Add(this.Label9);
			this.GroupBox1.Controls.Add(this.Label7);
			this.GroupBox1.Controls.Add(this.Label6);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Controls.Add(this.ProgressBar1);
			this.GroupBox1.Font = new Font("Courier New", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.GroupBox1.ForeColor = Color.White;
			this.GroupBox1.Location = new Point(24, 282);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new Size(504, 88);
			this.GroupBox1.TabIndex = 29;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "[Progress Indicator]";
			this.Label11.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label11.ForeColor = Color.Black;
			this.Label11.Location = new Point(120, 64);
			this.Label11.Name = "Label11";
			this.Label11.Size = new Size(40, 16);
			this.Label11.TabIndex = 26;
			this.Label11.Text = "25%";
			this.Label9.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label9.ForeColor = Color.Black;
			this.Label9.Location = new Point(344, 64);
			this.Label9.Name = "Label9";
			this.Label9.Size = new Size(40, 16);
			this.Label9.TabIndex = 24;
			this.Label9.Text = "75%";
			this.Label7.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label7.ForeColor = Color.Black;
			this.Label7.Location = new Point(232, 64);
			this.Label7.Name = "Label7";
			this.Label7.Size = new Size(40, 16);
			this.Label7.TabIndex = 23;
			this.Label7.Text = "50%";
			this.Label6.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label6.ForeColor = Color.Black;
			this.Label6.Location = new Point(448, 64);
			this.Label6.Name = "Label6";
			this.Label6.Size = new Size(48, 16);
			this.Label6.TabIndex = 22;
			this.Label6.Text = "100%";
			this.Label1.Font = new Font("Arial", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Label1.ForeColor = Color.Black;
			this.Label1.Location = new Point(16, 64);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(40, 16);
			this.Label1.TabIndex = 21;
			this.Label1.Text = "0%";
			this.Panel1.BackColor = Color.FromArgb(0, 0, 64);
			this.Panel1.Location = new Point(32, 32);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new Size(504, 240);
			this.Panel1.TabIndex = 30;
			this.Panel2.BackColor = Color.FromArgb(0, 0, 64);
			this.Panel2.Location = new Point(32, 288);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new Size(504, 89);
			this.Panel2.TabIndex = 31;
			this.MenuItem11.Index = 6;
			this.MenuItem11.Text = "-";
			this.MenuItem14.Enabled = false;
			this.MenuItem14.Index = 5;
			this.MenuItem14.Text = "Updates...(&U)";
			this.AutoScaleBaseSize = new Size(6, 14);
			this.BackgroundImage = (Image)resourceManager.GetObject("$this.BackgroundImage");
			this.ClientSize = new Size(559, 419);
			base.Controls.Add(this.GroupBox1);
			base.Controls.Add(this.StatusBar1);
			base.Controls.Add(this.GroupBox2);
			base.Controls.Add(this.Panel1);
			base.Controls.Add(this.Panel2);
			this.Cursor = Cursors.Default;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resourceManager.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Menu = this.MainMenu1;
			base.Name = "Form1";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Numeral encryptor 1.0(Unregistered)";
			this.GroupBox2.ResumeLayout(false);
			this.StatusBarPanel1.EndInit();
			this.GroupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Encrypts plainfile into encryptfile. It validates the inputs and the password, writes
		/// the unencrypted header, then writes the file through a CryptoStream in full `rate`-sized
		/// chunks followed by a byte-by-byte tail.
		/// </summary>
		private void Button1_Click(object sender, EventArgs e)
		{
			// The button is disabled at once, on every path. Only choosing a destination again in
			// Button3_Click turns it back on.
			this.Button1.Enabled = false;
			if (StringType.StrCmp(this.plainfile, "", false) == 0 | StringType.StrCmp(this.TextBox1.Text, "", false) == 0)
			{
				Interaction.MsgBox("Please select the original file and enter password first!", MsgBoxStyle.Exclamation, "Prompting");
				this.text5.Text = "";
			}
			else if (StringType.StrCmp(this.encryptfile, this.plainfile, false) == 0)
			{
				Interaction.MsgBox("Duplicate file name!", MsgBoxStyle.Exclamation, "Prompting");
				return;
			}
			else
			{
				// The length fits in a byte because MaxLength is at most 36.
				byte len = checked((byte)Strings.Len(this.TextBox1.Text));
				for (byte b = 1; b <= len; b = checked((byte)(b + 1)))
				{
					// Accepts only the character codes of '0' to '9'. Any other character clears
					// the password and aborts the operation.
					if (Strings.Asc(Strings.Mid(this.TextBox1.Text, b, 1)) < 48 | Strings.Asc(Strings.Mid(this.TextBox1.Text, b, 1)) > 57)
					{
						Interaction.MsgBox("Please enter the numerical digits password!", MsgBoxStyle.Exclamation, "Prompting");
						this.TextBox1.Text = "";
						return;
					}
				}
				// A new instance with the default Rijndael settings, a 256-bit key and a 128-bit
				// block. This is why exactly 32 key bytes and 16 IV bytes are written below.
				RijndaelManaged rijndaelManaged = new RijndaelManaged();
				this.Button3.Enabled = false;
				this.text5.Enabled = false;
				FileStream fileStream = new FileStream(this.plainfile, FileMode.Open, FileAccess.Read);
				FileStream stream = new FileStream(this.encryptfile, FileMode.Create);
				// A fresh random key and IV are made for every encryption, and both are written
				// into the output header.
				rijndaelManaged.GenerateKey();
				rijndaelManaged.GenerateIV();
				CryptoStream cryptoStream = new CryptoStream(stream, rijndaelManaged.CreateEncryptor(rijndaelManaged.Key, rijndaelManaged.IV), CryptoStreamMode.Write);
				// The progress total equals the number of bytes that will be counted. For a
				// 1000-byte file with password "1234", that is 1000 + 48 + 4 + 1 = 1053.
				this.ProgressBar1.Maximum = checked((int)(fileStream.Length + 48L + Strings.Len(this.TextBox1.Text) + 1L));
				// The header goes to the raw FileStream and not to the CryptoStream, so it is
				// stored unencrypted ahead of the ciphertext.
				stream.Write(rijndaelManaged.Key, 0, 32);
				this.ProgressBar1.Value = checked(this.ProgressBar1.Value + 32);
				stream.Write(rijndaelManaged.IV, 0, 16);
				this.ProgressBar1.Value = checked(this.ProgressBar1.Value + 16);
				// The length byte sits at offset 48. Button2_Click reads it there.
				stream.WriteByte(checked((byte)Strings.Len(this.TextBox1.Text)));
				byte len2 = checked((byte)Strings.Len(this.TextBox1.Text));
				for (byte b2 = 1; b2 <= len2; b2 = checked((byte)(b2 + 1)))
				{
					// Stores each digit's numeric value XORed with the length. For "1234" (length
					// 4) the bytes are 5, 6, 7, 0.
					stream.WriteByte(checked((byte)(Conversions.ToByte(Strings.Mid(this.TextBox1.Text, b2, 1)) ^ Strings.Len(this.TextBox1.Text))));
					this.ProgressBar1.Value = checked(this.ProgressBar1.Value + 1);
				}
				this.StatusBarPanel1.Text = "Encrypting file :  " + this.plainfile;
				byte[] buffer = new byte[checked((int)this.rate + 1)];
				// Number of full chunks. For a 1000-byte file at rate 150, that is 6 chunks
				// covering 900 bytes. The other 100 bytes go through the loop below.
				int blocks = checked((int)(fileStream.Length / this.rate));
				for (int block = 1; block <= blocks; block = checked(block + 1))
				{
					fileStream.Read(buffer, 0, checked((int)this.rate));
					cryptoStream.Write(buffer, 0, checked((int)this.rate));
					this.ProgressBar1.Value = checked((int)(this.ProgressBar1.Value + this.rate));
					this.Text = "Progress: " + Conversions.ToString(Math.Round((double)this.ProgressBar1.Value / (double)this.ProgressBar1.Maximum * 100.0)) + "%";
				}
				while (true)
				{
					// ReadByte returns -1 at end of file, and the cast to short keeps that value
					// so the test below can see it.
					short current = checked((short)fileStream.ReadByte());
					if (current == -1)
					{
						break;
					}
					cryptoStream.WriteByte(checked((byte)current));
					this.ProgressBar1.Value = checked(this.ProgressBar1.Value + 1);
					this.Text = "Progress: " + Conversions.ToString(Math.Round((double)this.ProgressBar1.Value / (double)this.ProgressBar1.Maximum * 100.0)) + "%";
				}
				fileStream.Close();
				// Closing the CryptoStream writes the final padded block, so the ciphertext is 1
				// to 16 bytes longer than the plaintext. Button2_Click's chunk count depends on
				// this.
				cryptoStream.Close();
				stream.Close();
				// Fills the bar to the top, because the counted bytes may not reach Maximum
				// exactly.
				if (this.ProgressBar1.Value < this.ProgressBar1.Maximum)
				{
					this.ProgressBar1.Value = this.ProgressBar1.Maximum;
				}
				this.Text = "Progress: " + Conversions.ToString(Math.Round((double)this.ProgressBar1.Value / (double)this.ProgressBar1.Maximum * 100.0)) + "%";
				Interaction.MsgBox("Encrypt operations have completed !", MsgBoxStyle.Information, "Info");
				this.StatusBarPanel1.Text = "Ready";
				this.ProgressBar1.Value = 0;
				// Re-arms the decrypt-destination controls that were disabled when encryption was
				// selected.
				this.Button4.Enabled = true;
				this.text6.Enabled = true;
				if (this.CheckBox1.Checked)
				{
					// If the user declines the deletion, the handler returns early, and the path
					// fields and password are not cleared.
					if (Interaction.MsgBox("Are you sure you want to delete the original file ?", MsgBoxStyle.Question | MsgBoxStyle.YesNo, "Confirm") != MsgBoxResult.Yes)
					{
						return;
					}
					FileSystem.Kill(this.plainfile);
					Interaction.MsgBox("Delete operations have completed !", MsgBoxStyle.Information, "Info");
				}
				this.encryptfile = "";
				this.plainfile = "";
			}
			// Reached after missing input or after a completed run. The password never stays in
			// the box.
			this.TextBox1.Text = "";
		}

		/// <summary>
		/// Decrypts encryptfile into decryptfile. It first checks the entered digits against the
		/// copy stored in the header, and only then creates the output. It uses the stored key and
		/// IV to run a CryptoStream over the ciphertext.
		/// </summary>
		private void Button2_Click(object sender, EventArgs e)
		{
			// As in Button1_Click, only Button4_Click turns the button back on.
			this.Button2.Enabled = false;
			if (StringType.StrCmp(this.encryptfile, "", false) == 0 | StringType.StrCmp(this.TextBox1.Text, "", false) == 0)
			{
				Interaction.MsgBox("Please select the encrypted file and enter password first!", MsgBoxStyle.Exclamation, "Prompting");
				this.text6.Text = "";
			}
			else if (StringType.StrCmp(this.encryptfile, this.decryptfile, false) == 0)
			{
				Interaction.MsgBox("Duplicate file name!", MsgBoxStyle.Exclamation, "Prompting");
				return;
			}
			else
			{
				byte len = checked((byte)Strings.Len(this.TextBox1.Text));
				for (byte b = 1; b <= len; b = checked((byte)(b + 1)))
				{
					if (Strings.Asc(Strings.Mid(this.TextBox1.Text, b, 1)) < 48 | Strings.Asc(Strings.Mid(this.TextBox1.Text, b, 1)) > 57)
					{
						Interaction.MsgBox("Please enter the numerical digits password!", MsgBoxStyle.Exclamation, "Prompting");
						this.TextBox1.Text = "";
						return;
					}
				}
				RijndaelManaged rijndaelManaged = new RijndaelManaged();
				this.Button4.Enabled = false;
				this.text6.Enabled = false;
				FileStream fileStream = new FileStream(this.encryptfile, FileMode.Open, FileAccess.Read);
				// Digit values are stored from index 1 upward and index 0 is unused. Its size of
				// 256 covers any length a byte can hold.
				byte[] entered = new byte[256];
				byte len2 = checked((byte)Strings.Len(this.TextBox1.Text));
				for (byte b2 = 1; b2 <= len2; b2 = checked((byte)(b2 + 1)))
				{
					entered[b2] = Conversions.ToByte(Strings.Mid(this.TextBox1.Text, b2, 1));
				}
				// Offset 48 is the length byte that follows the key and IV. End of file there
				// means the file is 48 bytes or shorter and has no header to check.
				fileStream.Position = 48L;
				if (fileStream.ReadByte() == -1)
				{
					Interaction.MsgBox("This file is corrupt and cannot be decrypted !", MsgBoxStyle.Critical, "Warning!!!");
					fileStream.Close();
					return;
				}
				fileStream.Position = 48L;
				byte storedLength = checked((byte)fileStream.ReadByte());
				byte[] stored = new byte[256];
				// Undoes the XOR. With length 4, the stored bytes 5, 6, 7, 0 give back 1, 2, 3, 4
				// at positions 49 to 52.
				for (byte b5 = 1; b5 <= storedLength; b5 = checked((byte)(b5 + 1)))
				{
					fileStream.Position = checked(b5 + 48);
					stored[b5] = checked((byte)(fileStream.ReadByte() ^ storedLength));
				}
				bool matches = false;
				// The lengths must be equal. Then every digit must match in order, and the first
				// mismatch breaks out with `matches` false.
				if (storedLength == Strings.Len(this.TextBox1.Text))
				{
					byte b6 = 1;
					byte b7 = 1;
					for (byte b9 = 1; b9 <= storedLength; b9 = checked((byte)(b9 + 1)))
					{
						if (entered[b6] == stored[b7])
						{
							matches = true;
						}
						else
						{
							matches = false;
							break;
						}
						b6 = checked((byte)(b6 + 1));
						b7 = checked((byte)(b7 + 1));
					}
				}
				else
				{
					matches = false;
				}
				// On a wrong password the source is closed, no output file is created, and Decrypt
				// stays disabled.
				if (!matches)
				{
					Interaction.MsgBox("The password you entered is incorrect. Please try again .", MsgBoxStyle.Critical, "Warning");
					this.TextBox1.Text = "";
					fileStream.Close();
				}
				else
				{
					// The destination is created only after the password matches.
					FileStream stream = new FileStream(this.decryptfile, FileMode.Create);
					// Uses the whole encrypted length as the total. The counted bytes (48 plus the
					// plaintext) always fall short of it, and the clamp below fills the gap.
					this.ProgressBar1.Maximum = checked((int)fileStream.Length);
					fileStream.Position = 0L;
					byte[] key = new byte[32];
					byte[] iv = new byte[16];
					fileStream.Read(key, 0, 32);
					this.ProgressBar1.Value = checked(this.ProgressBar1.Value + 32);
					fileStream.Read(iv, 0, 16);
					this.ProgressBar1.Value = checked(this.ProgressBar1.Value + 16);
					// Skips the length byte and the password bytes, so the stream now points at
					// the first ciphertext byte.
					fileStream.Position = checked(fileStream.Position + 1L + storedLength);
					// The CryptoStream reads from the current position of fileStream, so it sees
					// only the ciphertext.
					CryptoStream cryptoStream = new CryptoStream(fileStream, rijndaelManaged.CreateDecryptor(key, iv), CryptoStreamMode.Read);
					byte[] buffer = new byte[checked((int)this.rate + 1)];
					// Payload length is the ciphertext size, which is longer than the plaintext
					// because of padding.
					int remainder = checked((int)((fileStream.Length - 48L - storedLength - 1L) % this.rate));
					int blocks;
					// When the ciphertext ends only a little past a chunk boundary, one chunk is
					// dropped so the chunked loop never asks for more plaintext than exists. For
					// example, 899 plaintext bytes pad to 912, and 912 % 150 = 12 < 50, so 5
					// chunks (750 bytes) are read and the other 149 bytes go byte by byte. Six
					// chunks would have needed 900 bytes.
					if (remainder < 50)
					{
						blocks = checked((int)((fileStream.Length - 48L - storedLength - 1L) / this.rate - 1L));
					}
					else
					{
						blocks = checked((int)((fileStream.Length - 48L - storedLength - 1L) / this.rate));
					}
					this.StatusBarPanel1.Text = "Decrypting file :  " + this.encryptfile;
					for (int block = 1; block <= blocks; block = checked(block + 1))
					{
						cryptoStream.Read(buffer, 0, checked((int)this.rate));
						stream.Write(buffer, 0, checked((int)this.rate));
						this.ProgressBar1.Value = checked((int)(this.ProgressBar1.Value + this.rate));
						this.Text = "Progress: " + Conversions.ToString(Math.Round((double)this.ProgressBar1.Value / (double)this.ProgressBar1.Maximum * 100.0)) + "%";
					}
					while (true)
					{
						// The CryptoStream strips the padding, so -1 marks the true end of the
						// plaintext.
						short current = checked((short)cryptoStream.ReadByte());
						if (current == -1)
						{
							break;
						}
						stream.WriteByte(checked((byte)current));
						this.ProgressBar1.Value = checked(this.ProgressBar1.Value + 1);
						this.Text = "Progress: " + Conversions.ToString(Math.Round((double)this.ProgressBar1.Value / (double)this.ProgressBar1.Maximum * 100.0)) + "%";
					}
					stream.Close();
					// Closing the CryptoStream also closes fileStream, which makes the next Close
					// a repeat.
					cryptoStream.Close();
					fileStream.Close();
					if (this.ProgressBar1.Value < this.ProgressBar1.Maximum)
					{
						this.ProgressBar1.Value = this.ProgressBar1.Maximum;
					}
					this.Text = "Progress: " + Conversions.ToString(Math.Round((double)this.ProgressBar1.Value / (double)this.ProgressBar1.Maximum * 100.0)) + "%";
					Interaction.MsgBox("Decrypt operations have completed !", MsgBoxStyle.Information, "Info");
					this.StatusBarPanel1.Text = "Ready";
					this.ProgressBar1.Value = 0;
					this.Button3.Enabled = true;
					// Re-arms the encrypt-destination controls that were disabled when decryption
					// was selected.
					this.text5.Enabled = true;
					if (this.CheckBox2.Checked)
					{
						// Declining the deletion returns before the paths and password are
						// cleared, as in Button1_Click.
						if (Interaction.MsgBox("Are you sure you want to delete the encrypted file ?", MsgBoxStyle.Question | MsgBoxStyle.YesNo, "Confirm") != MsgBoxResult.Yes)
						{
							return;
						}
						FileSystem.Kill(this.encryptfile);
						Interaction.MsgBox("Delete operations have completed !", MsgBoxStyle.Information, "Info");
					}
					this.encryptfile = "";
					this.decryptfile = "";
				}
			}
			this.TextBox1.Text = "";
		}

		/// <summary>
		/// Selects the file to encrypt. FileName is reset before the dialog opens, so cancelling
		/// yields "" and nothing is enabled.
		/// </summary>
		private void MenuItem2_Click(object sender, EventArgs e)
		{
			this.ext = "";
			this.OpenFileDialog1.FileName = "";
			this.OpenFileDialog1.ShowDialog();
			this.plainfile = this.OpenFileDialog1.FileName;
			if (StringType.StrCmp(this.plainfile, "", false) != 0)
			{
				FileInfo fileInfo = new FileInfo(this.plainfile);
				// Stores the extension for Button3_Click's save filter. A file with no extension
				// gives "", and the filter becomes "(*)|*".
				this.ext = fileInfo.Extension;
				this.Text = this.plainfile;
				if (StringType.StrCmp(this.Text, "", false) == 0)
				{
					this.Text = "Numeral encryptor 1.0(Unregistered)";
				}
				// Arms only the encrypt side and disarms the decrypt side, so only one mode has a
				// destination button enabled.
				this.text5.Enabled = true;
				this.Button3.Enabled = true;
				this.text6.Enabled = false;
				this.Button4.Enabled = false;
			}
		}

		private void Button3_Click(object sender, EventArgs e)
		{
			// Limits the save dialog to the source's extension. This keeps the encrypted file
			// under the original type.
			this.SaveFileDialog1.Filter = "(*" + this.ext + ")|*" + this.ext;
			this.SaveFileDialog1.FileName = "";
			this.SaveFileDialog1.ShowDialog();
			// The chosen path goes into encryptfile, which is the same field MenuItem3_Click uses
			// for a decryption source.
			this.encryptfile = this.SaveFileDialog1.FileName;
			this.text5.Text = this.encryptfile;
			if (StringType.StrCmp(this.text5.Text, "", false) == 0)
			{
				Interaction.MsgBox("Please choose a location for the saved encrypted file !", MsgBoxStyle.Exclamation, "Prompting");
				return;
			}
			// Encrypt is enabled only when a destination was actually chosen.
			this.Button1.Enabled = true;
		}

		private void Button4_Click(object sender, EventArgs e)
		{
			// Uses the extension of the encrypted source. Decryption therefore keeps the extension
			// that Button3_Click carried over at encryption.
			this.SaveFileDialog2.Filter = "(*" + this.ext2 + ")|*" + this.ext2;
			this.SaveFileDialog2.FileName = "";
			this.SaveFileDialog2.ShowDialog();
			this.decryptfile = this.SaveFileDialog2.FileName;
			this.text6.Text = this.decryptfile;
			if (StringType.StrCmp(this.text6.Text, "", false) == 0)
			{
				Interaction.MsgBox("Please choose a location for the saved decrypted file !", MsgBoxStyle.Exclamation, "Prompting");
				return;
			}
			// Decrypt is enabled only when a destination was actually chosen.
			this.Button2.Enabled = true;
		}

		/// <summary>
		/// Selects the file to decrypt. It is stored in encryptfile, and the decrypt side is armed
		/// while the encrypt side is disarmed.
		/// </summary>
		private void MenuItem3_Click(object sender, EventArgs e)
		{
			this.ext2 = "";
			this.OpenFileDialog2.FileName = "";
			this.OpenFileDialog2.ShowDialog();
			this.encryptfile = this.OpenFileDialog2.FileName;
			if (StringType.StrCmp(this.encryptfile, "", false) != 0)
			{
				FileInfo fileInfo = new FileInfo(this.encryptfile);
				this.ext2 = fileInfo.Extension;
				this.Text = this.encryptfile;
				if (StringType.StrCmp(this.Text, "", false) == 0)
				{
					this.Text = "Numeral encryptor 1.0(Unregistered)";
				}
				this.text6.Enabled = true;
				this.Button4.Enabled = true;
				this.text5.Enabled = false;
				this.Button3.Enabled = false;
			}
		}

		private void MenuItem5_Click(object sender, EventArgs e)
		{
			// Close raises Closing, and Form1_Closing then ends the application.
			base.Close();
		}

		private void TextBox1_DoubleClick(object sender, EventArgs e)
		{
			// Clears the password box, including the instruction text it holds at startup.
			this.TextBox1.Text = "";
		}

		private void TextBox1_MouseLeave(object sender, EventArgs e)
		{
			// Masks the password with 'X' when the pointer leaves the box, and MouseHover below
			// reveals it again.
			this.TextBox1.PasswordChar = 'X';
		}

		private void TextBox1_MouseHover(object sender, EventArgs e)
		{
			// A PasswordChar of '\0' turns masking off.
			this.TextBox1.PasswordChar = '\0';
		}

		private void MenuItem8_Click(object sender, EventArgs e)
		{
			Interaction.MsgBox("    Numeral encryptor 1.0 \r\rCopyright(c) 2010 by Wen Hale", MsgBoxStyle.OkOnly, "About");
		}

		private void MenuItem7_Click(object sender, EventArgs e)
		{
			Interaction.MsgBox("Numeral encryptor uses advanced encryption standard and combining the numerical digits password authentication to encrypt file byte by byte, so it can fully guarantee the security of information.Using this tool you can encrypt any types of files(This automatically identifies the file type.). Numeral encryptor is a professional encryption software.\r\r\r [Tips]\r\r 1. Operation steps: \r    <1>Open the original or encrypted file.\r    <2>Enter password.\r    <3>Choose a location for the saved encrypted or decrypted file.\r    <4>Encrypt or Decrypt.\r\r 2. Please pack the folder into a single archive before encrypting the folder.\r\r 3. Please remove the Read Only attribute before encrypting the read-only file .", MsgBoxStyle.Question, "Explanation");
		}

		/// <summary>
		/// Runs the licence check when the form loads. It reads the status byte at offset 1685 of
		/// ini.tap. It then either confirms registration against the C: volume serial, or counts
		/// down trial runs and writes the decremented count back. It also sets `rate`.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			try
			{
				// A missing ini.tap throws FileNotFoundException, which the first handler below
				// catches to exit the application.
				FileStream fileStream = new FileStream(Application.StartupPath + "\\ini.tap", FileMode.Open);
				fileStream.Position = 1685L;
				this.used = checked((byte)fileStream.ReadByte());
				if (this.used == 11)
				{
					// The serial is stored at 1686 as one length byte followed by one byte per
					// decimal digit. For serial 12345, the bytes are 5, 1, 2, 3, 4, 5.
					fileStream.Position = 1686L;
					byte[] serialDigits = new byte[16];
					byte len = checked((byte)fileStream.ReadByte());
					// More than 16 digits would overflow serialDigits. The resulting exception
					// reaches the general handler and the application exits.
					fileStream.Read(serialDigits, 0, len);
					fileStream.Close();
					string volumeName = new string('\0', 255);
					string fileSystemName = new string('\0', 255);
					string rootPath = "C:\\";
					long serialNumber = 0L;
					GetVolumeInformation(ref rootPath, ref volumeName, 256, ref serialNumber, 0, 0, ref fileSystemName, 256);
					string expression = serialNumber.ToString();
					string text = "";
					// A stored length of 0 makes this checked subtraction throw, which also ends
					// in the general handler.
					byte last = checked((byte)(len - 1));
					for (byte b2 = 0; b2 <= last; b2 = checked((byte)(b2 + 1)))
					{
						// Rebuilds the digit string. The bytes 1, 2, 3 become "123".
						text += Conversions.ToString(serialDigits[b2]);
					}
					// A stored serial that differs from this machine's C: serial ends the
					// application.
					if (StringType.StrCmp(text, expression, false) != 0)
					{
						ProjectData.EndApp();
					}
					else
					{
						this.MenuItem14.Enabled = true;
						this.MenuItem12.Enabled = false;
						this.Text = "Numeral encryptor 1.0(Registered)";
						// Registered mode uses larger chunks and allows passwords of up to 36
						// digits. The status byte is not decremented on this path.
						this.rate = 1000L;
						this.TextBox1.MaxLength = 36;
					}
				}
				else
				{
					if (this.used <= 0)
					{
						Interaction.MsgBox("This program cannot be used!", MsgBoxStyle.Exclamation, "Message");
						fileStream.Close();
						ProjectData.EndApp();
					}
					else if (this.used > 0 & this.used < 10)
					{
						// A count of 1 to 9 shows how many runs remain.
						Interaction.MsgBox("Thank you for your use! You still have " + Conversions.ToString(this.used) + " times tryouts before registered.", MsgBoxStyle.Information, "Prompting");
					}
					else if (this.used == 10)
					{
						string volumeName = new string('\0', 255);
						string fileSystemName = new string('\0', 255);
						string rootPath = "C:\\";
						long serialNumber = 0L;
						GetVolumeInformation(ref rootPath, ref volumeName, 256, ref serialNumber, 0, 0, ref fileSystemName, 256);
						string s = serialNumber.ToString();
						byte[] serialDigits = new byte[checked(Strings.Len(s) + 1)];
						byte last = checked((byte)(Strings.Len(s) - 1));
						for (byte b3 = 0; b3 <= last; b3 = checked((byte)(b3 + 1)))
						{
							// Each character of the serial string is stored as its digit value.
							// For example, "12345" gives the bytes 1 to 5.
							serialDigits[b3] = Conversions.ToByte(Strings.Mid(s, checked(b3 + 1), 1));
						}
						fileStream.Position = 1686L;
						fileStream.WriteByte(checked((byte)Strings.Len(s)));
						fileStream.Write(serialDigits, 0, Strings.Len(s));
					}
					else
					{
						Interaction.MsgBox("Configuration file is corrupted !", MsgBoxStyle.Critical, "Error");
						fileStream.Close();
						ProjectData.EndApp();
					}
					// Trial mode uses 150-byte chunks. The count drops by one per run, so starting
					// from 10 the program runs ten times before a stored 0 refuses to start.
					this.rate = 150L;
					this.used = checked((byte)(this.used - 1));
					fileStream.Position = 1685L;
					fileStream.WriteByte(this.used);
					fileStream.Close();
				}
			}
			catch (FileNotFoundException ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox("Configuration file is corrupted !", MsgBoxStyle.Critical, "Error");
				ProjectData.EndApp();
				ProjectData.ClearProjectError();
			}
			catch (Exception ex3)
			{
				ProjectData.SetProjectError(ex3);
				Interaction.MsgBox("Additional file is corrupted !", MsgBoxStyle.Exclamation, "Error");
				ProjectData.EndApp();
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Registers the program. It rebuilds the serial from the digits at 1686 and computes the
		/// expected code by XORing each digit with 9 and joining the results. If the code the user
		/// enters matches, it writes 11 to the status byte.
		/// </summary>
		private void MenuItem12_Click(object sender, EventArgs e)
		{
			FileStream fileStream = new FileStream(Application.StartupPath + "\\ini.tap", FileMode.Open);
			fileStream.Position = 1686L;
			byte count = checked((byte)fileStream.ReadByte());
			// Index 0 of these arrays is unused, and digits are stored from 1 to count.
			string[] serialParts = new string[checked(count + 1)];
			string[] codeParts = new string[checked(count + 1)];
			string text = "";
			string text2 = "";
			for (byte b3 = 1; b3 <= count; b3 = checked((byte)(b3 + 1)))
			{
				serialParts[b3] = Conversions.ToString(fileStream.ReadByte());
				text += serialParts[b3];
				// Each digit becomes its own decimal text. For the digits 1, 2, 3 the expected
				// code is "8" + "11" + "10" = "81110".
				codeParts[b3] = Conversions.ToString(Conversions.ToLong(serialParts[b3]) ^ 9L);
				text2 += codeParts[b3];
			}
			// The serial is shown reversed. For digits 1, 2, 3, the user sees "321".
			string prompt = "Your serial number is: " + Strings.StrReverse(text) + "\n\r" + "\n\r" + "\n\r" + "Please enter your registration code here...";
			text = Interaction.InputBox(prompt, "Registration dialog box", "", -1, -1);
			if (StringType.StrCmp(text, "", false) == 0)
			{
				// Empty input becomes a space. Otherwise a stored digit count of 0 would give an
				// empty expected code that empty input matches.
				text = " ";
			}
			if (StringType.StrCmp(text2, text, false) == 0)
			{
				fileStream.Position = 1685L;
				// Writes 11 to the status byte, so the next Form1_Load takes the registered path.
				// The settings below also switch this session to registered mode straight away.
				fileStream.WriteByte(11);
				this.rate = 1000L;
				this.TextBox1.MaxLength = 36;
				Interaction.MsgBox("Registration has succeeded!", MsgBoxStyle.Information, "Congratulations!!!");
				this.Text = "Numeral encryptor 1.0(Registered)";
				this.MenuItem12.Enabled = false;
				this.MenuItem14.Enabled = true;
			}
			else
			{
				Interaction.MsgBox("Your registration code is invalid or doesn't match your serial number!", MsgBoxStyle.Critical, "Warning!");
			}
			fileStream.Close();
		}

		private void MenuItem9_Click(object sender, EventArgs e)
		{
			// Opens Form2 without blocking, so this form stays usable.
			Form2 form = new Form2();
			form.Show();
		}

		private void Form1_Closing(object sender, CancelEventArgs e)
		{
			// Ends the whole application whenever this form closes, including any other open
			// forms.
			ProjectData.EndApp();
		}

		private void MenuItem14_Click(object sender, EventArgs e)
		{
			// Opens the product web page with the system's default handler. A failure to launch it
			// is caught and ignored.
			try
			{
				Process.Start("http://vendor.example/products/products.php#numeral_encryptor");
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}
	}
}
