namespace SimJaguarsControl
{
    partial class MainForm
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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainCameraGroupBox = new System.Windows.Forms.GroupBox();
            this.mainCameraPictureBox = new System.Windows.Forms.PictureBox();
            this.generalGroupBox = new System.Windows.Forms.GroupBox();
            this.drawMaps = new System.Windows.Forms.CheckBox();
            this.drawWaypoints = new System.Windows.Forms.CheckBox();
            this.emergencyStopButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.simJaguar1GroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.sSimPoseX = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.sSimPoseY = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.sSimPoseZ = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.sSimYaw = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.sSimPitch = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.sSimRoll = new System.Windows.Forms.TextBox();
            this.SimJaguar1CamDisplay = new System.Windows.Forms.CheckBox();
            this.SimJaguar1LaserDisplay = new System.Windows.Forms.CheckBox();
            this.SimJaguar1IMUDisplay = new System.Windows.Forms.CheckBox();
            this.sSimJaguarCamera = new System.Windows.Forms.PictureBox();
            this.sLaserPictureBox = new System.Windows.Forms.PictureBox();
            this.sPictureBoxYaw = new System.Windows.Forms.PictureBox();
            this.sPictureBoxPitch = new System.Windows.Forms.PictureBox();
            this.sPictureBoxRoll = new System.Windows.Forms.PictureBox();
            this.textBoxYaw = new System.Windows.Forms.TextBox();
            this.textBoxPitch = new System.Windows.Forms.TextBox();
            this.textBoxRoll = new System.Windows.Forms.TextBox();
            this.sMapPictureBox = new System.Windows.Forms.PictureBox();
            this.manualControlCheckBox = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.sLeftWheelsSpeedTrackBar = new System.Windows.Forms.TrackBar();
            this.label9 = new System.Windows.Forms.Label();
            this.sRightWheelsSpeedTrackBar = new System.Windows.Forms.TrackBar();
            this.label10 = new System.Windows.Forms.Label();
            this.sDrivingSpeedTrackBar = new System.Windows.Forms.TrackBar();
            this.label11 = new System.Windows.Forms.Label();
            this.sSteeringSpeedTrackBar = new System.Windows.Forms.TrackBar();
            this.simJaguar2GroupBox = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.sSimPoseX2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.sSimPoseY2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.sSimPoseZ2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.sSimYaw2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.sSimPitch2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.sSimRoll2 = new System.Windows.Forms.TextBox();
            this.SimJaguar2CamDisplay = new System.Windows.Forms.CheckBox();
            this.SimJaguar2LaserDisplay = new System.Windows.Forms.CheckBox();
            this.SimJaguar2IMUDisplay = new System.Windows.Forms.CheckBox();
            this.sSimJaguarCamera2 = new System.Windows.Forms.PictureBox();
            this.sLaserPictureBox2 = new System.Windows.Forms.PictureBox();
            this.sPictureBoxYaw2 = new System.Windows.Forms.PictureBox();
            this.sPictureBoxPitch2 = new System.Windows.Forms.PictureBox();
            this.sPictureBoxRoll2 = new System.Windows.Forms.PictureBox();
            this.textBoxYaw2 = new System.Windows.Forms.TextBox();
            this.textBoxPitch2 = new System.Windows.Forms.TextBox();
            this.textBoxRoll2 = new System.Windows.Forms.TextBox();
            this.sMapPictureBox2 = new System.Windows.Forms.PictureBox();
            this.manualControlCheckBox2 = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.sLeftWheelsSpeedTrackBar2 = new System.Windows.Forms.TrackBar();
            this.label19 = new System.Windows.Forms.Label();
            this.sRightWheelsSpeedTrackBar2 = new System.Windows.Forms.TrackBar();
            this.label20 = new System.Windows.Forms.Label();
            this.sDrivingSpeedTrackBar2 = new System.Windows.Forms.TrackBar();
            this.label21 = new System.Windows.Forms.Label();
            this.sSteeringSpeedTrackBar2 = new System.Windows.Forms.TrackBar();
            this.simJaguar3GroupBox = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.sSimPoseX3 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.sSimPoseY3 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.sSimPoseZ3 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.sSimYaw3 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.sSimPitch3 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.sSimRoll3 = new System.Windows.Forms.TextBox();
            this.SimJaguar3CamDisplay = new System.Windows.Forms.CheckBox();
            this.SimJaguar3LaserDisplay = new System.Windows.Forms.CheckBox();
            this.SimJaguar3IMUDisplay = new System.Windows.Forms.CheckBox();
            this.sSimJaguarCamera3 = new System.Windows.Forms.PictureBox();
            this.sLaserPictureBox3 = new System.Windows.Forms.PictureBox();
            this.sPictureBoxYaw3 = new System.Windows.Forms.PictureBox();
            this.sPictureBoxPitch3 = new System.Windows.Forms.PictureBox();
            this.sPictureBoxRoll3 = new System.Windows.Forms.PictureBox();
            this.textBoxYaw3 = new System.Windows.Forms.TextBox();
            this.textBoxPitch3 = new System.Windows.Forms.TextBox();
            this.textBoxRoll3 = new System.Windows.Forms.TextBox();
            this.sMapPictureBox3 = new System.Windows.Forms.PictureBox();
            this.manualControlCheckBox3 = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.sLeftWheelsSpeedTrackBar3 = new System.Windows.Forms.TrackBar();
            this.label29 = new System.Windows.Forms.Label();
            this.sRightWheelsSpeedTrackBar3 = new System.Windows.Forms.TrackBar();
            this.label30 = new System.Windows.Forms.Label();
            this.sDrivingSpeedTrackBar3 = new System.Windows.Forms.TrackBar();
            this.label31 = new System.Windows.Forms.Label();
            this.sSteeringSpeedTrackBar3 = new System.Windows.Forms.TrackBar();
            this.mainCameraGroupBox.SuspendLayout();
            this.generalGroupBox.SuspendLayout();
            this.simJaguar1GroupBox.SuspendLayout();
            this.simJaguar2GroupBox.SuspendLayout();
            this.simJaguar3GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainCameraPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sSimJaguarCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLaserPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxYaw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxPitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxRoll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sMapPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sSimJaguarCamera2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLaserPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxYaw2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxPitch2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxRoll2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sMapPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sSimJaguarCamera3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLaserPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxYaw3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxPitch3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxRoll3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sMapPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLeftWheelsSpeedTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sRightWheelsSpeedTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sDrivingSpeedTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sSteeringSpeedTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLeftWheelsSpeedTrackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sRightWheelsSpeedTrackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sDrivingSpeedTrackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sSteeringSpeedTrackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLeftWheelsSpeedTrackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sRightWheelsSpeedTrackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sDrivingSpeedTrackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sSteeringSpeedTrackBar3)).BeginInit();
            this.SuspendLayout();
            // 
            // mainCameraGroupBox
            // 
            this.mainCameraGroupBox.Controls.Add(this.mainCameraPictureBox);
            this.mainCameraGroupBox.Location = new System.Drawing.Point(8, 4);
            this.mainCameraGroupBox.Name = "mainCameraGroupBox";
            this.mainCameraGroupBox.Size = new System.Drawing.Size(332, 256);
            this.mainCameraGroupBox.TabIndex = 0;
            this.mainCameraGroupBox.TabStop = false;
            this.mainCameraGroupBox.Text = "Main camera";
            // 
            // mainCameraPictureBox
            // 
            this.mainCameraPictureBox.BackColor = System.Drawing.Color.Black;
            this.mainCameraPictureBox.Location = new System.Drawing.Point(6, 16);
            this.mainCameraPictureBox.Name = "mainCameraPictureBox";
            this.mainCameraPictureBox.Size = new System.Drawing.Size(320, 234);
            this.mainCameraPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mainCameraPictureBox.TabIndex = 0;
            this.mainCameraPictureBox.TabStop = false;
            this.mainCameraPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainCameraPictureBox_MouseDown);
            this.mainCameraPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainCameraPictureBox_MouseMove);
            this.mainCameraPictureBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.mainCameraPictureBox_MouseWheel);
            // 
            // generalGroupBox
            // 
            this.generalGroupBox.Controls.Add(this.drawMaps);
            this.generalGroupBox.Controls.Add(this.drawWaypoints);
            this.generalGroupBox.Controls.Add(this.emergencyStopButton);
            this.generalGroupBox.Controls.Add(this.label1);
            this.generalGroupBox.Location = new System.Drawing.Point(346, 4);
            this.generalGroupBox.Name = "generalGroupBox";
            this.generalGroupBox.Size = new System.Drawing.Size(320, 256);
            this.generalGroupBox.TabIndex = 1;
            this.generalGroupBox.TabStop = false;
            this.generalGroupBox.Text = "All robots";
            // 
            // drawMaps
            // 
            this.drawMaps.AutoSize = true;
            this.drawMaps.Checked = true;
            this.drawMaps.CheckState = System.Windows.Forms.CheckState.Checked;
            this.drawMaps.Location = new System.Drawing.Point(10, 22);
            this.drawMaps.Name = "drawMaps";
            this.drawMaps.Size = new System.Drawing.Size(80, 17);
            this.drawMaps.TabIndex = 0;
            this.drawMaps.Text = "Draw maps";
            this.drawMaps.UseVisualStyleBackColor = true;
            // 
            // drawWaypoints
            // 
            this.drawWaypoints.AutoSize = true;
            this.drawWaypoints.Checked = true;
            this.drawWaypoints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.drawWaypoints.Location = new System.Drawing.Point(10, 46);
            this.drawWaypoints.Name = "drawWaypoints";
            this.drawWaypoints.Size = new System.Drawing.Size(104, 17);
            this.drawWaypoints.TabIndex = 1;
            this.drawWaypoints.Text = "Draw waypoints";
            this.drawWaypoints.UseVisualStyleBackColor = true;
            // 
            // emergencyStopButton
            // 
            this.emergencyStopButton.Location = new System.Drawing.Point(10, 80);
            this.emergencyStopButton.Name = "emergencyStopButton";
            this.emergencyStopButton.Size = new System.Drawing.Size(150, 40);
            this.emergencyStopButton.TabIndex = 2;
            this.emergencyStopButton.Text = "Emergency Stop";
            this.emergencyStopButton.UseVisualStyleBackColor = true;
            this.emergencyStopButton.Click += new System.EventHandler(this.emergencyStopButton_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 136);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 40);
            this.label1.TabIndex = 3;
            this.label1.Text = "Drag the main camera picture to turn the view; roll the mouse wheel over it to zoom.";
            // 
            // simJaguar1GroupBox
            // 
            this.simJaguar1GroupBox.Controls.Add(this.label2);
            this.simJaguar1GroupBox.Controls.Add(this.sSimPoseX);
            this.simJaguar1GroupBox.Controls.Add(this.label3);
            this.simJaguar1GroupBox.Controls.Add(this.sSimPoseY);
            this.simJaguar1GroupBox.Controls.Add(this.label4);
            this.simJaguar1GroupBox.Controls.Add(this.sSimPoseZ);
            this.simJaguar1GroupBox.Controls.Add(this.label5);
            this.simJaguar1GroupBox.Controls.Add(this.sSimYaw);
            this.simJaguar1GroupBox.Controls.Add(this.label6);
            this.simJaguar1GroupBox.Controls.Add(this.sSimPitch);
            this.simJaguar1GroupBox.Controls.Add(this.label7);
            this.simJaguar1GroupBox.Controls.Add(this.sSimRoll);
            this.simJaguar1GroupBox.Controls.Add(this.SimJaguar1CamDisplay);
            this.simJaguar1GroupBox.Controls.Add(this.SimJaguar1LaserDisplay);
            this.simJaguar1GroupBox.Controls.Add(this.SimJaguar1IMUDisplay);
            this.simJaguar1GroupBox.Controls.Add(this.sSimJaguarCamera);
            this.simJaguar1GroupBox.Controls.Add(this.sLaserPictureBox);
            this.simJaguar1GroupBox.Controls.Add(this.sPictureBoxYaw);
            this.simJaguar1GroupBox.Controls.Add(this.sPictureBoxPitch);
            this.simJaguar1GroupBox.Controls.Add(this.sPictureBoxRoll);
            this.simJaguar1GroupBox.Controls.Add(this.textBoxYaw);
            this.simJaguar1GroupBox.Controls.Add(this.textBoxPitch);
            this.simJaguar1GroupBox.Controls.Add(this.textBoxRoll);
            this.simJaguar1GroupBox.Controls.Add(this.sMapPictureBox);
            this.simJaguar1GroupBox.Controls.Add(this.manualControlCheckBox);
            this.simJaguar1GroupBox.Controls.Add(this.label8);
            this.simJaguar1GroupBox.Controls.Add(this.sLeftWheelsSpeedTrackBar);
            this.simJaguar1GroupBox.Controls.Add(this.label9);
            this.simJaguar1GroupBox.Controls.Add(this.sRightWheelsSpeedTrackBar);
            this.simJaguar1GroupBox.Controls.Add(this.label10);
            this.simJaguar1GroupBox.Controls.Add(this.sDrivingSpeedTrackBar);
            this.simJaguar1GroupBox.Controls.Add(this.label11);
            this.simJaguar1GroupBox.Controls.Add(this.sSteeringSpeedTrackBar);
            this.simJaguar1GroupBox.Location = new System.Drawing.Point(8, 264);
            this.simJaguar1GroupBox.Name = "simJaguar1GroupBox";
            this.simJaguar1GroupBox.Size = new System.Drawing.Size(398, 560);
            this.simJaguar1GroupBox.TabIndex = 2;
            this.simJaguar1GroupBox.TabStop = false;
            this.simJaguar1GroupBox.Text = "SimJaguar 1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 25);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "X";
            // 
            // sSimPoseX
            // 
            this.sSimPoseX.Location = new System.Drawing.Point(40, 22);
            this.sSimPoseX.Name = "sSimPoseX";
            this.sSimPoseX.ReadOnly = true;
            this.sSimPoseX.Size = new System.Drawing.Size(44, 20);
            this.sSimPoseX.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(90, 25);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "Y";
            // 
            // sSimPoseY
            // 
            this.sSimPoseY.Location = new System.Drawing.Point(124, 22);
            this.sSimPoseY.Name = "sSimPoseY";
            this.sSimPoseY.ReadOnly = true;
            this.sSimPoseY.Size = new System.Drawing.Size(44, 20);
            this.sSimPoseY.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(174, 25);
            this.label4.Name = "label4";
            this.label4.TabIndex = 4;
            this.label4.Text = "Z";
            // 
            // sSimPoseZ
            // 
            this.sSimPoseZ.Location = new System.Drawing.Point(208, 22);
            this.sSimPoseZ.Name = "sSimPoseZ";
            this.sSimPoseZ.ReadOnly = true;
            this.sSimPoseZ.Size = new System.Drawing.Size(44, 20);
            this.sSimPoseZ.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 51);
            this.label5.Name = "label5";
            this.label5.TabIndex = 6;
            this.label5.Text = "Yaw";
            // 
            // sSimYaw
            // 
            this.sSimYaw.Location = new System.Drawing.Point(40, 48);
            this.sSimYaw.Name = "sSimYaw";
            this.sSimYaw.ReadOnly = true;
            this.sSimYaw.Size = new System.Drawing.Size(44, 20);
            this.sSimYaw.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(90, 51);
            this.label6.Name = "label6";
            this.label6.TabIndex = 8;
            this.label6.Text = "Pitch";
            // 
            // sSimPitch
            // 
            this.sSimPitch.Location = new System.Drawing.Point(124, 48);
            this.sSimPitch.Name = "sSimPitch";
            this.sSimPitch.ReadOnly = true;
            this.sSimPitch.Size = new System.Drawing.Size(44, 20);
            this.sSimPitch.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(174, 51);
            this.label7.Name = "label7";
            this.label7.TabIndex = 10;
            this.label7.Text = "Roll";
            // 
            // sSimRoll
            // 
            this.sSimRoll.Location = new System.Drawing.Point(208, 48);
            this.sSimRoll.Name = "sSimRoll";
            this.sSimRoll.ReadOnly = true;
            this.sSimRoll.Size = new System.Drawing.Size(44, 20);
            this.sSimRoll.TabIndex = 11;
            // 
            // SimJaguar1CamDisplay
            // 
            this.SimJaguar1CamDisplay.AutoSize = true;
            this.SimJaguar1CamDisplay.Checked = true;
            this.SimJaguar1CamDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SimJaguar1CamDisplay.Location = new System.Drawing.Point(262, 20);
            this.SimJaguar1CamDisplay.Name = "SimJaguar1CamDisplay";
            this.SimJaguar1CamDisplay.Size = new System.Drawing.Size(64, 17);
            this.SimJaguar1CamDisplay.TabIndex = 12;
            this.SimJaguar1CamDisplay.Text = "Camera";
            this.SimJaguar1CamDisplay.UseVisualStyleBackColor = true;
            // 
            // SimJaguar1LaserDisplay
            // 
            this.SimJaguar1LaserDisplay.AutoSize = true;
            this.SimJaguar1LaserDisplay.Checked = true;
            this.SimJaguar1LaserDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SimJaguar1LaserDisplay.Location = new System.Drawing.Point(262, 42);
            this.SimJaguar1LaserDisplay.Name = "SimJaguar1LaserDisplay";
            this.SimJaguar1LaserDisplay.Size = new System.Drawing.Size(52, 17);
            this.SimJaguar1LaserDisplay.TabIndex = 13;
            this.SimJaguar1LaserDisplay.Text = "Laser";
            this.SimJaguar1LaserDisplay.UseVisualStyleBackColor = true;
            // 
            // SimJaguar1IMUDisplay
            // 
            this.SimJaguar1IMUDisplay.AutoSize = true;
            this.SimJaguar1IMUDisplay.Checked = true;
            this.SimJaguar1IMUDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SimJaguar1IMUDisplay.Location = new System.Drawing.Point(262, 64);
            this.SimJaguar1IMUDisplay.Name = "SimJaguar1IMUDisplay";
            this.SimJaguar1IMUDisplay.Size = new System.Drawing.Size(100, 17);
            this.SimJaguar1IMUDisplay.TabIndex = 14;
            this.SimJaguar1IMUDisplay.Text = "Yaw, pitch, roll";
            this.SimJaguar1IMUDisplay.UseVisualStyleBackColor = true;
            // 
            // sSimJaguarCamera
            // 
            this.sSimJaguarCamera.BackColor = System.Drawing.Color.Black;
            this.sSimJaguarCamera.Location = new System.Drawing.Point(6, 90);
            this.sSimJaguarCamera.Name = "sSimJaguarCamera";
            this.sSimJaguarCamera.Size = new System.Drawing.Size(190, 147);
            this.sSimJaguarCamera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.sSimJaguarCamera.TabIndex = 15;
            this.sSimJaguarCamera.TabStop = false;
            // 
            // sLaserPictureBox
            // 
            this.sLaserPictureBox.BackColor = System.Drawing.Color.Black;
            this.sLaserPictureBox.Location = new System.Drawing.Point(202, 90);
            this.sLaserPictureBox.Name = "sLaserPictureBox";
            this.sLaserPictureBox.Size = new System.Drawing.Size(190, 147);
            this.sLaserPictureBox.TabIndex = 16;
            this.sLaserPictureBox.TabStop = false;
            // 
            // sPictureBoxYaw
            // 
            this.sPictureBoxYaw.BackColor = System.Drawing.Color.LightGray;
            this.sPictureBoxYaw.Location = new System.Drawing.Point(6, 243);
            this.sPictureBoxYaw.Name = "sPictureBoxYaw";
            this.sPictureBoxYaw.Size = new System.Drawing.Size(80, 80);
            this.sPictureBoxYaw.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.sPictureBoxYaw.TabIndex = 17;
            this.sPictureBoxYaw.TabStop = false;
            // 
            // sPictureBoxPitch
            // 
            this.sPictureBoxPitch.BackColor = System.Drawing.Color.LightGray;
            this.sPictureBoxPitch.Location = new System.Drawing.Point(92, 243);
            this.sPictureBoxPitch.Name = "sPictureBoxPitch";
            this.sPictureBoxPitch.Size = new System.Drawing.Size(80, 80);
            this.sPictureBoxPitch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.sPictureBoxPitch.TabIndex = 18;
            this.sPictureBoxPitch.TabStop = false;
            // 
            // sPictureBoxRoll
            // 
            this.sPictureBoxRoll.BackColor = System.Drawing.Color.LightGray;
            this.sPictureBoxRoll.Location = new System.Drawing.Point(178, 243);
            this.sPictureBoxRoll.Name = "sPictureBoxRoll";
            this.sPictureBoxRoll.Size = new System.Drawing.Size(80, 80);
            this.sPictureBoxRoll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.sPictureBoxRoll.TabIndex = 19;
            this.sPictureBoxRoll.TabStop = false;
            // 
            // textBoxYaw
            // 
            this.textBoxYaw.Location = new System.Drawing.Point(6, 327);
            this.textBoxYaw.Name = "textBoxYaw";
            this.textBoxYaw.ReadOnly = true;
            this.textBoxYaw.Size = new System.Drawing.Size(80, 20);
            this.textBoxYaw.TabIndex = 20;
            // 
            // textBoxPitch
            // 
            this.textBoxPitch.Location = new System.Drawing.Point(92, 327);
            this.textBoxPitch.Name = "textBoxPitch";
            this.textBoxPitch.ReadOnly = true;
            this.textBoxPitch.Size = new System.Drawing.Size(80, 20);
            this.textBoxPitch.TabIndex = 21;
            // 
            // textBoxRoll
            // 
            this.textBoxRoll.Location = new System.Drawing.Point(178, 327);
            this.textBoxRoll.Name = "textBoxRoll";
            this.textBoxRoll.ReadOnly = true;
            this.textBoxRoll.Size = new System.Drawing.Size(80, 20);
            this.textBoxRoll.TabIndex = 22;
            // 
            // sMapPictureBox
            // 
            this.sMapPictureBox.BackColor = System.Drawing.Color.Gray;
            this.sMapPictureBox.Location = new System.Drawing.Point(264, 243);
            this.sMapPictureBox.Name = "sMapPictureBox";
            this.sMapPictureBox.Size = new System.Drawing.Size(128, 128);
            this.sMapPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.sMapPictureBox.TabIndex = 23;
            this.sMapPictureBox.TabStop = false;
            // 
            // manualControlCheckBox
            // 
            this.manualControlCheckBox.AutoSize = true;
            this.manualControlCheckBox.Location = new System.Drawing.Point(6, 360);
            this.manualControlCheckBox.Name = "manualControlCheckBox";
            this.manualControlCheckBox.Size = new System.Drawing.Size(98, 17);
            this.manualControlCheckBox.TabIndex = 24;
            this.manualControlCheckBox.Text = "Manual control";
            this.manualControlCheckBox.UseVisualStyleBackColor = true;
            this.manualControlCheckBox.CheckedChanged += new System.EventHandler(this.manualControlCheckBox_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 398);
            this.label8.Name = "label8";
            this.label8.TabIndex = 25;
            this.label8.Text = "Left wheels";
            // 
            // sLeftWheelsSpeedTrackBar
            // 
            this.sLeftWheelsSpeedTrackBar.AutoSize = false;
            this.sLeftWheelsSpeedTrackBar.Location = new System.Drawing.Point(100, 390);
            this.sLeftWheelsSpeedTrackBar.Maximum = 100;
            this.sLeftWheelsSpeedTrackBar.Minimum = -100;
            this.sLeftWheelsSpeedTrackBar.Name = "sLeftWheelsSpeedTrackBar";
            this.sLeftWheelsSpeedTrackBar.Size = new System.Drawing.Size(292, 40);
            this.sLeftWheelsSpeedTrackBar.TabIndex = 26;
            this.sLeftWheelsSpeedTrackBar.TickFrequency = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 438);
            this.label9.Name = "label9";
            this.label9.TabIndex = 27;
            this.label9.Text = "Right wheels";
            // 
            // sRightWheelsSpeedTrackBar
            // 
            this.sRightWheelsSpeedTrackBar.AutoSize = false;
            this.sRightWheelsSpeedTrackBar.Location = new System.Drawing.Point(100, 430);
            this.sRightWheelsSpeedTrackBar.Maximum = 100;
            this.sRightWheelsSpeedTrackBar.Minimum = -100;
            this.sRightWheelsSpeedTrackBar.Name = "sRightWheelsSpeedTrackBar";
            this.sRightWheelsSpeedTrackBar.Size = new System.Drawing.Size(292, 40);
            this.sRightWheelsSpeedTrackBar.TabIndex = 28;
            this.sRightWheelsSpeedTrackBar.TickFrequency = 10;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 478);
            this.label10.Name = "label10";
            this.label10.TabIndex = 29;
            this.label10.Text = "Driving";
            // 
            // sDrivingSpeedTrackBar
            // 
            this.sDrivingSpeedTrackBar.AutoSize = false;
            this.sDrivingSpeedTrackBar.Location = new System.Drawing.Point(100, 470);
            this.sDrivingSpeedTrackBar.Maximum = 100;
            this.sDrivingSpeedTrackBar.Minimum = -100;
            this.sDrivingSpeedTrackBar.Name = "sDrivingSpeedTrackBar";
            this.sDrivingSpeedTrackBar.Size = new System.Drawing.Size(292, 40);
            this.sDrivingSpeedTrackBar.TabIndex = 30;
            this.sDrivingSpeedTrackBar.TickFrequency = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 518);
            this.label11.Name = "label11";
            this.label11.TabIndex = 31;
            this.label11.Text = "Steering";
            // 
            // sSteeringSpeedTrackBar
            // 
            this.sSteeringSpeedTrackBar.AutoSize = false;
            this.sSteeringSpeedTrackBar.Location = new System.Drawing.Point(100, 510);
            this.sSteeringSpeedTrackBar.Maximum = 100;
            this.sSteeringSpeedTrackBar.Minimum = -100;
            this.sSteeringSpeedTrackBar.Name = "sSteeringSpeedTrackBar";
            this.sSteeringSpeedTrackBar.Size = new System.Drawing.Size(292, 40);
            this.sSteeringSpeedTrackBar.TabIndex = 32;
            this.sSteeringSpeedTrackBar.TickFrequency = 10;
            // 
            // simJaguar2GroupBox
            // 
            this.simJaguar2GroupBox.Controls.Add(this.label12);
            this.simJaguar2GroupBox.Controls.Add(this.sSimPoseX2);
            this.simJaguar2GroupBox.Controls.Add(this.label13);
            this.simJaguar2GroupBox.Controls.Add(this.sSimPoseY2);
            this.simJaguar2GroupBox.Controls.Add(this.label14);
            this.simJaguar2GroupBox.Controls.Add(this.sSimPoseZ2);
            this.simJaguar2GroupBox.Controls.Add(this.label15);
            this.simJaguar2GroupBox.Controls.Add(this.sSimYaw2);
            this.simJaguar2GroupBox.Controls.Add(this.label16);
            this.simJaguar2GroupBox.Controls.Add(this.sSimPitch2);
            this.simJaguar2GroupBox.Controls.Add(this.label17);
            this.simJaguar2GroupBox.Controls.Add(this.sSimRoll2);
            this.simJaguar2GroupBox.Controls.Add(this.SimJaguar2CamDisplay);
            this.simJaguar2GroupBox.Controls.Add(this.SimJaguar2LaserDisplay);
            this.simJaguar2GroupBox.Controls.Add(this.SimJaguar2IMUDisplay);
            this.simJaguar2GroupBox.Controls.Add(this.sSimJaguarCamera2);
            this.simJaguar2GroupBox.Controls.Add(this.sLaserPictureBox2);
            this.simJaguar2GroupBox.Controls.Add(this.sPictureBoxYaw2);
            this.simJaguar2GroupBox.Controls.Add(this.sPictureBoxPitch2);
            this.simJaguar2GroupBox.Controls.Add(this.sPictureBoxRoll2);
            this.simJaguar2GroupBox.Controls.Add(this.textBoxYaw2);
            this.simJaguar2GroupBox.Controls.Add(this.textBoxPitch2);
            this.simJaguar2GroupBox.Controls.Add(this.textBoxRoll2);
            this.simJaguar2GroupBox.Controls.Add(this.sMapPictureBox2);
            this.simJaguar2GroupBox.Controls.Add(this.manualControlCheckBox2);
            this.simJaguar2GroupBox.Controls.Add(this.label18);
            this.simJaguar2GroupBox.Controls.Add(this.sLeftWheelsSpeedTrackBar2);
            this.simJaguar2GroupBox.Controls.Add(this.label19);
            this.simJaguar2GroupBox.Controls.Add(this.sRightWheelsSpeedTrackBar2);
            this.simJaguar2GroupBox.Controls.Add(this.label20);
            this.simJaguar2GroupBox.Controls.Add(this.sDrivingSpeedTrackBar2);
            this.simJaguar2GroupBox.Controls.Add(this.label21);
            this.simJaguar2GroupBox.Controls.Add(this.sSteeringSpeedTrackBar2);
            this.simJaguar2GroupBox.Location = new System.Drawing.Point(412, 264);
            this.simJaguar2GroupBox.Name = "simJaguar2GroupBox";
            this.simJaguar2GroupBox.Size = new System.Drawing.Size(398, 560);
            this.simJaguar2GroupBox.TabIndex = 3;
            this.simJaguar2GroupBox.TabStop = false;
            this.simJaguar2GroupBox.Text = "SimJaguar 2";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 25);
            this.label12.Name = "label12";
            this.label12.TabIndex = 0;
            this.label12.Text = "X";
            // 
            // sSimPoseX2
            // 
            this.sSimPoseX2.Location = new System.Drawing.Point(40, 22);
            this.sSimPoseX2.Name = "sSimPoseX2";
            this.sSimPoseX2.ReadOnly = true;
            this.sSimPoseX2.Size = new System.Drawing.Size(44, 20);
            this.sSimPoseX2.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(90, 25);
            this.label13.Name = "label13";
            this.label13.TabIndex = 2;
            this.label13.Text = "Y";
            // 
            // sSimPoseY2
            // 
            this.sSimPoseY2.Location = new System.Drawing.Point(124, 22);
            this.sSimPoseY2.Name = "sSimPoseY2";
            this.sSimPoseY2.ReadOnly = true;
            this.sSimPoseY2.Size = new System.Drawing.Size(44, 20);
            this.sSimPoseY2.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(174, 25);
            this.label14.Name = "label14";
            this.label14.TabIndex = 4;
            this.label14.Text = "Z";
            // 
            // sSimPoseZ2
            // 
            this.sSimPoseZ2.Location = new System.Drawing.Point(208, 22);
            this.sSimPoseZ2.Name = "sSimPoseZ2";
            this.sSimPoseZ2.ReadOnly = true;
            this.sSimPoseZ2.Size = new System.Drawing.Size(44, 20);
            this.sSimPoseZ2.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 51);
            this.label15.Name = "label15";
            this.label15.TabIndex = 6;
            this.label15.Text = "Yaw";
            // 
            // sSimYaw2
            // 
            this.sSimYaw2.Location = new System.Drawing.Point(40, 48);
            this.sSimYaw2.Name = "sSimYaw2";
            this.sSimYaw2.ReadOnly = true;
            this.sSimYaw2.Size = new System.Drawing.Size(44, 20);
            this.sSimYaw2.TabIndex = 7;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(90, 51);
            this.label16.Name = "label16";
            this.label16.TabIndex = 8;
            this.label16.Text = "Pitch";
            // 
            // sSimPitch2
            // 
            this.sSimPitch2.Location = new System.Drawing.Point(124, 48);
            this.sSimPitch2.Name = "sSimPitch2";
            this.sSimPitch2.ReadOnly = true;
            this.sSimPitch2.Size = new System.Drawing.Size(44, 20);
            this.sSimPitch2.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(174, 51);
            this.label17.Name = "label17";
            this.label17.TabIndex = 10;
            this.label17.Text = "Roll";
            // 
            // sSimRoll2
            // 
            this.sSimRoll2.Location = new System.Drawing.Point(208, 48);
            this.sSimRoll2.Name = "sSimRoll2";
            this.sSimRoll2.ReadOnly = true;
            this.sSimRoll2.Size = new System.Drawing.Size(44, 20);
            this.sSimRoll2.TabIndex = 11;
            // 
            // SimJaguar2CamDisplay
            // 
            this.SimJaguar2CamDisplay.AutoSize = true;
            this.SimJaguar2CamDisplay.Checked = true;
            this.SimJaguar2CamDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SimJaguar2CamDisplay.Location = new System.Drawing.Point(262, 20);
            this.SimJaguar2CamDisplay.Name = "SimJaguar2CamDisplay";
            this.SimJaguar2CamDisplay.Size = new System.Drawing.Size(64, 17);
            this.SimJaguar2CamDisplay.TabIndex = 12;
            this.SimJaguar2CamDisplay.Text = "Camera";
            this.SimJaguar2CamDisplay.UseVisualStyleBackColor = true;
            // 
            // SimJaguar2LaserDisplay
            // 
            this.SimJaguar2LaserDisplay.AutoSize = true;
            this.SimJaguar2LaserDisplay.Checked = true;
            this.SimJaguar2LaserDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SimJaguar2LaserDisplay.Location = new System.Drawing.Point(262, 42);
            this.SimJaguar2LaserDisplay.Name = "SimJaguar2LaserDisplay";
            this.SimJaguar2LaserDisplay.Size = new System.Drawing.Size(52, 17);
            this.SimJaguar2LaserDisplay.TabIndex = 13;
            this.SimJaguar2LaserDisplay.Text = "Laser";
            this.SimJaguar2LaserDisplay.UseVisualStyleBackColor = true;
            // 
            // SimJaguar2IMUDisplay
            // 
            this.SimJaguar2IMUDisplay.AutoSize = true;
            this.SimJaguar2IMUDisplay.Checked = true;
            this.SimJaguar2IMUDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SimJaguar2IMUDisplay.Location = new System.Drawing.Point(262, 64);
            this.SimJaguar2IMUDisplay.Name = "SimJaguar2IMUDisplay";
            this.SimJaguar2IMUDisplay.Size = new System.Drawing.Size(100, 17);
            this.SimJaguar2IMUDisplay.TabIndex = 14;
            this.SimJaguar2IMUDisplay.Text = "Yaw, pitch, roll";
            this.SimJaguar2IMUDisplay.UseVisualStyleBackColor = true;
            // 
            // sSimJaguarCamera2
            // 
            this.sSimJaguarCamera2.BackColor = System.Drawing.Color.Black;
            this.sSimJaguarCamera2.Location = new System.Drawing.Point(6, 90);
            this.sSimJaguarCamera2.Name = "sSimJaguarCamera2";
            this.sSimJaguarCamera2.Size = new System.Drawing.Size(190, 147);
            this.sSimJaguarCamera2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.sSimJaguarCamera2.TabIndex = 15;
            this.sSimJaguarCamera2.TabStop = false;
            // 
            // sLaserPictureBox2
            // 
            this.sLaserPictureBox2.BackColor = System.Drawing.Color.Black;
            this.sLaserPictureBox2.Location = new System.Drawing.Point(202, 90);
            this.sLaserPictureBox2.Name = "sLaserPictureBox2";
            this.sLaserPictureBox2.Size = new System.Drawing.Size(190, 147);
            this.sLaserPictureBox2.TabIndex = 16;
            this.sLaserPictureBox2.TabStop = false;
            // 
            // sPictureBoxYaw2
            // 
            this.sPictureBoxYaw2.BackColor = System.Drawing.Color.LightGray;
            this.sPictureBoxYaw2.Location = new System.Drawing.Point(6, 243);
            this.sPictureBoxYaw2.Name = "sPictureBoxYaw2";
            this.sPictureBoxYaw2.Size = new System.Drawing.Size(80, 80);
            this.sPictureBoxYaw2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.sPictureBoxYaw2.TabIndex = 17;
            this.sPictureBoxYaw2.TabStop = false;
            // 
            // sPictureBoxPitch2
            // 
            this.sPictureBoxPitch2.BackColor = System.Drawing.Color.LightGray;
            this.sPictureBoxPitch2.Location = new System.Drawing.Point(92, 243);
            this.sPictureBoxPitch2.Name = "sPictureBoxPitch2";
            this.sPictureBoxPitch2.Size = new System.Drawing.Size(80, 80);
            this.sPictureBoxPitch2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.sPictureBoxPitch2.TabIndex = 18;
            this.sPictureBoxPitch2.TabStop = false;
            // 
            // sPictureBoxRoll2
            // 
            this.sPictureBoxRoll2.BackColor = System.Drawing.Color.LightGray;
            this.sPictureBoxRoll2.Location = new System.Drawing.Point(178, 243);
            this.sPictureBoxRoll2.Name = "sPictureBoxRoll2";
            this.sPictureBoxRoll2.Size = new System.Drawing.Size(80, 80);
            this.sPictureBoxRoll2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.sPictureBoxRoll2.TabIndex = 19;
            this.sPictureBoxRoll2.TabStop = false;
            // 
            // textBoxYaw2
            // 
            this.textBoxYaw2.Location = new System.Drawing.Point(6, 327);
            this.textBoxYaw2.Name = "textBoxYaw2";
            this.textBoxYaw2.ReadOnly = true;
            this.textBoxYaw2.Size = new System.Drawing.Size(80, 20);
            this.textBoxYaw2.TabIndex = 20;
            // 
            // textBoxPitch2
            // 
            this.textBoxPitch2.Location = new System.Drawing.Point(92, 327);
            this.textBoxPitch2.Name = "textBoxPitch2";
            this.textBoxPitch2.ReadOnly = true;
            this.textBoxPitch2.Size = new System.Drawing.Size(80, 20);
            this.textBoxPitch2.TabIndex = 21;
            // 
            // textBoxRoll2
            // 
            this.textBoxRoll2.Location = new System.Drawing.Point(178, 327);
            this.textBoxRoll2.Name = "textBoxRoll2";
            this.textBoxRoll2.ReadOnly = true;
            this.textBoxRoll2.Size = new System.Drawing.Size(80, 20);
            this.textBoxRoll2.TabIndex = 22;
            // 
            // sMapPictureBox2
            // 
            this.sMapPictureBox2.BackColor = System.Drawing.Color.Gray;
            this.sMapPictureBox2.Location = new System.Drawing.Point(264, 243);
            this.sMapPictureBox2.Name = "sMapPictureBox2";
            this.sMapPictureBox2.Size = new System.Drawing.Size(128, 128);
            this.sMapPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.sMapPictureBox2.TabIndex = 23;
            this.sMapPictureBox2.TabStop = false;
            // 
            // manualControlCheckBox2
            // 
            this.manualControlCheckBox2.AutoSize = true;
            this.manualControlCheckBox2.Location = new System.Drawing.Point(6, 360);
            this.manualControlCheckBox2.Name = "manualControlCheckBox2";
            this.manualControlCheckBox2.Size = new System.Drawing.Size(98, 17);
            this.manualControlCheckBox2.TabIndex = 24;
            this.manualControlCheckBox2.Text = "Manual control";
            this.manualControlCheckBox2.UseVisualStyleBackColor = true;
            this.manualControlCheckBox2.CheckedChanged += new System.EventHandler(this.manualControlCheckBox2_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 398);
            this.label18.Name = "label18";
            this.label18.TabIndex = 25;
            this.label18.Text = "Left wheels";
            // 
            // sLeftWheelsSpeedTrackBar2
            // 
            this.sLeftWheelsSpeedTrackBar2.AutoSize = false;
            this.sLeftWheelsSpeedTrackBar2.Location = new System.Drawing.Point(100, 390);
            this.sLeftWheelsSpeedTrackBar2.Maximum = 100;
            this.sLeftWheelsSpeedTrackBar2.Minimum = -100;
            this.sLeftWheelsSpeedTrackBar2.Name = "sLeftWheelsSpeedTrackBar2";
            this.sLeftWheelsSpeedTrackBar2.Size = new System.Drawing.Size(292, 40);
            this.sLeftWheelsSpeedTrackBar2.TabIndex = 26;
            this.sLeftWheelsSpeedTrackBar2.TickFrequency = 10;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 438);
            this.label19.Name = "label19";
            this.label19.TabIndex = 27;
            this.label19.Text = "Right wheels";
            // 
            // sRightWheelsSpeedTrackBar2
            // 
            this.sRightWheelsSpeedTrackBar2.AutoSize = false;
            this.sRightWheelsSpeedTrackBar2.Location = new System.Drawing.Point(100, 430);
            this.sRightWheelsSpeedTrackBar2.Maximum = 100;
            this.sRightWheelsSpeedTrackBar2.Minimum = -100;
            this.sRightWheelsSpeedTrackBar2.Name = "sRightWheelsSpeedTrackBar2";
            this.sRightWheelsSpeedTrackBar2.Size = new System.Drawing.Size(292, 40);
            this.sRightWheelsSpeedTrackBar2.TabIndex = 28;
            this.sRightWheelsSpeedTrackBar2.TickFrequency = 10;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 478);
            this.label20.Name = "label20";
            this.label20.TabIndex = 29;
            this.label20.Text = "Driving";
            // 
            // sDrivingSpeedTrackBar2
            // 
            this.sDrivingSpeedTrackBar2.AutoSize = false;
            this.sDrivingSpeedTrackBar2.Location = new System.Drawing.Point(100, 470);
            this.sDrivingSpeedTrackBar2.Maximum = 100;
            this.sDrivingSpeedTrackBar2.Minimum = -100;
            this.sDrivingSpeedTrackBar2.Name = "sDrivingSpeedTrackBar2";
            this.sDrivingSpeedTrackBar2.Size = new System.Drawing.Size(292, 40);
            this.sDrivingSpeedTrackBar2.TabIndex = 30;
            this.sDrivingSpeedTrackBar2.TickFrequency = 10;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 518);
            this.label21.Name = "label21";
            this.label21.TabIndex = 31;
            this.label21.Text = "Steering";
            // 
            // sSteeringSpeedTrackBar2
            // 
            this.sSteeringSpeedTrackBar2.AutoSize = false;
            this.sSteeringSpeedTrackBar2.Location = new System.Drawing.Point(100, 510);
            this.sSteeringSpeedTrackBar2.Maximum = 100;
            this.sSteeringSpeedTrackBar2.Minimum = -100;
            this.sSteeringSpeedTrackBar2.Name = "sSteeringSpeedTrackBar2";
            this.sSteeringSpeedTrackBar2.Size = new System.Drawing.Size(292, 40);
            this.sSteeringSpeedTrackBar2.TabIndex = 32;
            this.sSteeringSpeedTrackBar2.TickFrequency = 10;
            // 
            // simJaguar3GroupBox
            // 
            this.simJaguar3GroupBox.Controls.Add(this.label22);
            this.simJaguar3GroupBox.Controls.Add(this.sSimPoseX3);
            this.simJaguar3GroupBox.Controls.Add(this.label23);
            this.simJaguar3GroupBox.Controls.Add(this.sSimPoseY3);
            this.simJaguar3GroupBox.Controls.Add(this.label24);
            this.simJaguar3GroupBox.Controls.Add(this.sSimPoseZ3);
            this.simJaguar3GroupBox.Controls.Add(this.label25);
            this.simJaguar3GroupBox.Controls.Add(this.sSimYaw3);
            this.simJaguar3GroupBox.Controls.Add(this.label26);
            this.simJaguar3GroupBox.Controls.Add(this.sSimPitch3);
            this.simJaguar3GroupBox.Controls.Add(this.label27);
            this.simJaguar3GroupBox.Controls.Add(this.sSimRoll3);
            this.simJaguar3GroupBox.Controls.Add(this.SimJaguar3CamDisplay);
            this.simJaguar3GroupBox.Controls.Add(this.SimJaguar3LaserDisplay);
            this.simJaguar3GroupBox.Controls.Add(this.SimJaguar3IMUDisplay);
            this.simJaguar3GroupBox.Controls.Add(this.sSimJaguarCamera3);
            this.simJaguar3GroupBox.Controls.Add(this.sLaserPictureBox3);
            this.simJaguar3GroupBox.Controls.Add(this.sPictureBoxYaw3);
            this.simJaguar3GroupBox.Controls.Add(this.sPictureBoxPitch3);
            this.simJaguar3GroupBox.Controls.Add(this.sPictureBoxRoll3);
            this.simJaguar3GroupBox.Controls.Add(this.textBoxYaw3);
            this.simJaguar3GroupBox.Controls.Add(this.textBoxPitch3);
            this.simJaguar3GroupBox.Controls.Add(this.textBoxRoll3);
            this.simJaguar3GroupBox.Controls.Add(this.sMapPictureBox3);
            this.simJaguar3GroupBox.Controls.Add(this.manualControlCheckBox3);
            this.simJaguar3GroupBox.Controls.Add(this.label28);
            this.simJaguar3GroupBox.Controls.Add(this.sLeftWheelsSpeedTrackBar3);
            this.simJaguar3GroupBox.Controls.Add(this.label29);
            this.simJaguar3GroupBox.Controls.Add(this.sRightWheelsSpeedTrackBar3);
            this.simJaguar3GroupBox.Controls.Add(this.label30);
            this.simJaguar3GroupBox.Controls.Add(this.sDrivingSpeedTrackBar3);
            this.simJaguar3GroupBox.Controls.Add(this.label31);
            this.simJaguar3GroupBox.Controls.Add(this.sSteeringSpeedTrackBar3);
            this.simJaguar3GroupBox.Location = new System.Drawing.Point(816, 264);
            this.simJaguar3GroupBox.Name = "simJaguar3GroupBox";
            this.simJaguar3GroupBox.Size = new System.Drawing.Size(398, 560);
            this.simJaguar3GroupBox.TabIndex = 4;
            this.simJaguar3GroupBox.TabStop = false;
            this.simJaguar3GroupBox.Text = "SimJaguar 3";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 25);
            this.label22.Name = "label22";
            this.label22.TabIndex = 0;
            this.label22.Text = "X";
            // 
            // sSimPoseX3
            // 
            this.sSimPoseX3.Location = new System.Drawing.Point(40, 22);
            this.sSimPoseX3.Name = "sSimPoseX3";
            this.sSimPoseX3.ReadOnly = true;
            this.sSimPoseX3.Size = new System.Drawing.Size(44, 20);
            this.sSimPoseX3.TabIndex = 1;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(90, 25);
            this.label23.Name = "label23";
            this.label23.TabIndex = 2;
            this.label23.Text = "Y";
            // 
            // sSimPoseY3
            // 
            this.sSimPoseY3.Location = new System.Drawing.Point(124, 22);
            this.sSimPoseY3.Name = "sSimPoseY3";
            this.sSimPoseY3.ReadOnly = true;
            this.sSimPoseY3.Size = new System.Drawing.Size(44, 20);
            this.sSimPoseY3.TabIndex = 3;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(174, 25);
            this.label24.Name = "label24";
            this.label24.TabIndex = 4;
            this.label24.Text = "Z";
            // 
            // sSimPoseZ3
            // 
            this.sSimPoseZ3.Location = new System.Drawing.Point(208, 22);
            this.sSimPoseZ3.Name = "sSimPoseZ3";
            this.sSimPoseZ3.ReadOnly = true;
            this.sSimPoseZ3.Size = new System.Drawing.Size(44, 20);
            this.sSimPoseZ3.TabIndex = 5;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 51);
            this.label25.Name = "label25";
            this.label25.TabIndex = 6;
            this.label25.Text = "Yaw";
            // 
            // sSimYaw3
            // 
            this.sSimYaw3.Location = new System.Drawing.Point(40, 48);
            this.sSimYaw3.Name = "sSimYaw3";
            this.sSimYaw3.ReadOnly = true;
            this.sSimYaw3.Size = new System.Drawing.Size(44, 20);
            this.sSimYaw3.TabIndex = 7;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(90, 51);
            this.label26.Name = "label26";
            this.label26.TabIndex = 8;
            this.label26.Text = "Pitch";
            // 
            // sSimPitch3
            // 
            this.sSimPitch3.Location = new System.Drawing.Point(124, 48);
            this.sSimPitch3.Name = "sSimPitch3";
            this.sSimPitch3.ReadOnly = true;
            this.sSimPitch3.Size = new System.Drawing.Size(44, 20);
            this.sSimPitch3.TabIndex = 9;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(174, 51);
            this.label27.Name = "label27";
            this.label27.TabIndex = 10;
            this.label27.Text = "Roll";
            // 
            // sSimRoll3
            // 
            this.sSimRoll3.Location = new System.Drawing.Point(208, 48);
            this.sSimRoll3.Name = "sSimRoll3";
            this.sSimRoll3.ReadOnly = true;
            this.sSimRoll3.Size = new System.Drawing.Size(44, 20);
            this.sSimRoll3.TabIndex = 11;
            // 
            // SimJaguar3CamDisplay
            // 
            this.SimJaguar3CamDisplay.AutoSize = true;
            this.SimJaguar3CamDisplay.Checked = true;
            this.SimJaguar3CamDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SimJaguar3CamDisplay.Location = new System.Drawing.Point(262, 20);
            this.SimJaguar3CamDisplay.Name = "SimJaguar3CamDisplay";
            this.SimJaguar3CamDisplay.Size = new System.Drawing.Size(64, 17);
            this.SimJaguar3CamDisplay.TabIndex = 12;
            this.SimJaguar3CamDisplay.Text = "Camera";
            this.SimJaguar3CamDisplay.UseVisualStyleBackColor = true;
            // 
            // SimJaguar3LaserDisplay
            // 
            this.SimJaguar3LaserDisplay.AutoSize = true;
            this.SimJaguar3LaserDisplay.Checked = true;
            this.SimJaguar3LaserDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SimJaguar3LaserDisplay.Location = new System.Drawing.Point(262, 42);
            this.SimJaguar3LaserDisplay.Name = "SimJaguar3LaserDisplay";
            this.SimJaguar3LaserDisplay.Size = new System.Drawing.Size(52, 17);
            this.SimJaguar3LaserDisplay.TabIndex = 13;
            this.SimJaguar3LaserDisplay.Text = "Laser";
            this.SimJaguar3LaserDisplay.UseVisualStyleBackColor = true;
            // 
            // SimJaguar3IMUDisplay
            // 
            this.SimJaguar3IMUDisplay.AutoSize = true;
            this.SimJaguar3IMUDisplay.Checked = true;
            this.SimJaguar3IMUDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SimJaguar3IMUDisplay.Location = new System.Drawing.Point(262, 64);
            this.SimJaguar3IMUDisplay.Name = "SimJaguar3IMUDisplay";
            this.SimJaguar3IMUDisplay.Size = new System.Drawing.Size(100, 17);
            this.SimJaguar3IMUDisplay.TabIndex = 14;
            this.SimJaguar3IMUDisplay.Text = "Yaw, pitch, roll";
            this.SimJaguar3IMUDisplay.UseVisualStyleBackColor = true;
            // 
            // sSimJaguarCamera3
            // 
            this.sSimJaguarCamera3.BackColor = System.Drawing.Color.Black;
            this.sSimJaguarCamera3.Location = new System.Drawing.Point(6, 90);
            this.sSimJaguarCamera3.Name = "sSimJaguarCamera3";
            this.sSimJaguarCamera3.Size = new System.Drawing.Size(190, 147);
            this.sSimJaguarCamera3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.sSimJaguarCamera3.TabIndex = 15;
            this.sSimJaguarCamera3.TabStop = false;
            // 
            // sLaserPictureBox3
            // 
            this.sLaserPictureBox3.BackColor = System.Drawing.Color.Black;
            this.sLaserPictureBox3.Location = new System.Drawing.Point(202, 90);
            this.sLaserPictureBox3.Name = "sLaserPictureBox3";
            this.sLaserPictureBox3.Size = new System.Drawing.Size(190, 147);
            this.sLaserPictureBox3.TabIndex = 16;
            this.sLaserPictureBox3.TabStop = false;
            // 
            // sPictureBoxYaw3
            // 
            this.sPictureBoxYaw3.BackColor = System.Drawing.Color.LightGray;
            this.sPictureBoxYaw3.Location = new System.Drawing.Point(6, 243);
            this.sPictureBoxYaw3.Name = "sPictureBoxYaw3";
            this.sPictureBoxYaw3.Size = new System.Drawing.Size(80, 80);
            this.sPictureBoxYaw3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.sPictureBoxYaw3.TabIndex = 17;
            this.sPictureBoxYaw3.TabStop = false;
            // 
            // sPictureBoxPitch3
            // 
            this.sPictureBoxPitch3.BackColor = System.Drawing.Color.LightGray;
            this.sPictureBoxPitch3.Location = new System.Drawing.Point(92, 243);
            this.sPictureBoxPitch3.Name = "sPictureBoxPitch3";
            this.sPictureBoxPitch3.Size = new System.Drawing.Size(80, 80);
            this.sPictureBoxPitch3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.sPictureBoxPitch3.TabIndex = 18;
            this.sPictureBoxPitch3.TabStop = false;
            // 
            // sPictureBoxRoll3
            // 
            this.sPictureBoxRoll3.BackColor = System.Drawing.Color.LightGray;
            this.sPictureBoxRoll3.Location = new System.Drawing.Point(178, 243);
            this.sPictureBoxRoll3.Name = "sPictureBoxRoll3";
            this.sPictureBoxRoll3.Size = new System.Drawing.Size(80, 80);
            this.sPictureBoxRoll3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.sPictureBoxRoll3.TabIndex = 19;
            this.sPictureBoxRoll3.TabStop = false;
            // 
            // textBoxYaw3
            // 
            this.textBoxYaw3.Location = new System.Drawing.Point(6, 327);
            this.textBoxYaw3.Name = "textBoxYaw3";
            this.textBoxYaw3.ReadOnly = true;
            this.textBoxYaw3.Size = new System.Drawing.Size(80, 20);
            this.textBoxYaw3.TabIndex = 20;
            // 
            // textBoxPitch3
            // 
            this.textBoxPitch3.Location = new System.Drawing.Point(92, 327);
            this.textBoxPitch3.Name = "textBoxPitch3";
            this.textBoxPitch3.ReadOnly = true;
            this.textBoxPitch3.Size = new System.Drawing.Size(80, 20);
            this.textBoxPitch3.TabIndex = 21;
            // 
            // textBoxRoll3
            // 
            this.textBoxRoll3.Location = new System.Drawing.Point(178, 327);
            this.textBoxRoll3.Name = "textBoxRoll3";
            this.textBoxRoll3.ReadOnly = true;
            this.textBoxRoll3.Size = new System.Drawing.Size(80, 20);
            this.textBoxRoll3.TabIndex = 22;
            // 
            // sMapPictureBox3
            // 
            this.sMapPictureBox3.BackColor = System.Drawing.Color.Gray;
            this.sMapPictureBox3.Location = new System.Drawing.Point(264, 243);
            this.sMapPictureBox3.Name = "sMapPictureBox3";
            this.sMapPictureBox3.Size = new System.Drawing.Size(128, 128);
            this.sMapPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.sMapPictureBox3.TabIndex = 23;
            this.sMapPictureBox3.TabStop = false;
            // 
            // manualControlCheckBox3
            // 
            this.manualControlCheckBox3.AutoSize = true;
            this.manualControlCheckBox3.Location = new System.Drawing.Point(6, 360);
            this.manualControlCheckBox3.Name = "manualControlCheckBox3";
            this.manualControlCheckBox3.Size = new System.Drawing.Size(98, 17);
            this.manualControlCheckBox3.TabIndex = 24;
            this.manualControlCheckBox3.Text = "Manual control";
            this.manualControlCheckBox3.UseVisualStyleBackColor = true;
            this.manualControlCheckBox3.CheckedChanged += new System.EventHandler(this.manualControlCheckBox3_CheckedChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 398);
            this.label28.Name = "label28";
            this.label28.TabIndex = 25;
            this.label28.Text = "Left wheels";
            // 
            // sLeftWheelsSpeedTrackBar3
            // 
            this.sLeftWheelsSpeedTrackBar3.AutoSize = false;
            this.sLeftWheelsSpeedTrackBar3.Location = new System.Drawing.Point(100, 390);
            this.sLeftWheelsSpeedTrackBar3.Maximum = 100;
            this.sLeftWheelsSpeedTrackBar3.Minimum = -100;
            this.sLeftWheelsSpeedTrackBar3.Name = "sLeftWheelsSpeedTrackBar3";
            this.sLeftWheelsSpeedTrackBar3.Size = new System.Drawing.Size(292, 40);
            this.sLeftWheelsSpeedTrackBar3.TabIndex = 26;
            this.sLeftWheelsSpeedTrackBar3.TickFrequency = 10;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 438);
            this.label29.Name = "label29";
            this.label29.TabIndex = 27;
            this.label29.Text = "Right wheels";
            // 
            // sRightWheelsSpeedTrackBar3
            // 
            this.sRightWheelsSpeedTrackBar3.AutoSize = false;
            this.sRightWheelsSpeedTrackBar3.Location = new System.Drawing.Point(100, 430);
            this.sRightWheelsSpeedTrackBar3.Maximum = 100;
            this.sRightWheelsSpeedTrackBar3.Minimum = -100;
            this.sRightWheelsSpeedTrackBar3.Name = "sRightWheelsSpeedTrackBar3";
            this.sRightWheelsSpeedTrackBar3.Size = new System.Drawing.Size(292, 40);
            this.sRightWheelsSpeedTrackBar3.TabIndex = 28;
            this.sRightWheelsSpeedTrackBar3.TickFrequency = 10;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 478);
            this.label30.Name = "label30";
            this.label30.TabIndex = 29;
            this.label30.Text = "Driving";
            // 
            // sDrivingSpeedTrackBar3
            // 
            this.sDrivingSpeedTrackBar3.AutoSize = false;
            this.sDrivingSpeedTrackBar3.Location = new System.Drawing.Point(100, 470);
            this.sDrivingSpeedTrackBar3.Maximum = 100;
            this.sDrivingSpeedTrackBar3.Minimum = -100;
            this.sDrivingSpeedTrackBar3.Name = "sDrivingSpeedTrackBar3";
            this.sDrivingSpeedTrackBar3.Size = new System.Drawing.Size(292, 40);
            this.sDrivingSpeedTrackBar3.TabIndex = 30;
            this.sDrivingSpeedTrackBar3.TickFrequency = 10;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 518);
            this.label31.Name = "label31";
            this.label31.TabIndex = 31;
            this.label31.Text = "Steering";
            // 
            // sSteeringSpeedTrackBar3
            // 
            this.sSteeringSpeedTrackBar3.AutoSize = false;
            this.sSteeringSpeedTrackBar3.Location = new System.Drawing.Point(100, 510);
            this.sSteeringSpeedTrackBar3.Maximum = 100;
            this.sSteeringSpeedTrackBar3.Minimum = -100;
            this.sSteeringSpeedTrackBar3.Name = "sSteeringSpeedTrackBar3";
            this.sSteeringSpeedTrackBar3.Size = new System.Drawing.Size(292, 40);
            this.sSteeringSpeedTrackBar3.TabIndex = 32;
            this.sSteeringSpeedTrackBar3.TickFrequency = 10;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1222, 830);
            this.Controls.Add(this.mainCameraGroupBox);
            this.Controls.Add(this.generalGroupBox);
            this.Controls.Add(this.simJaguar1GroupBox);
            this.Controls.Add(this.simJaguar2GroupBox);
            this.Controls.Add(this.simJaguar3GroupBox);
            this.Name = "MainForm";
            this.Text = "SimJaguarsControl";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainCameraPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sSimJaguarCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLaserPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxYaw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxPitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxRoll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sMapPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sSimJaguarCamera2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLaserPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxYaw2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxPitch2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxRoll2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sMapPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sSimJaguarCamera3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLaserPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxYaw3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxPitch3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sPictureBoxRoll3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sMapPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLeftWheelsSpeedTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sRightWheelsSpeedTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sDrivingSpeedTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sSteeringSpeedTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLeftWheelsSpeedTrackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sRightWheelsSpeedTrackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sDrivingSpeedTrackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sSteeringSpeedTrackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sLeftWheelsSpeedTrackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sRightWheelsSpeedTrackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sDrivingSpeedTrackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sSteeringSpeedTrackBar3)).EndInit();
            this.mainCameraGroupBox.ResumeLayout(false);
            this.mainCameraGroupBox.PerformLayout();
            this.generalGroupBox.ResumeLayout(false);
            this.generalGroupBox.PerformLayout();
            this.simJaguar1GroupBox.ResumeLayout(false);
            this.simJaguar1GroupBox.PerformLayout();
            this.simJaguar2GroupBox.ResumeLayout(false);
            this.simJaguar2GroupBox.PerformLayout();
            this.simJaguar3GroupBox.ResumeLayout(false);
            this.simJaguar3GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox mainCameraGroupBox;
        private System.Windows.Forms.PictureBox mainCameraPictureBox;
        private System.Windows.Forms.GroupBox generalGroupBox;
        public System.Windows.Forms.CheckBox drawMaps;
        public System.Windows.Forms.CheckBox drawWaypoints;
        private System.Windows.Forms.Button emergencyStopButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox simJaguar1GroupBox;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox sSimPoseX;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox sSimPoseY;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox sSimPoseZ;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox sSimYaw;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox sSimPitch;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox sSimRoll;
        public System.Windows.Forms.CheckBox SimJaguar1CamDisplay;
        public System.Windows.Forms.CheckBox SimJaguar1LaserDisplay;
        public System.Windows.Forms.CheckBox SimJaguar1IMUDisplay;
        public System.Windows.Forms.PictureBox sSimJaguarCamera;
        private System.Windows.Forms.PictureBox sLaserPictureBox;
        public System.Windows.Forms.PictureBox sPictureBoxYaw;
        public System.Windows.Forms.PictureBox sPictureBoxPitch;
        public System.Windows.Forms.PictureBox sPictureBoxRoll;
        public System.Windows.Forms.TextBox textBoxYaw;
        public System.Windows.Forms.TextBox textBoxPitch;
        public System.Windows.Forms.TextBox textBoxRoll;
        private System.Windows.Forms.PictureBox sMapPictureBox;
        private System.Windows.Forms.CheckBox manualControlCheckBox;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TrackBar sLeftWheelsSpeedTrackBar;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TrackBar sRightWheelsSpeedTrackBar;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TrackBar sDrivingSpeedTrackBar;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TrackBar sSteeringSpeedTrackBar;
        private System.Windows.Forms.GroupBox simJaguar2GroupBox;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox sSimPoseX2;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox sSimPoseY2;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox sSimPoseZ2;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox sSimYaw2;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox sSimPitch2;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox sSimRoll2;
        public System.Windows.Forms.CheckBox SimJaguar2CamDisplay;
        public System.Windows.Forms.CheckBox SimJaguar2LaserDisplay;
        public System.Windows.Forms.CheckBox SimJaguar2IMUDisplay;
        public System.Windows.Forms.PictureBox sSimJaguarCamera2;
        private System.Windows.Forms.PictureBox sLaserPictureBox2;
        public System.Windows.Forms.PictureBox sPictureBoxYaw2;
        public System.Windows.Forms.PictureBox sPictureBoxPitch2;
        public System.Windows.Forms.PictureBox sPictureBoxRoll2;
        public System.Windows.Forms.TextBox textBoxYaw2;
        public System.Windows.Forms.TextBox textBoxPitch2;
        public System.Windows.Forms.TextBox textBoxRoll2;
        private System.Windows.Forms.PictureBox sMapPictureBox2;
        private System.Windows.Forms.CheckBox manualControlCheckBox2;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.TrackBar sLeftWheelsSpeedTrackBar2;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.TrackBar sRightWheelsSpeedTrackBar2;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.TrackBar sDrivingSpeedTrackBar2;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.TrackBar sSteeringSpeedTrackBar2;
        private System.Windows.Forms.GroupBox simJaguar3GroupBox;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox sSimPoseX3;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.TextBox sSimPoseY3;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.TextBox sSimPoseZ3;
        private System.Windows.Forms.Label label25;
        public System.Windows.Forms.TextBox sSimYaw3;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.TextBox sSimPitch3;
        private System.Windows.Forms.Label label27;
        public System.Windows.Forms.TextBox sSimRoll3;
        public System.Windows.Forms.CheckBox SimJaguar3CamDisplay;
        public System.Windows.Forms.CheckBox SimJaguar3LaserDisplay;
        public System.Windows.Forms.CheckBox SimJaguar3IMUDisplay;
        public System.Windows.Forms.PictureBox sSimJaguarCamera3;
        private System.Windows.Forms.PictureBox sLaserPictureBox3;
        public System.Windows.Forms.PictureBox sPictureBoxYaw3;
        public System.Windows.Forms.PictureBox sPictureBoxPitch3;
        public System.Windows.Forms.PictureBox sPictureBoxRoll3;
        public System.Windows.Forms.TextBox textBoxYaw3;
        public System.Windows.Forms.TextBox textBoxPitch3;
        public System.Windows.Forms.TextBox textBoxRoll3;
        private System.Windows.Forms.PictureBox sMapPictureBox3;
        private System.Windows.Forms.CheckBox manualControlCheckBox3;
        private System.Windows.Forms.Label label28;
        public System.Windows.Forms.TrackBar sLeftWheelsSpeedTrackBar3;
        private System.Windows.Forms.Label label29;
        public System.Windows.Forms.TrackBar sRightWheelsSpeedTrackBar3;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.TrackBar sDrivingSpeedTrackBar3;
        private System.Windows.Forms.Label label31;
        public System.Windows.Forms.TrackBar sSteeringSpeedTrackBar3;
    }
}
