using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace GARVIREL
{
    ///
    /// GARVIREL form class
    ///
    public partial class GARVIREL : Form
    {

        #region InitializeComponentsSection
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARVIREL));
            this.msOptions = new System.Windows.Forms.MenuStrip();
            this.tsmOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRoundToInteger = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendWToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendWToUSPS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendWToUPS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendWToFedex = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tblLayPnlDisplay = new System.Windows.Forms.TableLayoutPanel();
            this.pictSmallDigitL = new System.Windows.Forms.PictureBox();
            this.pictDot1000P = new System.Windows.Forms.PictureBox();
            this.pictDigit10000P = new System.Windows.Forms.PictureBox();
            this.pictGM = new System.Windows.Forms.PictureBox();
            this.pictOZ = new System.Windows.Forms.PictureBox();
            this.pictDigit1000P = new System.Windows.Forms.PictureBox();
            this.pictDigit10P = new System.Windows.Forms.PictureBox();
            this.pictSmallDigitU = new System.Windows.Forms.PictureBox();
            this.pictKG = new System.Windows.Forms.PictureBox();
            this.pictLock = new System.Windows.Forms.PictureBox();
            this.pictPlug = new System.Windows.Forms.PictureBox();
            this.pictLine = new System.Windows.Forms.PictureBox();
            this.pictBattery = new System.Windows.Forms.PictureBox();
            this.pictDigit1P = new System.Windows.Forms.PictureBox();
            this.pictDigit100P = new System.Windows.Forms.PictureBox();
            this.pictDot10P = new System.Windows.Forms.PictureBox();
            this.pictDot100P = new System.Windows.Forms.PictureBox();
            this.pictLB = new System.Windows.Forms.PictureBox();
            this.pictUSB = new System.Windows.Forms.PictureBox();
            this.pictDot1P = new System.Windows.Forms.PictureBox();
            this.pictColon = new System.Windows.Forms.PictureBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssDeviceStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssRoundToInt = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssDevicePlatform = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerRead = new System.Windows.Forms.Timer(this.components);
            this.comboBoxModel = new System.Windows.Forms.ComboBox();
            this.imageListDigitSmall = new System.Windows.Forms.ImageList(this.components);
            this.timerTare = new System.Windows.Forms.Timer(this.components);
            this.imageListDigits = new System.Windows.Forms.ImageList(this.components);
            this.timerHold = new System.Windows.Forms.Timer(this.components);
            this.tblLayPnlMain = new System.Windows.Forms.TableLayoutPanel();
            this.tblLayPnlControls = new System.Windows.Forms.TableLayoutPanel();
            this.gbMeasurements = new System.Windows.Forms.GroupBox();
            this.tblLayPnlUnits = new System.Windows.Forms.TableLayoutPanel();
            this.rdoKg = new System.Windows.Forms.RadioButton();
            this.rdoGm = new System.Windows.Forms.RadioButton();
            this.rdoLBOZ = new System.Windows.Forms.RadioButton();
            this.rdoOZ = new System.Windows.Forms.RadioButton();
            this.rdoLB = new System.Windows.Forms.RadioButton();
            this.rdoLBOZDec = new System.Windows.Forms.RadioButton();
            this.rdoLBOZFract = new System.Windows.Forms.RadioButton();
            this.tblLayPnlButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnONOFF = new System.Windows.Forms.Button();
            this.btnHold = new System.Windows.Forms.Button();
            this.btnTare = new System.Windows.Forms.Button();
            this.tblLayPnlModels = new System.Windows.Forms.TableLayoutPanel();
            this.msOptions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tblLayPnlDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictSmallDigitL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDot1000P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDigit10000P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictGM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictOZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDigit1000P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDigit10P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSmallDigitU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictKG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictPlug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBattery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDigit1P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDigit100P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDot10P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDot100P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictLB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictUSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDot1P)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictColon)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.tblLayPnlMain.SuspendLayout();
            this.tblLayPnlControls.SuspendLayout();
            this.gbMeasurements.SuspendLayout();
            this.tblLayPnlUnits.SuspendLayout();
            this.tblLayPnlButtons.SuspendLayout();
            this.tblLayPnlModels.SuspendLayout();
            this.SuspendLayout();
            // 
            // msOptions
            // 
            this.msOptions.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.msOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOptions});
            this.msOptions.Location = new System.Drawing.Point(0, 0);
            this.msOptions.Name = "msOptions";
            this.msOptions.Size = new System.Drawing.Size(667, 24);
            this.msOptions.TabIndex = 17;
            this.msOptions.Text = "menuStrip1";
            // 
            // tsmOptions
            // 
            this.tsmOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAlwaysOnTop,
            this.tsmiRoundToInteger,
            this.tsmiSendWToClipboard,
            this.tsmiSendWToUSPS,
            this.tsmiSendWToUPS,
            this.tsmiSendWToFedex});
            this.tsmOptions.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmOptions.ForeColor = System.Drawing.Color.Black;
            this.tsmOptions.Name = "tsmOptions";
            this.tsmOptions.Size = new System.Drawing.Size(61, 20);
            this.tsmOptions.Text = "Options";
            this.tsmOptions.DropDownClosed += new System.EventHandler(this.tsmOptions_DropDownClosed);
            this.tsmOptions.MouseLeave += new System.EventHandler(this.tsmOptions_MouseLeave);
            this.tsmOptions.MouseHover += new System.EventHandler(this.tsmOptions_MouseHover);
            // 
            // tsmiAlwaysOnTop
            // 
            this.tsmiAlwaysOnTop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiAlwaysOnTop.Name = "tsmiAlwaysOnTop";
            this.tsmiAlwaysOnTop.Size = new System.Drawing.Size(228, 22);
            this.tsmiAlwaysOnTop.Text = "Always on top";
            this.tsmiAlwaysOnTop.Click += new System.EventHandler(this.tsmiAlwaysOnTop_Click);
            // 
            // tsmiRoundToInteger
            // 
            this.tsmiRoundToInteger.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiRoundToInteger.Name = "tsmiRoundToInteger";
            this.tsmiRoundToInteger.Size = new System.Drawing.Size(228, 22);
            this.tsmiRoundToInteger.Text = "Round to integer";
            this.tsmiRoundToInteger.Click += new System.EventHandler(this.tsmiRoundToInteger_Click);
            // 
            // tsmiSendWToClipboard
            // 
            this.tsmiSendWToClipboard.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiSendWToClipboard.Name = "tsmiSendWToClipboard";
            this.tsmiSendWToClipboard.Size = new System.Drawing.Size(228, 22);
            this.tsmiSendWToClipboard.Text = "Send weight to clipboard";
            this.tsmiSendWToClipboard.Click += new System.EventHandler(this.tsmiSendWToClipboard_Click);
            // 
            // tsmiSendWToUSPS
            // 
            this.tsmiSendWToUSPS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiSendWToUSPS.Name = "tsmiSendWToUSPS";
            this.tsmiSendWToUSPS.Size = new System.Drawing.Size(228, 22);
            this.tsmiSendWToUSPS.Text = "Send weight to USPS page";
            this.tsmiSendWToUSPS.Click += new System.EventHandler(this.tsmiSendWToUSPS_Click);
            // 
            // tsmiSendWToUPS
            // 
            this.tsmiSendWToUPS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiSendWToUPS.Name = "tsmiSendWToUPS";
            this.tsmiSendWToUPS.Size = new System.Drawing.Size(228, 22);
            this.tsmiSendWToUPS.Text = "Send weight to UPS page";
            this.tsmiSendWToUPS.Click += new System.EventHandler(this.tsmiSendWToUPS_Click);
            // 
            // tsmiSendWToFedex
            // 
            this.tsmiSendWToFedex.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsmiSendWToFedex.Name = "tsmiSendWToFedex";
            this.tsmiSendWToFedex.Size = new System.Drawing.Size(228, 22);
            this.tsmiSendWToFedex.Text = "Send weight to Fedex page";
            this.tsmiSendWToFedex.Click += new System.EventHandler(this.tsmiSendWToFedex_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tblLayPnlDisplay);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(527, 277);
            this.panel1.TabIndex = 19;
            // 
            // tblLayPnlDisplay
            // 
            this.tblLayPnlDisplay.BackColor = System.Drawing.Color.Transparent;
            this.tblLayPnlDisplay.ColumnCount = 12;
            this.tblLayPnlDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.32082F));
            this.tblLayPnlDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.660378F));
            this.tblLayPnlDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.32082F));
            this.tblLayPnlDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.659874F));
            this.tblLayPnlDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.32082F));
            this.tblLayPnlDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.773606F));
            this.tblLayPnlDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.32082F));
            this.tblLayPnlDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.660398F));
            this.tblLayPnlDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.32082F));
            this.tblLayPnlDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.660406F));
            this.tblLayPnlDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.490614F));
            this.tblLayPnlDisplay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.490614F));
            this.tblLayPnlDisplay.Controls.Add(this.pictSmallDigitL, 10, 5);
            this.tblLayPnlDisplay.Controls.Add(this.pictDot1000P, 7, 5);
            this.tblLayPnlDisplay.Controls.Add(this.pictDigit10000P, 0, 2);
            this.tblLayPnlDisplay.Controls.Add(this.pictGM, 11, 0);
            this.tblLayPnlDisplay.Controls.Add(this.pictOZ, 10, 0);
            this.tblLayPnlDisplay.Controls.Add(this.pictDigit1000P, 2, 2);
            this.tblLayPnlDisplay.Controls.Add(this.pictDigit10P, 6, 2);
            this.tblLayPnlDisplay.Controls.Add(this.pictSmallDigitU, 10, 2);
            this.tblLayPnlDisplay.Controls.Add(this.pictKG, 11, 1);
            this.tblLayPnlDisplay.Controls.Add(this.pictLock, 11, 2);
            this.tblLayPnlDisplay.Controls.Add(this.pictPlug, 11, 3);
            this.tblLayPnlDisplay.Controls.Add(this.pictLine, 10, 4);
            this.tblLayPnlDisplay.Controls.Add(this.pictBattery, 11, 5);
            this.tblLayPnlDisplay.Controls.Add(this.pictDigit1P, 8, 2);
            this.tblLayPnlDisplay.Controls.Add(this.pictDigit100P, 4, 2);
            this.tblLayPnlDisplay.Controls.Add(this.pictDot10P, 5, 5);
            this.tblLayPnlDisplay.Controls.Add(this.pictDot100P, 3, 5);
            this.tblLayPnlDisplay.Controls.Add(this.pictLB, 4, 0);
            this.tblLayPnlDisplay.Controls.Add(this.pictUSB, 6, 0);
            this.tblLayPnlDisplay.Controls.Add(this.pictDot1P, 9, 5);
            this.tblLayPnlDisplay.Controls.Add(this.pictColon, 5, 3);
            this.tblLayPnlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlDisplay.Location = new System.Drawing.Point(0, 0);
            this.tblLayPnlDisplay.Name = "tblLayPnlDisplay";
            this.tblLayPnlDisplay.RowCount = 6;
            this.tblLayPnlDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblLayPnlDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tblLayPnlDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.5F));
            this.tblLayPnlDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tblLayPnlDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tblLayPnlDisplay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            this.tblLayPnlDisplay.Size = new System.Drawing.Size(525, 275);
            this.tblLayPnlDisplay.TabIndex = 25;
            this.tblLayPnlDisplay.Paint += new System.Windows.Forms.PaintEventHandler(this.tblLayPnlDisplay_Paint);
            // 
            // pictSmallDigitL
            // 
            this.pictSmallDigitL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictSmallDigitL.Image = ((System.Drawing.Image)(resources.GetObject("pictSmallDigitL.Image")));
            this.pictSmallDigitL.Location = new System.Drawing.Point(433, 172);
            this.pictSmallDigitL.Name = "pictSmallDigitL";
            this.pictSmallDigitL.Size = new System.Drawing.Size(38, 100);
            this.pictSmallDigitL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictSmallDigitL.TabIndex = 26;
            this.pictSmallDigitL.TabStop = false;
            // 
            // pictDot1000P
            // 
            this.pictDot1000P.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictDot1000P.Image = ((System.Drawing.Image)(resources.GetObject("pictDot1000P.Image")));
            this.pictDot1000P.Location = new System.Drawing.Point(313, 266);
            this.pictDot1000P.Margin = new System.Windows.Forms.Padding(0);
            this.pictDot1000P.Name = "pictDot1000P";
            this.pictDot1000P.Size = new System.Drawing.Size(29, 9);
            this.pictDot1000P.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictDot1000P.TabIndex = 32;
            this.pictDot1000P.TabStop = false;
            // 
            // pictDigit10000P
            // 
            this.pictDigit10000P.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictDigit10000P.Image = global::GARVIREL.Properties.Resources._0;
            this.pictDigit10000P.Location = new System.Drawing.Point(0, 54);
            this.pictDigit10000P.Margin = new System.Windows.Forms.Padding(0);
            this.pictDigit10000P.Name = "pictDigit10000P";
            this.tblLayPnlDisplay.SetRowSpan(this.pictDigit10000P, 4);
            this.pictDigit10000P.Size = new System.Drawing.Size(59, 221);
            this.pictDigit10000P.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictDigit10000P.TabIndex = 31;
            this.pictDigit10000P.TabStop = false;
            this.pictDigit10000P.Visible = false;
            // 
            // pictGM
            // 
            this.pictGM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictGM.Image = ((System.Drawing.Image)(resources.GetObject("pictGM.Image")));
            this.pictGM.Location = new System.Drawing.Point(477, 3);
            this.pictGM.MinimumSize = new System.Drawing.Size(14, 6);
            this.pictGM.Name = "pictGM";
            this.pictGM.Size = new System.Drawing.Size(45, 21);
            this.pictGM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictGM.TabIndex = 0;
            this.pictGM.TabStop = false;
            this.pictGM.Visible = false;
            // 
            // pictOZ
            // 
            this.pictOZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictOZ.Image = ((System.Drawing.Image)(resources.GetObject("pictOZ.Image")));
            this.pictOZ.Location = new System.Drawing.Point(433, 3);
            this.pictOZ.MinimumSize = new System.Drawing.Size(12, 6);
            this.pictOZ.Name = "pictOZ";
            this.pictOZ.Size = new System.Drawing.Size(38, 21);
            this.pictOZ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictOZ.TabIndex = 1;
            this.pictOZ.TabStop = false;
            this.pictOZ.Visible = false;
            // 
            // pictDigit1000P
            // 
            this.pictDigit1000P.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictDigit1000P.Image = global::GARVIREL.Properties.Resources._0;
            this.pictDigit1000P.Location = new System.Drawing.Point(88, 54);
            this.pictDigit1000P.Margin = new System.Windows.Forms.Padding(0);
            this.pictDigit1000P.Name = "pictDigit1000P";
            this.tblLayPnlDisplay.SetRowSpan(this.pictDigit1000P, 4);
            this.pictDigit1000P.Size = new System.Drawing.Size(59, 221);
            this.pictDigit1000P.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictDigit1000P.TabIndex = 20;
            this.pictDigit1000P.TabStop = false;
            // 
            // pictDigit10P
            // 
            this.pictDigit10P.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictDigit10P.Image = global::GARVIREL.Properties.Resources._0;
            this.pictDigit10P.Location = new System.Drawing.Point(254, 54);
            this.pictDigit10P.Margin = new System.Windows.Forms.Padding(0);
            this.pictDigit10P.Name = "pictDigit10P";
            this.tblLayPnlDisplay.SetRowSpan(this.pictDigit10P, 4);
            this.pictDigit10P.Size = new System.Drawing.Size(59, 221);
            this.pictDigit10P.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictDigit10P.TabIndex = 22;
            this.pictDigit10P.TabStop = false;
            // 
            // pictSmallDigitU
            // 
            this.pictSmallDigitU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictSmallDigitU.Image = ((System.Drawing.Image)(resources.GetObject("pictSmallDigitU.Image")));
            this.pictSmallDigitU.Location = new System.Drawing.Point(433, 57);
            this.pictSmallDigitU.Name = "pictSmallDigitU";
            this.tblLayPnlDisplay.SetRowSpan(this.pictSmallDigitU, 2);
            this.pictSmallDigitU.Size = new System.Drawing.Size(38, 96);
            this.pictSmallDigitU.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictSmallDigitU.TabIndex = 24;
            this.pictSmallDigitU.TabStop = false;
            // 
            // pictKG
            // 
            this.pictKG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictKG.Image = ((System.Drawing.Image)(resources.GetObject("pictKG.Image")));
            this.pictKG.Location = new System.Drawing.Point(477, 30);
            this.pictKG.MinimumSize = new System.Drawing.Size(14, 6);
            this.pictKG.Name = "pictKG";
            this.pictKG.Size = new System.Drawing.Size(45, 21);
            this.pictKG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictKG.TabIndex = 2;
            this.pictKG.TabStop = false;
            this.pictKG.Visible = false;
            // 
            // pictLock
            // 
            this.pictLock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictLock.Image = ((System.Drawing.Image)(resources.GetObject("pictLock.Image")));
            this.pictLock.Location = new System.Drawing.Point(477, 57);
            this.pictLock.MinimumSize = new System.Drawing.Size(14, 14);
            this.pictLock.Name = "pictLock";
            this.pictLock.Size = new System.Drawing.Size(45, 50);
            this.pictLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictLock.TabIndex = 3;
            this.pictLock.TabStop = false;
            this.pictLock.Visible = false;
            // 
            // pictPlug
            // 
            this.pictPlug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictPlug.Image = ((System.Drawing.Image)(resources.GetObject("pictPlug.Image")));
            this.pictPlug.Location = new System.Drawing.Point(477, 113);
            this.pictPlug.MinimumSize = new System.Drawing.Size(14, 11);
            this.pictPlug.Name = "pictPlug";
            this.pictPlug.Size = new System.Drawing.Size(45, 40);
            this.pictPlug.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictPlug.TabIndex = 4;
            this.pictPlug.TabStop = false;
            this.pictPlug.Visible = false;
            // 
            // pictLine
            // 
            this.pictLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictLine.Image = ((System.Drawing.Image)(resources.GetObject("pictLine.Image")));
            this.pictLine.Location = new System.Drawing.Point(433, 159);
            this.pictLine.MinimumSize = new System.Drawing.Size(12, 2);
            this.pictLine.Name = "pictLine";
            this.pictLine.Size = new System.Drawing.Size(38, 7);
            this.pictLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictLine.TabIndex = 20;
            this.pictLine.TabStop = false;
            this.pictLine.Visible = false;
            // 
            // pictBattery
            // 
            this.pictBattery.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictBattery.Image = ((System.Drawing.Image)(resources.GetObject("pictBattery.Image")));
            this.pictBattery.Location = new System.Drawing.Point(477, 240);
            this.pictBattery.Name = "pictBattery";
            this.pictBattery.Size = new System.Drawing.Size(45, 32);
            this.pictBattery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictBattery.TabIndex = 5;
            this.pictBattery.TabStop = false;
            this.pictBattery.Visible = false;
            // 
            // pictDigit1P
            // 
            this.pictDigit1P.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictDigit1P.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictDigit1P.Image = global::GARVIREL.Properties.Resources._0;
            this.pictDigit1P.Location = new System.Drawing.Point(342, 54);
            this.pictDigit1P.Margin = new System.Windows.Forms.Padding(0);
            this.pictDigit1P.Name = "pictDigit1P";
            this.tblLayPnlDisplay.SetRowSpan(this.pictDigit1P, 4);
            this.pictDigit1P.Size = new System.Drawing.Size(59, 221);
            this.pictDigit1P.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictDigit1P.TabIndex = 23;
            this.pictDigit1P.TabStop = false;
            // 
            // pictDigit100P
            // 
            this.pictDigit100P.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictDigit100P.Image = global::GARVIREL.Properties.Resources._0;
            this.pictDigit100P.Location = new System.Drawing.Point(176, 54);
            this.pictDigit100P.Margin = new System.Windows.Forms.Padding(0);
            this.pictDigit100P.Name = "pictDigit100P";
            this.tblLayPnlDisplay.SetRowSpan(this.pictDigit100P, 4);
            this.pictDigit100P.Size = new System.Drawing.Size(59, 221);
            this.pictDigit100P.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictDigit100P.TabIndex = 21;
            this.pictDigit100P.TabStop = false;
            // 
            // pictDot10P
            // 
            this.pictDot10P.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictDot10P.Image = ((System.Drawing.Image)(resources.GetObject("pictDot10P.Image")));
            this.pictDot10P.Location = new System.Drawing.Point(235, 266);
            this.pictDot10P.Margin = new System.Windows.Forms.Padding(0);
            this.pictDot10P.Name = "pictDot10P";
            this.pictDot10P.Size = new System.Drawing.Size(19, 9);
            this.pictDot10P.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictDot10P.TabIndex = 27;
            this.pictDot10P.TabStop = false;
            // 
            // pictDot100P
            // 
            this.pictDot100P.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictDot100P.Image = ((System.Drawing.Image)(resources.GetObject("pictDot100P.Image")));
            this.pictDot100P.Location = new System.Drawing.Point(147, 266);
            this.pictDot100P.Margin = new System.Windows.Forms.Padding(0);
            this.pictDot100P.Name = "pictDot100P";
            this.pictDot100P.Size = new System.Drawing.Size(29, 9);
            this.pictDot100P.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictDot100P.TabIndex = 26;
            this.pictDot100P.TabStop = false;
            // 
            // pictLB
            // 
            this.pictLB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictLB.Image = ((System.Drawing.Image)(resources.GetObject("pictLB.Image")));
            this.pictLB.Location = new System.Drawing.Point(179, 3);
            this.pictLB.MinimumSize = new System.Drawing.Size(17, 6);
            this.pictLB.Name = "pictLB";
            this.pictLB.Size = new System.Drawing.Size(53, 21);
            this.pictLB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictLB.TabIndex = 16;
            this.pictLB.TabStop = false;
            this.pictLB.Visible = false;
            // 
            // pictUSB
            // 
            this.pictUSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictUSB.Image = ((System.Drawing.Image)(resources.GetObject("pictUSB.Image")));
            this.pictUSB.Location = new System.Drawing.Point(257, 3);
            this.pictUSB.MinimumSize = new System.Drawing.Size(17, 6);
            this.pictUSB.Name = "pictUSB";
            this.pictUSB.Size = new System.Drawing.Size(53, 21);
            this.pictUSB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictUSB.TabIndex = 6;
            this.pictUSB.TabStop = false;
            this.pictUSB.Visible = false;
            // 
            // pictDot1P
            // 
            this.pictDot1P.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictDot1P.Image = ((System.Drawing.Image)(resources.GetObject("pictDot1P.Image")));
            this.pictDot1P.Location = new System.Drawing.Point(401, 266);
            this.pictDot1P.Margin = new System.Windows.Forms.Padding(0);
            this.pictDot1P.Name = "pictDot1P";
            this.pictDot1P.Size = new System.Drawing.Size(29, 9);
            this.pictDot1P.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictDot1P.TabIndex = 29;
            this.pictDot1P.TabStop = false;
            // 
            // pictColon
            // 
            this.pictColon.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictColon.Image = global::GARVIREL.Properties.Resources.col;
            this.pictColon.Location = new System.Drawing.Point(238, 136);
            this.pictColon.Name = "pictColon";
            this.tblLayPnlDisplay.SetRowSpan(this.pictColon, 2);
            this.pictColon.Size = new System.Drawing.Size(13, 30);
            this.pictColon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictColon.TabIndex = 30;
            this.pictColon.TabStop = false;
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModel.Location = new System.Drawing.Point(63, 5);
            this.lblModel.Margin = new System.Windows.Forms.Padding(5);
            this.lblModel.MinimumSize = new System.Drawing.Size(60, 17);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(60, 26);
            this.lblModel.TabIndex = 21;
            this.lblModel.Text = "Model:";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Location = new System.Drawing.Point(74, 2);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 12);
            this.lblError.TabIndex = 1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssDeviceStatus,
            this.tssRoundToInt,
            this.tssDevicePlatform});
            this.statusStrip1.Location = new System.Drawing.Point(0, 349);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(667, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tssDeviceStatus
            // 
            this.tssDeviceStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tssDeviceStatus.Name = "tssDeviceStatus";
            this.tssDeviceStatus.Size = new System.Drawing.Size(326, 17);
            this.tssDeviceStatus.Spring = true;
            this.tssDeviceStatus.Text = "Device Status";
            // 
            // tssRoundToInt
            // 
            this.tssRoundToInt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tssRoundToInt.Name = "tssRoundToInt";
            this.tssRoundToInt.Size = new System.Drawing.Size(0, 17);
            // 
            // tssDevicePlatform
            // 
            this.tssDevicePlatform.ActiveLinkColor = System.Drawing.Color.Red;
            this.tssDevicePlatform.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tssDevicePlatform.Name = "tssDevicePlatform";
            this.tssDevicePlatform.Size = new System.Drawing.Size(326, 17);
            this.tssDevicePlatform.Spring = true;
            this.tssDevicePlatform.Text = "Platform";
            // 
            // timerRead
            // 
            this.timerRead.Interval = 400;
            this.timerRead.Tick += new System.EventHandler(this.timerRead_Tick);
            // 
            // comboBoxModel
            // 
            this.comboBoxModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxModel.FormattingEnabled = true;
            this.comboBoxModel.Location = new System.Drawing.Point(131, 3);
            this.comboBoxModel.Name = "comboBoxModel";
            this.comboBoxModel.Size = new System.Drawing.Size(111, 24);
            this.comboBoxModel.TabIndex = 22;
            this.comboBoxModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxModel_SelectedIndexChanged);
            // 
            // imageListDigitSmall
            // 
            this.imageListDigitSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListDigitSmall.ImageSize = new System.Drawing.Size(28, 47);
            this.imageListDigitSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timerTare
            // 
            this.timerTare.Interval = 1000;
            this.timerTare.Tick += new System.EventHandler(this.timerTare_Tick);
            // 
            // imageListDigits
            // 
            this.imageListDigits.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListDigits.ImageSize = new System.Drawing.Size(53, 117);
            this.imageListDigits.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timerHold
            // 
            this.timerHold.Interval = 1000;
            this.timerHold.Tick += new System.EventHandler(this.timerHold_Tick);
            // 
            // tblLayPnlMain
            // 
            this.tblLayPnlMain.AutoSize = true;
            this.tblLayPnlMain.BackColor = System.Drawing.Color.Transparent;
            this.tblLayPnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tblLayPnlMain.ColumnCount = 2;
            this.tblLayPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tblLayPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tblLayPnlMain.Controls.Add(this.tblLayPnlControls, 1, 0);
            this.tblLayPnlMain.Controls.Add(this.panel1, 0, 1);
            this.tblLayPnlMain.Controls.Add(this.tblLayPnlModels, 0, 0);
            this.tblLayPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlMain.Location = new System.Drawing.Point(0, 24);
            this.tblLayPnlMain.Name = "tblLayPnlMain";
            this.tblLayPnlMain.RowCount = 2;
            this.tblLayPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.tblLayPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 87F));
            this.tblLayPnlMain.Size = new System.Drawing.Size(667, 325);
            this.tblLayPnlMain.TabIndex = 23;
            // 
            // tblLayPnlControls
            // 
            this.tblLayPnlControls.ColumnCount = 1;
            this.tblLayPnlControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlControls.Controls.Add(this.gbMeasurements, 0, 0);
            this.tblLayPnlControls.Controls.Add(this.tblLayPnlButtons, 0, 1);
            this.tblLayPnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlControls.Location = new System.Drawing.Point(536, 3);
            this.tblLayPnlControls.Name = "tblLayPnlControls";
            this.tblLayPnlControls.RowCount = 2;
            this.tblLayPnlMain.SetRowSpan(this.tblLayPnlControls, 2);
            this.tblLayPnlControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tblLayPnlControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tblLayPnlControls.Size = new System.Drawing.Size(128, 319);
            this.tblLayPnlControls.TabIndex = 24;
            // 
            // gbMeasurements
            // 
            this.gbMeasurements.Controls.Add(this.tblLayPnlUnits);
            this.gbMeasurements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMeasurements.Location = new System.Drawing.Point(3, 3);
            this.gbMeasurements.Name = "gbMeasurements";
            this.gbMeasurements.Size = new System.Drawing.Size(122, 217);
            this.gbMeasurements.TabIndex = 14;
            this.gbMeasurements.TabStop = false;
            // 
            // tblLayPnlUnits
            // 
            this.tblLayPnlUnits.ColumnCount = 1;
            this.tblLayPnlUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlUnits.Controls.Add(this.rdoKg, 0, 6);
            this.tblLayPnlUnits.Controls.Add(this.rdoGm, 0, 5);
            this.tblLayPnlUnits.Controls.Add(this.rdoLBOZ, 0, 3);
            this.tblLayPnlUnits.Controls.Add(this.rdoOZ, 0, 0);
            this.tblLayPnlUnits.Controls.Add(this.rdoLB, 0, 4);
            this.tblLayPnlUnits.Controls.Add(this.rdoLBOZDec, 0, 1);
            this.tblLayPnlUnits.Controls.Add(this.rdoLBOZFract, 0, 2);
            this.tblLayPnlUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlUnits.Location = new System.Drawing.Point(3, 17);
            this.tblLayPnlUnits.Name = "tblLayPnlUnits";
            this.tblLayPnlUnits.RowCount = 7;
            this.tblLayPnlUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblLayPnlUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblLayPnlUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblLayPnlUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblLayPnlUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblLayPnlUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblLayPnlUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tblLayPnlUnits.Size = new System.Drawing.Size(116, 197);
            this.tblLayPnlUnits.TabIndex = 24;
            // 
            // rdoKg
            // 
            this.rdoKg.AutoSize = true;
            this.rdoKg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoKg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoKg.Location = new System.Drawing.Point(3, 171);
            this.rdoKg.MinimumSize = new System.Drawing.Size(70, 11);
            this.rdoKg.Name = "rdoKg";
            this.rdoKg.Size = new System.Drawing.Size(110, 23);
            this.rdoKg.TabIndex = 7;
            this.rdoKg.Text = "KG";
            this.rdoKg.UseVisualStyleBackColor = true;
            this.rdoKg.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoGm
            // 
            this.rdoGm.AutoSize = true;
            this.rdoGm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoGm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoGm.Location = new System.Drawing.Point(3, 143);
            this.rdoGm.MinimumSize = new System.Drawing.Size(70, 11);
            this.rdoGm.Name = "rdoGm";
            this.rdoGm.Size = new System.Drawing.Size(110, 22);
            this.rdoGm.TabIndex = 8;
            this.rdoGm.Text = "GM";
            this.rdoGm.UseVisualStyleBackColor = true;
            this.rdoGm.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoLBOZ
            // 
            this.rdoLBOZ.AutoSize = true;
            this.rdoLBOZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoLBOZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoLBOZ.Location = new System.Drawing.Point(3, 87);
            this.rdoLBOZ.MinimumSize = new System.Drawing.Size(70, 11);
            this.rdoLBOZ.Name = "rdoLBOZ";
            this.rdoLBOZ.Size = new System.Drawing.Size(110, 22);
            this.rdoLBOZ.TabIndex = 14;
            this.rdoLBOZ.Text = "LB:OZ";
            this.rdoLBOZ.UseVisualStyleBackColor = true;
            this.rdoLBOZ.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoOZ
            // 
            this.rdoOZ.AutoSize = true;
            this.rdoOZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoOZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoOZ.Location = new System.Drawing.Point(3, 3);
            this.rdoOZ.MinimumSize = new System.Drawing.Size(70, 11);
            this.rdoOZ.Name = "rdoOZ";
            this.rdoOZ.Size = new System.Drawing.Size(110, 22);
            this.rdoOZ.TabIndex = 11;
            this.rdoOZ.Text = "OZ";
            this.rdoOZ.UseVisualStyleBackColor = true;
            this.rdoOZ.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoLB
            // 
            this.rdoLB.AutoSize = true;
            this.rdoLB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoLB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoLB.Location = new System.Drawing.Point(3, 115);
            this.rdoLB.MinimumSize = new System.Drawing.Size(70, 11);
            this.rdoLB.Name = "rdoLB";
            this.rdoLB.Size = new System.Drawing.Size(110, 22);
            this.rdoLB.TabIndex = 9;
            this.rdoLB.Text = "LB";
            this.rdoLB.UseVisualStyleBackColor = true;
            this.rdoLB.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoLBOZDec
            // 
            this.rdoLBOZDec.AutoSize = true;
            this.rdoLBOZDec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoLBOZDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoLBOZDec.Location = new System.Drawing.Point(3, 31);
            this.rdoLBOZDec.MinimumSize = new System.Drawing.Size(70, 11);
            this.rdoLBOZDec.Name = "rdoLBOZDec";
            this.rdoLBOZDec.Size = new System.Drawing.Size(110, 22);
            this.rdoLBOZDec.TabIndex = 12;
            this.rdoLBOZDec.Text = "LB:OZ.x";
            this.rdoLBOZDec.UseVisualStyleBackColor = true;
            this.rdoLBOZDec.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdoLBOZFract
            // 
            this.rdoLBOZFract.AutoSize = true;
            this.rdoLBOZFract.Checked = true;
            this.rdoLBOZFract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdoLBOZFract.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoLBOZFract.Location = new System.Drawing.Point(3, 59);
            this.rdoLBOZFract.MinimumSize = new System.Drawing.Size(70, 11);
            this.rdoLBOZFract.Name = "rdoLBOZFract";
            this.rdoLBOZFract.Size = new System.Drawing.Size(110, 22);
            this.rdoLBOZFract.TabIndex = 13;
            this.rdoLBOZFract.TabStop = true;
            this.rdoLBOZFract.Text = "LB:OZ/";
            this.rdoLBOZFract.UseVisualStyleBackColor = true;
            this.rdoLBOZFract.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // tblLayPnlButtons
            // 
            this.tblLayPnlButtons.ColumnCount = 1;
            this.tblLayPnlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLayPnlButtons.Controls.Add(this.btnONOFF, 0, 2);
            this.tblLayPnlButtons.Controls.Add(this.btnHold, 0, 0);
            this.tblLayPnlButtons.Controls.Add(this.btnTare, 0, 1);
            this.tblLayPnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlButtons.Location = new System.Drawing.Point(3, 226);
            this.tblLayPnlButtons.Name = "tblLayPnlButtons";
            this.tblLayPnlButtons.RowCount = 3;
            this.tblLayPnlButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblLayPnlButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblLayPnlButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblLayPnlButtons.Size = new System.Drawing.Size(122, 90);
            this.tblLayPnlButtons.TabIndex = 15;
            // 
            // btnONOFF
            // 
            this.btnONOFF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnONOFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnONOFF.Location = new System.Drawing.Point(3, 63);
            this.btnONOFF.MinimumSize = new System.Drawing.Size(80, 18);
            this.btnONOFF.Name = "btnONOFF";
            this.btnONOFF.Size = new System.Drawing.Size(116, 24);
            this.btnONOFF.TabIndex = 0;
            this.btnONOFF.Text = "ON/OFF";
            this.btnONOFF.UseVisualStyleBackColor = true;
            this.btnONOFF.Click += new System.EventHandler(this.btnONOFF_Click);
            // 
            // btnHold
            // 
            this.btnHold.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHold.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHold.Location = new System.Drawing.Point(3, 3);
            this.btnHold.MinimumSize = new System.Drawing.Size(80, 18);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(116, 24);
            this.btnHold.TabIndex = 3;
            this.btnHold.Text = "HOLD";
            this.btnHold.UseVisualStyleBackColor = true;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // btnTare
            // 
            this.btnTare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTare.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTare.Location = new System.Drawing.Point(3, 33);
            this.btnTare.MinimumSize = new System.Drawing.Size(80, 18);
            this.btnTare.Name = "btnTare";
            this.btnTare.Size = new System.Drawing.Size(116, 24);
            this.btnTare.TabIndex = 5;
            this.btnTare.Text = "TARE";
            this.btnTare.UseVisualStyleBackColor = true;
            this.btnTare.Click += new System.EventHandler(this.btnTare_Click);
            // 
            // tblLayPnlModels
            // 
            this.tblLayPnlModels.ColumnCount = 2;
            this.tblLayPnlModels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayPnlModels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLayPnlModels.Controls.Add(this.comboBoxModel, 1, 0);
            this.tblLayPnlModels.Controls.Add(this.lblModel, 0, 0);
            this.tblLayPnlModels.Dock = System.Windows.Forms.DockStyle.Right;
            this.tblLayPnlModels.Location = new System.Drawing.Point(273, 3);
            this.tblLayPnlModels.Name = "tblLayPnlModels";
            this.tblLayPnlModels.RowCount = 1;
            this.tblLayPnlModels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlModels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tblLayPnlModels.Size = new System.Drawing.Size(257, 36);
            this.tblLayPnlModels.TabIndex = 23;
            // 
            // GARVIREL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(667, 371);
            this.Controls.Add(this.tblLayPnlMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.msOptions);
            this.Controls.Add(this.lblError);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msOptions;
            this.MinimumSize = new System.Drawing.Size(309, 173);
            this.Name = "GARVIREL";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "PP-70";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GARVIREL_FormClosed);
            this.Load += new System.EventHandler(this.GARVIREL_Load);
            this.msOptions.ResumeLayout(false);
            this.msOptions.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tblLayPnlDisplay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictSmallDigitL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDot1000P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDigit10000P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictGM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictOZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDigit1000P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDigit10P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictSmallDigitU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictKG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictPlug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBattery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDigit1P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDigit100P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDot10P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDot100P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictLB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictUSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictDot1P)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictColon)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tblLayPnlMain.ResumeLayout(false);
            this.tblLayPnlControls.ResumeLayout(false);
            this.gbMeasurements.ResumeLayout(false);
            this.tblLayPnlUnits.ResumeLayout(false);
            this.tblLayPnlUnits.PerformLayout();
            this.tblLayPnlButtons.ResumeLayout(false);
            this.tblLayPnlModels.ResumeLayout(false);
            this.tblLayPnlModels.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion InitializeComponentsSection
    }
}
