namespace ZenriVel.CommonControls
{
   partial class FormFontChooser
   {
      private System.Windows.Forms.ListBox listFonts;
      private System.Windows.Forms.Label labelSample;
      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.Button buttonCancel;

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         listFonts = new System.Windows.Forms.ListBox();
         labelSample = new System.Windows.Forms.Label();
         buttonOK = new System.Windows.Forms.Button();
         buttonCancel = new System.Windows.Forms.Button();
         SuspendLayout();
         // 
         // listFonts
         // 
         listFonts.DisplayMember = "Name";
         listFonts.IntegralHeight = false;
         listFonts.Location = new System.Drawing.Point(12, 12);
         listFonts.Name = "listFonts";
         listFonts.Size = new System.Drawing.Size(200, 237);
         listFonts.TabIndex = 0;
         listFonts.SelectedIndexChanged += ListFonts_SelectedIndexChanged;
         // 
         // labelSample
         // 
         labelSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         labelSample.Font = new System.Drawing.Font("Arial", 14F);
         labelSample.Location = new System.Drawing.Point(224, 12);
         labelSample.Name = "labelSample";
         labelSample.Size = new System.Drawing.Size(248, 200);
         labelSample.TabIndex = 1;
         // 
         // buttonOK
         // 
         buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         buttonOK.Location = new System.Drawing.Point(316, 224);
         buttonOK.Name = "buttonOK";
         buttonOK.Size = new System.Drawing.Size(75, 25);
         buttonOK.TabIndex = 2;
         buttonOK.Text = "OK";
         // 
         // buttonCancel
         // 
         buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         buttonCancel.Location = new System.Drawing.Point(397, 224);
         buttonCancel.Name = "buttonCancel";
         buttonCancel.Size = new System.Drawing.Size(75, 25);
         buttonCancel.TabIndex = 3;
         buttonCancel.Text = "Cancel";
         // 
         // FormFontChooser
         // 
         AcceptButton = buttonOK;
         AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         CancelButton = buttonCancel;
         ClientSize = new System.Drawing.Size(484, 261);
         Controls.Add(listFonts);
         Controls.Add(labelSample);
         Controls.Add(buttonOK);
         Controls.Add(buttonCancel);
         FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "FormFontChooser";
         ShowInTaskbar = false;
         StartPosition = System.Windows.Forms.FormStartPosition.Manual;
         Text = "Font";
         ResumeLayout(false);
      }

      #endregion
   }
}
