/*
 * A tabbed settings window for a tree viewer whose controls each report a change through the
 * single Changed event, as an EventObject keyed by a lowercase name with a typed payload.
 * Listeners subscribe to Changed and tell settings apart by that key, reading FloatValue,
 * BoolValue, StringValue, IntValue or ObjectValue as the key needs. Paired slider and text box
 * controls keep each other in step through fixed scales: half degrees for the angle, tenths for C
 * and level distance. Per-level C values live in an array that setTreeDepth must size before the
 * level combo box or its numeric box is used. Choosing a colour scale changes shared ColorScale
 * state and resizes the min/max colour ranges to fit it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PhylloTree {
	/// <summary>
	/// Summary description for OptionsDialog.
	/// </summary>
	public class OptionsDialog : System.Windows.Forms.Form {
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox pathBox;
		private System.Windows.Forms.Button loadButton;
		private System.Windows.Forms.OpenFileDialog fileChooser;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.CheckBox drawEdgesCB;
		private System.Windows.Forms.RadioButton cubeButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton tetrahedronButton;
		private System.Windows.Forms.RadioButton pseudoSphereButton;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox angleTextBox;
		private System.Windows.Forms.TrackBar angleSlider;
		private System.Windows.Forms.CheckBox autoSpacingCB;
		private System.Windows.Forms.TrackBar cSlider;
		private System.Windows.Forms.TextBox cTextBox;
		private System.Windows.Forms.Label CLabel;
		private System.Windows.Forms.RadioButton RBangle21_5;
		private System.Windows.Forms.RadioButton RBangle57_5;
		private System.Windows.Forms.RadioButton RBangle93;
		private System.Windows.Forms.RadioButton RBangle137_5;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton RBextendParent;
		private System.Windows.Forms.RadioButton RBbelowParent;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox TBlevelDistance;
		private System.Windows.Forms.TrackBar levelDistSlider;
		private System.Windows.Forms.RadioButton RBExtendParentSameDist;
		private System.Windows.Forms.RadioButton RBExtendParent_SamePlane;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.CheckBox CBDrawAux;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Button edgeColorButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown nodeSizer;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox cbLineSmooth;
		private System.Windows.Forms.CheckBox cbPolygonSmooth;
		private System.Windows.Forms.NumericUpDown edgeWidth;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.CheckBox lightingBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown maxCS;
		private System.Windows.Forms.NumericUpDown minCS;
		private System.Windows.Forms.ComboBox csBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox colourTypeCB;
		private System.Windows.Forms.ComboBox individualCCB;
		private System.Windows.Forms.NumericUpDown individualUD;
		/// <summary>
		/// Raised for every setting change; it carries no payload of its own, since the data
		/// travels in the EventObject passed as the EventArgs.
		/// </summary>
		public event ChangedEventHandler Changed;
        /// <summary>
        /// Used only as the owner window when the open-file dialog is shown.
        /// </summary>
        private System.Windows.Forms.Form parent;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown CorrectionFactorNUD;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button saveEpsButton;
        private System.Windows.Forms.Button savePdfButton;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox treeInfoBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown level1Number;
        private System.Windows.Forms.NumericUpDown level2Number;
        private System.Windows.Forms.NumericUpDown level3Number;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button CreateSampleTree;
		/// <summary>
		/// Per-level C values indexed like individualCCB's items. The array is null until
		/// setTreeDepth runs, and it is rebuilt on each call.
		/// </summary>
		private float[] individualCs;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor that needs the parent form as a parameter. Serves no
        /// real purpose except for fixing the location of the FileDialog.
        /// </summary>
        /// <param name="parent">The parent form.</param>
		public OptionsDialog(System.Windows.Forms.Form parent) {
            // Stored before the controls are built so the Browse handler can use it.
            this.parent = parent;

			// The designer code sets each control's starting value before attaching its handler,
			// so building the window raises no Changed events.
			InitializeComponent();
		}

		#region Event Related
		/// <summary>
		/// The raising of the global event
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnChanged(EventArgs e) {
			// With no subscriber the event is null, and the change is silently dropped.
			if(Changed != null)
				Changed(this, e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing ) {
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// Also sets initial values for basically all GUI elements.
        /// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsDialog));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.CorrectionFactorNUD = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.individualUD = new System.Windows.Forms.NumericUpDown();
            this.individualCCB = new System.Windows.Forms.ComboBox();
            this.levelDistSlider = new System.Windows.Forms.TrackBar();
            this.TBlevelDistance = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CLabel = new System.Windows.Forms.Label();
            this.cTextBox = new System.Windows.Forms.TextBox();
            this.cSlider = new System.Windows.Forms.TrackBar();
            this.autoSpacingCB = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.RBExtendParent_SamePlane = new System.Windows.Forms.RadioButton();
            this.RBExtendParentSameDist = new System.Windows.Forms.RadioButton();
            this.RBbelowParent = new System.Windows.Forms.RadioButton();
            this.RBextendParent = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.RBangle137_5 = new System.Windows.Forms.RadioButton();
            this.RBangle93 = new System.Windows.Forms.RadioButton();
            this.RBangle57_5 = new System.Windows.Forms.RadioButton();
            this.RBangle21_5 = new System.Windows.Forms.RadioButton();
            this.angleTextBox = new System.Windows.Forms.TextBox();
            this.angleSlider = new System.Windows.Forms.TrackBar();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lightingBox = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.CBDrawAux = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.edgeWidth = new System.Windows.Forms.NumericUpDown();
            this.cbLineSmooth = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.edgeColorButton = new System.Windows.Forms.Button();
            this.drawEdgesCB = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.colourTypeCB = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tetrahedronButton = new System.Windows.Forms.RadioButton();
            this.pseudoSphereButton = new System.Windows.Forms.RadioButton();
            this.cubeButton = new System.Windows.Forms.RadioButton();
            this.nodeSizer = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.maxCS = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.minCS = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.csBox = new System.Windows.Forms.ComboBox();
            this.cbPolygonSmooth = new System.Windows.Forms.CheckBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.CreateSampleTree = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.level3Number = new System.Windows.Forms.NumericUpDown();
            this.level2Number = new System.Windows.Forms.NumericUpDown();
            this.level1Number = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.treeInfoBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.saveEpsButton = new System.Windows.Forms.Button();
            this.savePdfButton = new System.Windows.Forms.Button();
            this.browseButton = new System.Windows.Forms.Button();
            this.loadButton = new System.Windows.Forms.Button();
            this.pathBox = new System.Windows.Forms.TextBox();
            this.fileChooser = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CorrectionFactorNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.individualUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelDistSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSlider)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.angleSlider)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edgeWidth)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nodeSizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minCS)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.level3Number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.level2Number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.level1Number)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(392, 544);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(384, 518);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "TreeLayout";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.CorrectionFactorNUD);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.individualUD);
            this.groupBox5.Controls.Add(this.individualCCB);
            this.groupBox5.Controls.Add(this.levelDistSlider);
            this.groupBox5.Controls.Add(this.TBlevelDistance);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.CLabel);
            this.groupBox5.Controls.Add(this.cTextBox);
            this.groupBox5.Controls.Add(this.cSlider);
            this.groupBox5.Controls.Add(this.autoSpacingCB);
            this.groupBox5.Location = new System.Drawing.Point(24, 200);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(328, 272);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Spacing";
            // 
            // CorrectionFactorNUD
            // 
            this.CorrectionFactorNUD.DecimalPlaces = 2;
            this.CorrectionFactorNUD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.CorrectionFactorNUD.Location = new System.Drawing.Point(128, 200);
            this.CorrectionFactorNUD.Name = "CorrectionFactorNUD";
            this.CorrectionFactorNUD.Size = new System.Drawing.Size(56, 20);
            this.CorrectionFactorNUD.TabIndex = 13;
            this.CorrectionFactorNUD.ValueChanged += new System.EventHandler(this.CorrectionFactorNUD_ValueChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 200);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 32);
            this.label9.TabIndex = 12;
            this.label9.Text = "Additional Spacing:";
            // 
            // individualUD
            // 
            this.individualUD.DecimalPlaces = 2;
            this.individualUD.Enabled = false;
            this.individualUD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.individualUD.Location = new System.Drawing.Point(136, 96);
            this.individualUD.Name = "individualUD";
            this.individualUD.Size = new System.Drawing.Size(48, 20);
            this.individualUD.TabIndex = 11;
            this.individualUD.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.individualUD.ValueChanged += new System.EventHandler(this.individualUD_ValueChanged);
            // 
            // individualCCB
            // 
            this.individualCCB.Enabled = false;
            this.individualCCB.Location = new System.Drawing.Point(24, 96);
            this.individualCCB.Name = "individualCCB";
            this.individualCCB.Size = new System.Drawing.Size(104, 21);
            this.individualCCB.TabIndex = 10;
            this.individualCCB.Text = "Cs per Level";
            this.individualCCB.SelectedIndexChanged += new System.EventHandler(this.individualCCB_SelectedIndexChanged);
            // 
            // levelDistSlider
            // 
            this.levelDistSlider.Location = new System.Drawing.Point(152, 144);
            this.levelDistSlider.Maximum = 200;
            this.levelDistSlider.Name = "levelDistSlider";
            this.levelDistSlider.Size = new System.Drawing.Size(168, 45);
            this.levelDistSlider.TabIndex = 9;
            this.levelDistSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.levelDistSlider.Value = 30;
            this.levelDistSlider.Scroll += new System.EventHandler(this.levelDistSlider_Scroll);
            // 
            // TBlevelDistance
            // 
            this.TBlevelDistance.Location = new System.Drawing.Point(104, 144);
            this.TBlevelDistance.Name = "TBlevelDistance";
            this.TBlevelDistance.Size = new System.Drawing.Size(40, 20);
            this.TBlevelDistance.TabIndex = 8;
            this.TBlevelDistance.Text = "3.0";
            this.TBlevelDistance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBlevelDistance_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 24);
            this.label1.TabIndex = 7;
            this.label1.Text = "Level Distance:";
            // 
            // CLabel
            // 
            this.CLabel.Location = new System.Drawing.Point(40, 24);
            this.CLabel.Name = "CLabel";
            this.CLabel.Size = new System.Drawing.Size(56, 16);
            this.CLabel.TabIndex = 3;
            this.CLabel.Text = "Level 1 C:";
            this.CLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cTextBox
            // 
            this.cTextBox.Location = new System.Drawing.Point(104, 24);
            this.cTextBox.Name = "cTextBox";
            this.cTextBox.Size = new System.Drawing.Size(40, 20);
            this.cTextBox.TabIndex = 4;
            this.cTextBox.Text = "1.0";
            this.cTextBox.TextChanged += new System.EventHandler(this.cTextBox_TextChanged);
            // 
            // cSlider
            // 
            this.cSlider.Location = new System.Drawing.Point(152, 24);
            this.cSlider.Maximum = 100;
            this.cSlider.Name = "cSlider";
            this.cSlider.Size = new System.Drawing.Size(168, 45);
            this.cSlider.TabIndex = 5;
            this.cSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.cSlider.Value = 10;
            this.cSlider.Scroll += new System.EventHandler(this.cSlider_Scroll);
            // 
            // autoSpacingCB
            // 
            this.autoSpacingCB.Checked = true;
            this.autoSpacingCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoSpacingCB.Location = new System.Drawing.Point(16, 64);
            this.autoSpacingCB.Name = "autoSpacingCB";
            this.autoSpacingCB.Size = new System.Drawing.Size(208, 16);
            this.autoSpacingCB.TabIndex = 6;
            this.autoSpacingCB.Text = "auto spacing for all other nodes";
            this.autoSpacingCB.CheckedChanged += new System.EventHandler(this.autoSpacingCB_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.RBExtendParent_SamePlane);
            this.groupBox4.Controls.Add(this.RBExtendParentSameDist);
            this.groupBox4.Controls.Add(this.RBbelowParent);
            this.groupBox4.Controls.Add(this.RBextendParent);
            this.groupBox4.Location = new System.Drawing.Point(24, 104);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(328, 96);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Node Extend";
            // 
            // RBExtendParent_SamePlane
            // 
            this.RBExtendParent_SamePlane.Location = new System.Drawing.Point(136, 64);
            this.RBExtendParent_SamePlane.Name = "RBExtendParent_SamePlane";
            this.RBExtendParent_SamePlane.Size = new System.Drawing.Size(96, 24);
            this.RBExtendParent_SamePlane.TabIndex = 3;
            this.RBExtendParent_SamePlane.Text = "extend planar";
            this.RBExtendParent_SamePlane.CheckedChanged += new System.EventHandler(this.RBExtendParent_SamePlane_CheckedChanged);
            // 
            // RBExtendParentSameDist
            // 
            this.RBExtendParentSameDist.Checked = true;
            this.RBExtendParentSameDist.Location = new System.Drawing.Point(16, 64);
            this.RBExtendParentSameDist.Name = "RBExtendParentSameDist";
            this.RBExtendParentSameDist.Size = new System.Drawing.Size(96, 24);
            this.RBExtendParentSameDist.TabIndex = 2;
            this.RBExtendParentSameDist.TabStop = true;
            this.RBExtendParentSameDist.Text = "extend curved";
            this.RBExtendParentSameDist.CheckedChanged += new System.EventHandler(this.RBExtendParentSameDist_CheckedChanged);
            // 
            // RBbelowParent
            // 
            this.RBbelowParent.Location = new System.Drawing.Point(136, 24);
            this.RBbelowParent.Name = "RBbelowParent";
            this.RBbelowParent.Size = new System.Drawing.Size(88, 32);
            this.RBbelowParent.TabIndex = 1;
            this.RBbelowParent.Text = "below Parent";
            this.RBbelowParent.CheckedChanged += new System.EventHandler(this.RBbelowParent_CheckedChanged);
            // 
            // RBextendParent
            // 
            this.RBextendParent.Location = new System.Drawing.Point(16, 24);
            this.RBextendParent.Name = "RBextendParent";
            this.RBextendParent.Size = new System.Drawing.Size(96, 32);
            this.RBextendParent.TabIndex = 0;
            this.RBextendParent.Text = "extend Parent";
            this.RBextendParent.CheckedChanged += new System.EventHandler(this.RBextendParent_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.RBangle137_5);
            this.groupBox3.Controls.Add(this.RBangle93);
            this.groupBox3.Controls.Add(this.RBangle57_5);
            this.groupBox3.Controls.Add(this.RBangle21_5);
            this.groupBox3.Controls.Add(this.angleTextBox);
            this.groupBox3.Controls.Add(this.angleSlider);
            this.groupBox3.Location = new System.Drawing.Point(24, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(328, 88);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Angle";
            // 
            // RBangle137_5
            // 
            this.RBangle137_5.Checked = true;
            this.RBangle137_5.Image = ((System.Drawing.Image)(resources.GetObject("RBangle137_5.Image")));
            this.RBangle137_5.Location = new System.Drawing.Point(192, 48);
            this.RBangle137_5.Name = "RBangle137_5";
            this.RBangle137_5.Size = new System.Drawing.Size(48, 32);
            this.RBangle137_5.TabIndex = 5;
            this.RBangle137_5.TabStop = true;
            this.RBangle137_5.CheckedChanged += new System.EventHandler(this.RBangle137_5_CheckedChanged);
            // 
            // RBangle93
            // 
            this.RBangle93.Image = ((System.Drawing.Image)(resources.GetObject("RBangle93.Image")));
            this.RBangle93.Location = new System.Drawing.Point(128, 48);
            this.RBangle93.Name = "RBangle93";
            this.RBangle93.Size = new System.Drawing.Size(48, 32);
            this.RBangle93.TabIndex = 4;
            this.RBangle93.CheckedChanged += new System.EventHandler(this.RBangle93_CheckedChanged);
            // 
            // RBangle57_5
            // 
            this.RBangle57_5.Image = ((System.Drawing.Image)(resources.GetObject("RBangle57_5.Image")));
            this.RBangle57_5.Location = new System.Drawing.Point(72, 48);
            this.RBangle57_5.Name = "RBangle57_5";
            this.RBangle57_5.Size = new System.Drawing.Size(48, 32);
            this.RBangle57_5.TabIndex = 3;
            this.RBangle57_5.CheckedChanged += new System.EventHandler(this.RBangle57_5_CheckedChanged);
            // 
            // RBangle21_5
            // 
            this.RBangle21_5.Image = ((System.Drawing.Image)(resources.GetObject("RBangle21_5.Image")));
            this.RBangle21_5.Location = new System.Drawing.Point(16, 48);
            this.RBangle21_5.Name = "RBangle21_5";
            this.RBangle21_5.Size = new System.Drawing.Size(48, 32);
            this.RBangle21_5.TabIndex = 2;
            this.RBangle21_5.CheckedChanged += new System.EventHandler(this.RBangle21_5_CheckedChanged);
            // 
            // angleTextBox
            // 
            this.angleTextBox.Location = new System.Drawing.Point(16, 16);
            this.angleTextBox.Name = "angleTextBox";
            this.angleTextBox.Size = new System.Drawing.Size(40, 20);
            this.angleTextBox.TabIndex = 1;
            this.angleTextBox.Text = "137.5";
            this.angleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.angleTextBox_KeyPress);
            // 
            // angleSlider
            // 
            this.angleSlider.Location = new System.Drawing.Point(72, 16);
            this.angleSlider.Maximum = 360;
            this.angleSlider.Name = "angleSlider";
            this.angleSlider.Size = new System.Drawing.Size(232, 45);
            this.angleSlider.TabIndex = 0;
            this.angleSlider.TickFrequency = 2;
            this.angleSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.angleSlider.Value = 275;
            this.angleSlider.Scroll += new System.EventHandler(this.angleSlider_Scroll);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox7);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(384, 518);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Drawing";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lightingBox);
            this.groupBox7.Location = new System.Drawing.Point(8, 272);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(368, 64);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "General";
            // 
            // lightingBox
            // 
            this.lightingBox.Location = new System.Drawing.Point(8, 24);
            this.lightingBox.Name = "lightingBox";
            this.lightingBox.Size = new System.Drawing.Size(64, 24);
            this.lightingBox.TabIndex = 0;
            this.lightingBox.Text = "lighting";
            this.lightingBox.CheckedChanged += new System.EventHandler(this.lightingBox_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.CBDrawAux);
            this.groupBox6.Location = new System.Drawing.Point(8, 368);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(368, 48);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Debug";
            // 
            // CBDrawAux
            // 
            this.CBDrawAux.Location = new System.Drawing.Point(16, 16);
            this.CBDrawAux.Name = "CBDrawAux";
            this.CBDrawAux.Size = new System.Drawing.Size(104, 24);
            this.CBDrawAux.TabIndex = 0;
            this.CBDrawAux.Text = "drawAux";
            this.CBDrawAux.CheckedChanged += new System.EventHandler(this.CBDrawAux_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.edgeWidth);
            this.groupBox2.Controls.Add(this.cbLineSmooth);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.edgeColorButton);
            this.groupBox2.Controls.Add(this.drawEdgesCB);
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(368, 104);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Edges";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(120, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "Edge Width";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // edgeWidth
            // 
            this.edgeWidth.DecimalPlaces = 2;
            this.edgeWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.edgeWidth.Location = new System.Drawing.Point(192, 48);
            this.edgeWidth.Name = "edgeWidth";
            this.edgeWidth.Size = new System.Drawing.Size(64, 20);
            this.edgeWidth.TabIndex = 4;
            this.edgeWidth.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.edgeWidth.ValueChanged += new System.EventHandler(this.edgeWidth_ValueChanged);
            // 
            // cbLineSmooth
            // 
            this.cbLineSmooth.Checked = true;
            this.cbLineSmooth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLineSmooth.Location = new System.Drawing.Point(8, 48);
            this.cbLineSmooth.Name = "cbLineSmooth";
            this.cbLineSmooth.Size = new System.Drawing.Size(88, 16);
            this.cbLineSmooth.TabIndex = 3;
            this.cbLineSmooth.Text = "Line Smooth";
            this.cbLineSmooth.CheckedChanged += new System.EventHandler(this.cbLineSmooth_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(152, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "Edge Color";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // edgeColorButton
            // 
            this.edgeColorButton.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.edgeColorButton.Location = new System.Drawing.Point(120, 16);
            this.edgeColorButton.Name = "edgeColorButton";
            this.edgeColorButton.Size = new System.Drawing.Size(24, 24);
            this.edgeColorButton.TabIndex = 1;
            this.edgeColorButton.UseVisualStyleBackColor = false;
            this.edgeColorButton.Click += new System.EventHandler(this.edgeColorButton_Click);
            // 
            // drawEdgesCB
            // 
            this.drawEdgesCB.Checked = true;
            this.drawEdgesCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.drawEdgesCB.Location = new System.Drawing.Point(8, 16);
            this.drawEdgesCB.Name = "drawEdgesCB";
            this.drawEdgesCB.Size = new System.Drawing.Size(88, 24);
            this.drawEdgesCB.TabIndex = 0;
            this.drawEdgesCB.Text = "Draw Edges";
            this.drawEdgesCB.CheckedChanged += new System.EventHandler(this.drawEdgesCB_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.colourTypeCB);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tetrahedronButton);
            this.groupBox1.Controls.Add(this.pseudoSphereButton);
            this.groupBox1.Controls.Add(this.cubeButton);
            this.groupBox1.Controls.Add(this.nodeSizer);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.maxCS);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.minCS);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.csBox);
            this.groupBox1.Controls.Add(this.cbPolygonSmooth);
            this.groupBox1.Location = new System.Drawing.Point(8, 112);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 152);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Nodes";
            // 
            // colourTypeCB
            // 
            this.colourTypeCB.Items.AddRange(new object[] {
            "By Level",
            "By Subtree",
            "In Subtree"});
            this.colourTypeCB.Location = new System.Drawing.Point(80, 120);
            this.colourTypeCB.Name = "colourTypeCB";
            this.colourTypeCB.Size = new System.Drawing.Size(104, 21);
            this.colourTypeCB.TabIndex = 8;
            this.colourTypeCB.SelectedIndexChanged += new System.EventHandler(this.colourTypeCB_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 16);
            this.label8.TabIndex = 7;
            this.label8.Text = "Colour Type:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(234, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 24);
            this.label3.TabIndex = 6;
            this.label3.Text = "Node Size";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tetrahedronButton
            // 
            this.tetrahedronButton.Location = new System.Drawing.Point(88, 56);
            this.tetrahedronButton.Name = "tetrahedronButton";
            this.tetrahedronButton.Size = new System.Drawing.Size(88, 16);
            this.tetrahedronButton.TabIndex = 2;
            this.tetrahedronButton.Text = "Tetrahedron";
            this.tetrahedronButton.CheckedChanged += new System.EventHandler(this.tetrahedronButton_CheckedChanged);
            // 
            // pseudoSphereButton
            // 
            this.pseudoSphereButton.Location = new System.Drawing.Point(184, 56);
            this.pseudoSphereButton.Name = "pseudoSphereButton";
            this.pseudoSphereButton.Size = new System.Drawing.Size(96, 16);
            this.pseudoSphereButton.TabIndex = 10;
            this.pseudoSphereButton.Text = "Pseudosphere";
            this.pseudoSphereButton.CheckedChanged += new System.EventHandler(this.pseudoSphereButton_CheckedChanged);
            // 
            // cubeButton
            // 
            this.cubeButton.Checked = true;
            this.cubeButton.Location = new System.Drawing.Point(8, 48);
            this.cubeButton.Name = "cubeButton";
            this.cubeButton.Size = new System.Drawing.Size(56, 32);
            this.cubeButton.TabIndex = 1;
            this.cubeButton.TabStop = true;
            this.cubeButton.Text = "Cube";
            this.cubeButton.CheckedChanged += new System.EventHandler(this.cubeButton_CheckedChanged);
            // 
            // nodeSizer
            // 
            this.nodeSizer.DecimalPlaces = 2;
            this.nodeSizer.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nodeSizer.Location = new System.Drawing.Point(296, 22);
            this.nodeSizer.Name = "nodeSizer";
            this.nodeSizer.Size = new System.Drawing.Size(64, 20);
            this.nodeSizer.TabIndex = 5;
            this.nodeSizer.Value = new decimal(new int[] {
            4,
            0,
            0,
            131072});
            this.nodeSizer.ValueChanged += new System.EventHandler(this.nodeSizer_ValueChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(280, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 24);
            this.label7.TabIndex = 5;
            this.label7.Text = "Max:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // maxCS
            // 
            this.maxCS.Location = new System.Drawing.Point(312, 80);
            this.maxCS.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.maxCS.Name = "maxCS";
            this.maxCS.Size = new System.Drawing.Size(48, 20);
            this.maxCS.TabIndex = 6;
            this.maxCS.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.maxCS.ValueChanged += new System.EventHandler(this.maxCS_ValueChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(192, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 24);
            this.label6.TabIndex = 4;
            this.label6.Text = "Min:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // minCS
            // 
            this.minCS.Location = new System.Drawing.Point(224, 80);
            this.minCS.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.minCS.Name = "minCS";
            this.minCS.Size = new System.Drawing.Size(48, 20);
            this.minCS.TabIndex = 3;
            this.minCS.ValueChanged += new System.EventHandler(this.minCS_ValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 24);
            this.label5.TabIndex = 2;
            this.label5.Text = "Colour Scale:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // csBox
            // 
            this.csBox.Items.AddRange(new object[] {
            "Blue-to-Cyan",
            "Blue-to-Yellow",
            "Gray",
            "Linerarized Gray",
            "Linearized Optimal",
            "Magenta",
            "Optimized",
            "Rainbow",
            "Heated Object",
            "Custom"});
            this.csBox.Location = new System.Drawing.Point(80, 80);
            this.csBox.MaxDropDownItems = 9;
            this.csBox.Name = "csBox";
            this.csBox.Size = new System.Drawing.Size(104, 21);
            this.csBox.TabIndex = 1;
            this.csBox.SelectedIndexChanged += new System.EventHandler(this.csBox_SelectedIndexChanged);
            // 
            // cbPolygonSmooth
            // 
            this.cbPolygonSmooth.Location = new System.Drawing.Point(8, 19);
            this.cbPolygonSmooth.Name = "cbPolygonSmooth";
            this.cbPolygonSmooth.Size = new System.Drawing.Size(156, 24);
            this.cbPolygonSmooth.TabIndex = 9;
            this.cbPolygonSmooth.Text = "Polygon Smooth";
            this.cbPolygonSmooth.CheckedChanged += new System.EventHandler(this.cbPolygonSmooth_CheckedChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.CreateSampleTree);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.level3Number);
            this.tabPage1.Controls.Add(this.level2Number);
            this.tabPage1.Controls.Add(this.level1Number);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.treeInfoBox);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.saveButton);
            this.tabPage1.Controls.Add(this.saveEpsButton);
            this.tabPage1.Controls.Add(this.savePdfButton);
            this.tabPage1.Controls.Add(this.browseButton);
            this.tabPage1.Controls.Add(this.loadButton);
            this.tabPage1.Controls.Add(this.pathBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(384, 518);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Data";
            // 
            // CreateSampleTree
            // 
            this.CreateSampleTree.Location = new System.Drawing.Point(272, 408);
            this.CreateSampleTree.Name = "CreateSampleTree";
            this.CreateSampleTree.Size = new System.Drawing.Size(88, 32);
            this.CreateSampleTree.TabIndex = 15;
            this.CreateSampleTree.Text = "Create Tree";
            this.CreateSampleTree.Click += new System.EventHandler(this.CreateSampleTree_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 448);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(144, 24);
            this.label15.TabIndex = 14;
            this.label15.Text = "# Children of Level 2 Node:";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 416);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(144, 24);
            this.label14.TabIndex = 13;
            this.label14.Text = "# Children of Level 1 Node:";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(16, 384);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(144, 24);
            this.label13.TabIndex = 12;
            this.label13.Text = "# Children of Level 0 Node:";
            // 
            // level3Number
            // 
            this.level3Number.Location = new System.Drawing.Point(160, 448);
            this.level3Number.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.level3Number.Name = "level3Number";
            this.level3Number.Size = new System.Drawing.Size(88, 20);
            this.level3Number.TabIndex = 11;
            // 
            // level2Number
            // 
            this.level2Number.Location = new System.Drawing.Point(160, 416);
            this.level2Number.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.level2Number.Name = "level2Number";
            this.level2Number.Size = new System.Drawing.Size(88, 20);
            this.level2Number.TabIndex = 10;
            this.level2Number.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // level1Number
            // 
            this.level1Number.Location = new System.Drawing.Point(160, 384);
            this.level1Number.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.level1Number.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.level1Number.Name = "level1Number";
            this.level1Number.Size = new System.Drawing.Size(88, 20);
            this.level1Number.TabIndex = 9;
            this.level1Number.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 360);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(136, 16);
            this.label12.TabIndex = 8;
            this.label12.Text = "Create Sample Tree:";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 24);
            this.label11.TabIndex = 7;
            this.label11.Text = "Current Tree Info:";
            // 
            // treeInfoBox
            // 
            this.treeInfoBox.AcceptsReturn = true;
            this.treeInfoBox.Location = new System.Drawing.Point(16, 96);
            this.treeInfoBox.Multiline = true;
            this.treeInfoBox.Name = "treeInfoBox";
            this.treeInfoBox.Size = new System.Drawing.Size(352, 168);
            this.treeInfoBox.TabIndex = 6;
            this.treeInfoBox.Text = "no tree loaded yet";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 272);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 24);
            this.label10.TabIndex = 5;
            this.label10.Text = "Save current view:";
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(16, 296);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(80, 32);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save to .tif";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // saveEpsButton
            // 
            this.saveEpsButton.Location = new System.Drawing.Point(104, 296);
            this.saveEpsButton.Name = "saveEpsButton";
            this.saveEpsButton.Size = new System.Drawing.Size(80, 32);
            this.saveEpsButton.TabIndex = 16;
            this.saveEpsButton.Text = "Save to .eps";
            this.saveEpsButton.Click += new System.EventHandler(this.saveEpsButton_Click);
            // 
            // savePdfButton
            // 
            this.savePdfButton.Location = new System.Drawing.Point(192, 296);
            this.savePdfButton.Name = "savePdfButton";
            this.savePdfButton.Size = new System.Drawing.Size(80, 32);
            this.savePdfButton.TabIndex = 17;
            this.savePdfButton.Text = "Save to .pdf";
            this.savePdfButton.Click += new System.EventHandler(this.savePdfButton_Click);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(312, 8);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(64, 24);
            this.browseButton.TabIndex = 3;
            this.browseButton.Text = "Browse";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(312, 40);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(64, 24);
            this.loadButton.TabIndex = 2;
            this.loadButton.Text = "Load";
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // pathBox
            // 
            this.pathBox.Location = new System.Drawing.Point(8, 8);
            this.pathBox.Name = "pathBox";
            this.pathBox.Size = new System.Drawing.Size(288, 20);
            this.pathBox.TabIndex = 0;
            this.pathBox.Text = "D:\\Programming\\PhylloTree\\data\\treeml-sample.xml";
            // 
            // fileChooser
            // 
            this.fileChooser.InitialDirectory = ".";
            this.fileChooser.RestoreDirectory = true;
            this.fileChooser.Title = "Load tree data file";
            this.fileChooser.FileOk += new System.ComponentModel.CancelEventHandler(this.fileChooser_FileOk);
            // 
            // OptionsDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(400, 566);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OptionsDialog";
            this.Text = "OptionsDialog";
            this.TopMost = true;
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CorrectionFactorNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.individualUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelDistSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSlider)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.angleSlider)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edgeWidth)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nodeSizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minCS)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.level3Number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.level2Number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.level1Number)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		#region interface stuff
		/// <summary>
		/// Slider that controls the angle
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void angleSlider_Scroll(object sender, System.EventArgs e) {
			// The slider counts half degrees: its 0..360 range covers 0..180, and the default 275
			// gives 137.5.
			int theValue = angleSlider.Value;
			float f = theValue/2.0f;
			angleTextBox.Text = Convert.ToString(f);
			// A value picked on the slider matches no preset, so all preset buttons are cleared.
			// A preset's CheckedChanged acts only when its button becomes checked.
			RBangle137_5.Checked = false;
			RBangle21_5.Checked = false;
			RBangle57_5.Checked = false;
			RBangle93.Checked = false;
			
			// Sent after the text and the preset buttons are updated, so a listener that reads the
			// dialog sees a consistent state.
			EventObject e2 = new EventObject("angle");
			e2.FloatValue = f;
			OnChanged(e2);
		}

		/// <summary>
		/// Slider that controls the extra generation factor "C"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cSlider_Scroll(object sender, System.EventArgs e) {
			// The slider counts tenths: 10 gives 1.0 and the maximum 100 gives 10.0.
			int theValue = cSlider.Value;
			float f = theValue/10.0f;
			// Setting the text also runs cTextBox_TextChanged, which parses it and sends its own
			// "c" event with the same value.
			cTextBox.Text = Convert.ToString(f);
			EventObject e3 = new EventObject("c");
			e3.FloatValue = f;
			OnChanged(e3);
		}

		/// <summary>
		/// Reads the specified filepath in the text box. Sends message to
		/// Renderer class that indicates whether or not it's a valid file.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void loadButton_Click(object sender, System.EventArgs e) {
			// A path that does not name an existing file sends nothing and shows no message.
			string s = pathBox.Text;
			if(System.IO.File.Exists(s)) {
				EventObject e2 = new EventObject("loadxml");
				e2.StringValue = s;
				OnChanged(e2);
			}
		}

		private void fileChooser_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
			
		}

        /// <summary>
        /// Shows an Open File Dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void browseButton_Click(object sender, System.EventArgs e) {
            // The window is TopMost, so it is brought forward before the modal file dialog opens
            // with the main form as owner.
            this.BringToFront();
            if (fileChooser.ShowDialog(parent) == DialogResult.OK) {
                // Browsing only fills in the path; the file is loaded when Load is pressed.
                pathBox.Text = fileChooser.FileName;
            }
		}

		/// <summary>
		/// Per-level C editing is enabled exactly when auto spacing is off.
		/// </summary>
		private void autoSpacingCB_CheckedChanged(object sender, System.EventArgs e) {
			if(this.autoSpacingCB.Checked) {
				this.individualCCB.Enabled = false;
				this.individualUD.Enabled = false;
			} else {
				this.individualCCB.Enabled = true;
				this.individualUD.Enabled = true;
			}
			// Sent after the controls are enabled or disabled, carrying the new checked state.
			EventObject e2 = new EventObject("autospacing");
			e2.BoolValue = this.autoSpacingCB.Checked;
			OnChanged(e2);
		}

		private void drawEdgesCB_CheckedChanged(object sender, System.EventArgs e) {
			EventObject e2 = new EventObject("drawedges");
			e2.BoolValue = this.drawEdgesCB.Checked;
			OnChanged(e2);
		}

		private void tetrahedronButton_CheckedChanged(object sender, System.EventArgs e) {
			// Node shapes are sent as one-letter codes: "t" for tetrahedron, "s" for pseudosphere,
			// "c" for cube.
			EventObject e2 = new EventObject("nodetype");
			e2.StringValue = "t";
			OnChanged(e2);
		}

		private void pseudoSphereButton_CheckedChanged(object sender, System.EventArgs e) {
			EventObject e2 = new EventObject("nodetype");
			e2.StringValue = "s";
			OnChanged(e2);
		}

		private void cubeButton_CheckedChanged(object sender, System.EventArgs e) {
			EventObject e2 = new EventObject("nodetype");
			e2.StringValue = "c";
			OnChanged(e2);
		}

		private void RBangle137_5_CheckedChanged(object sender, System.EventArgs e) {
			// This handler also runs when the button is unchecked; only a checked preset acts.
			if(!this.RBangle137_5.Checked)
				return;
			// Setting the slider's Value in code raises no Scroll event, and the angle box has no
			// TextChanged handler, so this preset sends exactly one angle event.
			this.angleTextBox.Text = Convert.ToString(137.5f);
			// Keeps the slider in half degrees: 137.5 becomes 275.
			this.angleSlider.Value = (int)(2.0f*137.5f);
			EventObject e2 = new EventObject("angle");
			e2.FloatValue = 137.5f;
			OnChanged(e2);
		}

		private void RBangle93_CheckedChanged(object sender, System.EventArgs e) {
			if(!this.RBangle93.Checked)
				return;
			this.angleTextBox.Text = Convert.ToString(93.0f);
			this.angleSlider.Value = (int)(2.0f*93.0f);
			EventObject e2 = new EventObject("angle");
			e2.FloatValue = 93.0f;
			OnChanged(e2);
		}

		private void RBangle57_5_CheckedChanged(object sender, System.EventArgs e) {
			if(!this.RBangle57_5.Checked)
				return;
			this.angleTextBox.Text = Convert.ToString(57.5f);
			this.angleSlider.Value = (int)(2.0f*57.5f);
			EventObject e2 = new EventObject("angle");
			e2.FloatValue = 57.5f;
			OnChanged(e2);
		}

		private void RBangle21_5_CheckedChanged(object sender, System.EventArgs e) {
			if(!this.RBangle21_5.Checked)
				return;
			this.angleTextBox.Text = Convert.ToString(21.5f);
			this.angleSlider.Value = (int)(2.0f*21.5f);
			EventObject e2 = new EventObject("angle");
			e2.FloatValue = 21.5f;
			OnChanged(e2);
		}

		private void angleTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Only Enter commits the typed angle; other keys just edit the text.
			if(e.KeyChar == '\r') {
				string text = this.angleTextBox.Text;
				float f;
				try {
					// Parsing follows the current culture, the same culture Convert.ToString uses
					// when the box is refilled.
					f = (float)Convert.ToDouble(text);
					// Typed angles go onto the half-degree slider. Anything above 180 or below 0
					// exceeds the slider range, and TrackBar throws an ArgumentException
					// before the angle is sent.
					this.angleSlider.Value = (int)(2.0f*f);
					// Clearing the presets runs their CheckedChanged handlers, which return at
					// once because the buttons are no longer checked.
					RBangle137_5.Checked = false;
					RBangle21_5.Checked = false;
					RBangle57_5.Checked = false;
					RBangle93.Checked = false;
					EventObject e2 = new EventObject("angle");
					e2.FloatValue = f;
					OnChanged(e2);
				} catch (Exception ex) when (ex is FormatException || ex is ArgumentException) {
					// When the text cannot be parsed or lies outside 0..180, the box is restored
					// from the slider's current angle.
					f = angleSlider.Value/2.0f;
					this.angleTextBox.Text = Convert.ToString(f);
					Console.WriteLine(ex);
				}
			}
		}

		private void RBextendParent_CheckedChanged(object sender, System.EventArgs e) {
			// Node-extend modes are sent as letters under one key: "e" extend parent, "b" below
			// parent, "c" extend curved, "p" extend planar.
			EventObject e2 = new EventObject("extendparent");
			e2.StringValue = "e";
			OnChanged(e2);
		}

		private void RBbelowParent_CheckedChanged(object sender, System.EventArgs e) {
			EventObject e2 = new EventObject("extendparent");
			e2.StringValue = "b";
			OnChanged(e2);
		}

		private void RBExtendParentSameDist_CheckedChanged(object sender, System.EventArgs e) {
			EventObject e2 = new EventObject("extendparent");
			e2.StringValue = "c";
			OnChanged(e2);		
		}

		private void RBExtendParent_SamePlane_CheckedChanged(object sender, System.EventArgs e) {
			EventObject e2 = new EventObject("extendparent");
			e2.StringValue = "p";
			OnChanged(e2);
		}

		private void TBlevelDistance_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// As with the angle box, only Enter commits a typed level distance.
			if(e.KeyChar == '\r') {
				string text = TBlevelDistance.Text;
				try {
					// The typed value goes on as typed; the slider counts tenths, so "3.0" puts
					// it at 30. A value outside the slider's 0..20 throws before it is sent.
					float f = (float)Convert.ToDouble(text);
					levelDistSlider.Value = (int)(10.0f*f);
					EventObject e2 = new EventObject("leveldistance");
					e2.FloatValue = f;
					OnChanged(e2);
				} catch (Exception ex) when (ex is FormatException || ex is ArgumentException) {
					// Restores the box from the slider, in tenths.
					float f = levelDistSlider.Value/10.0f;
					TBlevelDistance.Text = Convert.ToString(f);
					Console.WriteLine(ex);
				}
			}
		}

		private void levelDistSlider_Scroll(object sender, System.EventArgs e) {
			// The slider counts tenths: the default 30 gives 3.0, and the maximum 200 gives 20.0.
			float f = levelDistSlider.Value/10.0f;
			TBlevelDistance.Text = Convert.ToString(f);
			EventObject e2 = new EventObject("leveldistance");
			e2.FloatValue = f;
			OnChanged(e2);
		}

		/// <summary>
		/// Runs on every text change, typed or set in code, so each intermediate text that parses
		/// sends a "c" event.
		/// </summary>
		private void cTextBox_TextChanged(object sender, System.EventArgs e) {
			double d;
			try {
				d = Convert.ToDouble(cTextBox.Text);
			} catch (FormatException ex) {
				// Text that is no number yet, such as an emptied box, sends nothing.
				Console.WriteLine(ex);
				return;
			}
			// The slider ends at 0.0 and 10.0; a C beyond them, as Level 1's per-level value
			// allows, is sent as typed with the slider at its end.
			this.cSlider.Value = Math.Max(cSlider.Minimum, Math.Min(cSlider.Maximum, (int)(d*10)));
			// The typed value is sent unclamped, even when the slider had to stop at an end.
			EventObject e2 = new EventObject("c");
			e2.FloatValue = (float)d;
			OnChanged(e2);
		}

		private void CBDrawAux_CheckedChanged(object sender, System.EventArgs e) {
			EventObject e2 = new EventObject("drawaux");
			e2.BoolValue = CBDrawAux.Checked;
			OnChanged(e2);
		}

		private void edgeColorButton_Click(object sender, System.EventArgs e) {
			// Preloads the dialog with the current button colour.
			colorDialog1.Color = edgeColorButton.BackColor;
			// The dialog's result is not checked, so the colour read next is sent either way.
			colorDialog1.ShowDialog(this);
			Color c = colorDialog1.Color;
			edgeColorButton.BackColor = c;
			// The colour is passed as its red, green and blue bytes, each 0..255.
			ColorRGB crgb = new ColorRGB(c.R,c.G,c.B);
			EventObject e2 = new EventObject("edgecolor");
			e2.ObjectValue = crgb;

			OnChanged(e2);
		}

		private void nodeSizer_ValueChanged(object sender, System.EventArgs e) {
			// The designer sets the increment to 0.01 with two decimal places, so sizes arrive in
			// hundredths.
			float f = (float)this.nodeSizer.Value;
			EventObject e2 = new EventObject("nodesize");
			e2.FloatValue = f;
			OnChanged(e2);
		}

		private void cbLineSmooth_CheckedChanged(object sender, System.EventArgs e) {
			bool b = cbLineSmooth.Checked;
			EventObject e2 = new EventObject("linesmooth");
			e2.BoolValue = b;
			OnChanged(e2);
		}

		private void cbPolygonSmooth_CheckedChanged(object sender, System.EventArgs e) {
			bool b = cbPolygonSmooth.Checked;
			EventObject e2 = new EventObject("polygonsmooth");
			e2.BoolValue = b;
			OnChanged(e2);
		}

		private void edgeWidth_ValueChanged(object sender, System.EventArgs e) {
			float f = (float)this.edgeWidth.Value;
			EventObject e2 = new EventObject("edgewidth");
			e2.FloatValue = f;
			OnChanged(e2);
		}

		private void lightingBox_CheckedChanged(object sender, System.EventArgs e) {
			bool b = lightingBox.Checked;
			EventObject e2 = new EventObject("lighting");
			e2.BoolValue = b;
			OnChanged(e2);
		}

		private void minCS_ValueChanged(object sender, System.EventArgs e) {
			int min = (int)this.minCS.Value;
			int max = (int)this.maxCS.Value;
			// Keeps min below max. The correction sets minCS.Value, which re-enters this handler,
			// so both calls send the corrected value: with max 100 and min 100, min becomes 99.
			if(min >= max)
				this.minCS.Value = max-1;

			EventObject e2 = new EventObject("minCS");
			// Integer bounds are carried in FloatValue.
			e2.FloatValue = (int)this.minCS.Value;
			OnChanged(e2);
		}

		private void maxCS_ValueChanged(object sender, System.EventArgs e) {
			int min = (int)this.minCS.Value; 
			int max = (int)this.maxCS.Value;
			// Mirror of the minCS rule: max is kept above min, and both calls report the
			// corrected value.
			if(max <= min)
				this.maxCS.Value = min+1;

			EventObject e2 = new EventObject("maxCS");
			e2.FloatValue = (int)this.maxCS.Value;
			// The maxCS event also carries the selected colour scale index, or -1 when none is
			// selected, boxed in ObjectValue.
			e2.ObjectValue = this.csBox.SelectedIndex;
			OnChanged(e2);
		}

		private void csBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			// ColorScale's static state is switched first, so the size read next belongs to the
			// new scale.
			ColorScale.setColorScale(this.csBox.SelectedIndex);
			int size = ColorScale.size;
			// The scale size is compared with the range top plus one. With the default maximum of
			// 255, a 256-entry scale takes the else branch.
			if(this.maxCS.Maximum+1 != size) {
				// Resizing can change the Value of both boxes, which runs their handlers and sends
				// "minCS" and "maxCS" events. No "colorscale" event is sent on this branch.
				this.maxCS.Maximum = size-1;
				this.minCS.Maximum = size-1;
				this.minCS.Value = 0;
				this.maxCS.Value = size-1;
			} else {
				// When the range already fits, the scale index is sent directly, carried in
				// FloatValue.
				EventObject e2 = new EventObject("colorscale");
				e2.FloatValue = this.csBox.SelectedIndex;
				OnChanged(e2);
			}
		}

		private void colourTypeCB_SelectedIndexChanged(object sender, System.EventArgs e) {
			EventObject e2 = new EventObject("colortype");
			// Indices follow the item order: 0 By Level, 1 By Subtree, 2 In Subtree, and -1 when
			// nothing is selected.
			e2.FloatValue = this.colourTypeCB.SelectedIndex;
			OnChanged(e2);
		}

		private void individualUD_ValueChanged(object sender, System.EventArgs e) {
			if(!(individualCCB.SelectedIndex == -1)) {
				// Stores the value for the selected level, so setTreeDepth must have run first;
				// the depth it was given fixes which indices are valid. Index 1 also drives the
				// main C controls, so picking Level 1 and typing 2.5 moves cSlider to 25; a value
				// above 10 leaves it at its end.
				individualCs[this.individualCCB.SelectedIndex] = (float)individualUD.Value;
				if(individualCCB.SelectedIndex == 1) {
					this.cTextBox.Text = Convert.ToString((float)individualUD.Value);
					this.cSlider.Value = Math.Min(cSlider.Maximum, (int)((float)individualUD.Value*10));
				}
				EventObject e2 = new EventObject("individualC");
				// The level index goes in IntValue and its C value in FloatValue.
				e2.IntValue =  individualCCB.SelectedIndex;
				e2.FloatValue = (float)individualUD.Value;
				OnChanged(e2);
			}
		}

		private void individualCCB_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Items.Clear in setTreeDepth resets the selection to -1, which lands here, and
			// nothing is copied.
			if(individualCCB.SelectedIndex == -1)
				return;
			// Loading the stored value into the numeric box runs individualUD_ValueChanged when
			// the value differs. That handler writes the same value back and sends an
			// "individualC" event.
			this.individualUD.Value = (decimal)individualCs[individualCCB.SelectedIndex];
		}

		/// <summary>
		/// Depth 3 yields four levels, "Level 0" to "Level 3", each reset to C 1. No event is sent,
		/// and a depth below -1 makes the array size negative, which throws.
		/// </summary>
		public void setTreeDepth(int depth) {
			this.individualCCB.Items.Clear();
			individualCs = new float[depth+1];
			for(int i=0;i<=depth;i++) {
				individualCs[i] = 1;
				individualCCB.Items.Insert(i, "Level " + i);
			}
		}

        private void CorrectionFactorNUD_ValueChanged(object sender, EventArgs e) {
            EventObject eo = new EventObject("correction");
            eo.FloatValue = (float)CorrectionFactorNUD.Value;
            OnChanged(eo);
        }

        private void saveButton_Click(object sender, EventArgs e) {
            // Always sends IntValue 0 under the "savetif" key.
            int type = 0;
            EventObject eo = new EventObject("savetif");
            eo.IntValue = type;
            OnChanged(eo);
        }

        private void saveEpsButton_Click(object sender, EventArgs e) {
            EventObject eo = new EventObject("saveps");
            // The EPS and PDF buttons share the "saveps" key and differ only in the gl2ps format
            // constant sent in IntValue.
            eo.IntValue = (int)gl2ps.Constants.GL2PS_EPS;
            OnChanged(eo);
        }

        private void savePdfButton_Click(object sender, EventArgs e) {
            EventObject eo = new EventObject("saveps");
            eo.IntValue = (int)gl2ps.Constants.GL2PS_PDF;
            OnChanged(eo);
        }
        #endregion

        private void CreateSampleTree_Click(object sender, EventArgs e) {
            // level1Number has a minimum of 1, while the other two counts may be 0. The decimal
            // values are cut to int.
            int numberLevel1Nodes = (int)level1Number.Value;
            int numberLevel2Nodes = (int)level2Number.Value;
            int numberLevel3Nodes = (int)level3Number.Value;

            EventObject eo = new EventObject("sampleTree");
            // The array order follows the labels: children of the level 0 node, then of each level
            // 1 node, then of each level 2 node.
            int[] nodeinfo = { numberLevel1Nodes, numberLevel2Nodes, numberLevel3Nodes };
            eo.ObjectValue = nodeinfo;
            OnChanged(eo);
        }
	}
}
