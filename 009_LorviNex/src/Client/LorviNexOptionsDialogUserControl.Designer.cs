namespace LorviNex.Client {
    partial class LorviNexOptionsDialogUserControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        ///// <summary> 
        ///// Required method for Designer support - do not modify 
        ///// the contents of this method with the code editor.
        ///// </summary>
        private void InitializeComponent() {
            this.showDetectionZones = new System.Windows.Forms.CheckBox();
            this.showPreAlarmObjects = new System.Windows.Forms.CheckBox();
            this.showSleepingObjects = new System.Windows.Forms.CheckBox();
            this.showObjectTraces = new System.Windows.Forms.CheckBox();
            this.drawTextInserts = new System.Windows.Forms.CheckBox();
            this.showHiddenOverlays = new System.Windows.Forms.CheckBox();
            this.enableOverlays = new System.Windows.Forms.CheckBox();
            this.fontSize = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.unveilPrivacy = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.fontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // showDetectionZones
            // 
            this.showDetectionZones.AutoSize = true;
            this.showDetectionZones.Checked = true;
            this.showDetectionZones.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showDetectionZones.Location = new System.Drawing.Point(22, 30);
            this.showDetectionZones.Name = "showDetectionZones";
            this.showDetectionZones.Size = new System.Drawing.Size(157, 20);
            this.showDetectionZones.TabIndex = 1;
            this.showDetectionZones.Text = "Show Detection Zones";
            this.showDetectionZones.UseVisualStyleBackColor = true;
            // 
            // showPreAlarmObjects
            // 
            this.showPreAlarmObjects.AutoSize = true;
            this.showPreAlarmObjects.Checked = true;
            this.showPreAlarmObjects.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showPreAlarmObjects.Location = new System.Drawing.Point(22, 57);
            this.showPreAlarmObjects.Name = "showPreAlarmObjects";
            this.showPreAlarmObjects.Size = new System.Drawing.Size(166, 20);
            this.showPreAlarmObjects.TabIndex = 2;
            this.showPreAlarmObjects.Text = "Show PreAlarm Objects";
            this.showPreAlarmObjects.UseVisualStyleBackColor = true;
            // 
            // showSleepingObjects
            // 
            this.showSleepingObjects.AutoSize = true;
            this.showSleepingObjects.Checked = true;
            this.showSleepingObjects.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showSleepingObjects.Location = new System.Drawing.Point(22, 84);
            this.showSleepingObjects.Name = "showSleepingObjects";
            this.showSleepingObjects.Size = new System.Drawing.Size(162, 20);
            this.showSleepingObjects.TabIndex = 3;
            this.showSleepingObjects.Text = "Show Sleeping Objects";
            this.showSleepingObjects.UseVisualStyleBackColor = true;
            // 
            // showObjectTraces
            // 
            this.showObjectTraces.AutoSize = true;
            this.showObjectTraces.Checked = true;
            this.showObjectTraces.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showObjectTraces.Location = new System.Drawing.Point(22, 111);
            this.showObjectTraces.Name = "showObjectTraces";
            this.showObjectTraces.Size = new System.Drawing.Size(144, 20);
            this.showObjectTraces.TabIndex = 4;
            this.showObjectTraces.Text = "Show Object Traces";
            this.showObjectTraces.UseVisualStyleBackColor = true;
            // 
            // drawTextInserts
            // 
            this.drawTextInserts.AutoSize = true;
            this.drawTextInserts.Checked = true;
            this.drawTextInserts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.drawTextInserts.Location = new System.Drawing.Point(22, 138);
            this.drawTextInserts.Name = "drawTextInserts";
            this.drawTextInserts.Size = new System.Drawing.Size(127, 20);
            this.drawTextInserts.TabIndex = 5;
            this.drawTextInserts.Text = "Draw Text Inserts";
            this.drawTextInserts.UseVisualStyleBackColor = true;
            // 
            // showHiddenOverlays
            // 
            this.showHiddenOverlays.AutoSize = true;
            this.showHiddenOverlays.Checked = true;
            this.showHiddenOverlays.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showHiddenOverlays.Location = new System.Drawing.Point(22, 164);
            this.showHiddenOverlays.Name = "showHiddenOverlays";
            this.showHiddenOverlays.Size = new System.Drawing.Size(157, 20);
            this.showHiddenOverlays.TabIndex = 6;
            this.showHiddenOverlays.Text = "Show Hidden Overlays";
            this.showHiddenOverlays.UseVisualStyleBackColor = true;
            // 
            // enableOverlays
            // 
            this.enableOverlays.AutoSize = true;
            this.enableOverlays.Checked = true;
            this.enableOverlays.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableOverlays.Location = new System.Drawing.Point(4, 4);
            this.enableOverlays.Name = "enableOverlays";
            this.enableOverlays.Size = new System.Drawing.Size(118, 20);
            this.enableOverlays.TabIndex = 7;
            this.enableOverlays.Text = "Enable overlays";
            this.enableOverlays.UseVisualStyleBackColor = true;
            this.enableOverlays.CheckedChanged += new System.EventHandler(this.enableOverlays_CheckedChanged);
            // 
            // fontSize
            // 
            this.fontSize.Location = new System.Drawing.Point(148, 136);
            this.fontSize.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.fontSize.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.fontSize.Name = "fontSize";
            this.fontSize.Size = new System.Drawing.Size(36, 22);
            this.fontSize.TabIndex = 8;
            this.fontSize.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(190, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "[Font size]";
            // 
            // unveilPrivacy
            // 
            this.unveilPrivacy.AutoSize = true;
            this.unveilPrivacy.Location = new System.Drawing.Point(4, 194);
            this.unveilPrivacy.Name = "unveilPrivacy";
            this.unveilPrivacy.Size = new System.Drawing.Size(107, 20);
            this.unveilPrivacy.TabIndex = 8;
            this.unveilPrivacy.Text = "Unveil Privacy";
            this.unveilPrivacy.UseVisualStyleBackColor = true;
            // 
            // LorviNexOptionsDialogUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.unveilPrivacy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fontSize);
            this.Controls.Add(this.enableOverlays);
            this.Controls.Add(this.showHiddenOverlays);
            this.Controls.Add(this.drawTextInserts);
            this.Controls.Add(this.showObjectTraces);
            this.Controls.Add(this.showSleepingObjects);
            this.Controls.Add(this.showPreAlarmObjects);
            this.Controls.Add(this.showDetectionZones);
            this.Font = new System.Drawing.Font("Arial", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "LorviNexOptionsDialogUserControl";
            this.Size = new System.Drawing.Size(269, 287);
            ((System.ComponentModel.ISupportInitialize)(this.fontSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox showDetectionZones;
        private System.Windows.Forms.CheckBox showPreAlarmObjects;
        private System.Windows.Forms.CheckBox showSleepingObjects;
        private System.Windows.Forms.CheckBox showObjectTraces;
        private System.Windows.Forms.CheckBox drawTextInserts;
        private System.Windows.Forms.CheckBox enableOverlays;
        private System.Windows.Forms.CheckBox showHiddenOverlays;
        private System.Windows.Forms.NumericUpDown fontSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox unveilPrivacy;
    }
}
