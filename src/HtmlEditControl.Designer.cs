namespace ZenriVel.HtmlEdit
{
   partial class HtmlEditControl
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer? components = null;
      private System.Windows.Forms.ToolStrip ts;
      private System.Windows.Forms.ToolStripSeparator tsSeparator1;
      private System.Windows.Forms.ToolStripButton toolStripButtonFont;
      private System.Windows.Forms.ToolStripSeparator tsSeparator2;
      private System.Windows.Forms.ToolStripSplitButton tsTextColor;
      private System.Windows.Forms.ToolStripSplitButton tsBackColor;
      private System.Windows.Forms.ToolStripButton tsBold;
      private System.Windows.Forms.ToolStripButton tsUnderline;
      private System.Windows.Forms.ToolStripButton tsItalics;
      private System.Windows.Forms.ToolStripSeparator tsSeparator3;
      private System.Windows.Forms.ToolStripButton tsLeft;
      private System.Windows.Forms.ToolStripButton tsCenter;
      private System.Windows.Forms.ToolStripButton tsRight;
      private System.Windows.Forms.ToolStripSeparator tsSeparator4;
      private System.Windows.Forms.ToolStripButton tsCut;
      private System.Windows.Forms.ToolStripButton tsCopy;
      private System.Windows.Forms.ToolStripButton tsPaste;
      private System.Windows.Forms.ToolStripSeparator tsSeparator6;
      private System.Windows.Forms.ToolStripButton tsBullets;
      private System.Windows.Forms.ToolStripButton tsNumeric;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlEditControl));
         ts = new System.Windows.Forms.ToolStrip();
         tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         toolStripButtonFont = new System.Windows.Forms.ToolStripButton();
         tsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         tsTextColor = new System.Windows.Forms.ToolStripSplitButton();
         tsBackColor = new System.Windows.Forms.ToolStripSplitButton();
         tsBold = new System.Windows.Forms.ToolStripButton();
         tsUnderline = new System.Windows.Forms.ToolStripButton();
         tsItalics = new System.Windows.Forms.ToolStripButton();
         tsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         tsLeft = new System.Windows.Forms.ToolStripButton();
         tsCenter = new System.Windows.Forms.ToolStripButton();
         tsRight = new System.Windows.Forms.ToolStripButton();
         tsSeparator4 = new System.Windows.Forms.ToolStripSeparator();
         tsCut = new System.Windows.Forms.ToolStripButton();
         tsCopy = new System.Windows.Forms.ToolStripButton();
         tsPaste = new System.Windows.Forms.ToolStripButton();
         tsSeparator6 = new System.Windows.Forms.ToolStripSeparator();
         tsBullets = new System.Windows.Forms.ToolStripButton();
         tsNumeric = new System.Windows.Forms.ToolStripButton();
         tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         ts.SuspendLayout();
         tableLayoutPanel1.SuspendLayout();
         SuspendLayout();
         // 
         // ts
         // 
         ts.AllowMerge = false;
         ts.CanOverflow = false;
         ts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsSeparator1,
            toolStripButtonFont,
            tsSeparator2,
            tsTextColor,
            tsBackColor,
            tsBold,
            tsUnderline,
            tsItalics,
            tsSeparator3,
            tsLeft,
            tsCenter,
            tsRight,
            tsSeparator4,
            tsCut,
            tsCopy,
            tsPaste,
            tsSeparator6,
            tsBullets,
            tsNumeric});
         ts.Location = new System.Drawing.Point(0, 0);
         ts.Name = "ts";
         ts.Size = new System.Drawing.Size(605, 25);
         ts.TabIndex = 1;
         // 
         // tsSeparator1
         // 
         tsSeparator1.Name = "tsSeparator1";
         tsSeparator1.Size = new System.Drawing.Size(6, 25);
         tsSeparator1.Visible = false;
         // 
         // toolStripButtonFont
         // 
         toolStripButtonFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
         toolStripButtonFont.Image = (System.Drawing.Image)resources.GetObject("toolStripButtonFont.Image");
         toolStripButtonFont.ImageTransparentColor = System.Drawing.Color.Magenta;
         toolStripButtonFont.Name = "toolStripButtonFont";
         toolStripButtonFont.Size = new System.Drawing.Size(35, 22);
         toolStripButtonFont.Text = "Font";
         toolStripButtonFont.Click += ToolStripButtonFont_Click;
         // 
         // tsSeparator2
         // 
         tsSeparator2.Name = "tsSeparator2";
         tsSeparator2.Size = new System.Drawing.Size(6, 25);
         // 
         // tsTextColor
         // 
         tsTextColor.AutoToolTip = false;
         tsTextColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsTextColor.Image = Properties.Resources.select_color_text;
         tsTextColor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsTextColor.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsTextColor.Name = "tsTextColor";
         tsTextColor.Size = new System.Drawing.Size(32, 22);
         tsTextColor.ToolTipText = "Text Color";
         tsTextColor.ButtonClick += TsTextColor_ButtonClick;
         // 
         // tsBackColor
         // 
         tsBackColor.AutoToolTip = false;
         tsBackColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsBackColor.Image = Properties.Resources.select_background_color;
         tsBackColor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsBackColor.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsBackColor.Name = "tsBackColor";
         tsBackColor.Size = new System.Drawing.Size(32, 22);
         tsBackColor.ToolTipText = "Background Color";
         tsBackColor.ButtonClick += TsBackColor_ButtonClick;
         // 
         // tsBold
         // 
         tsBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsBold.Image = Properties.Resources.bold;
         tsBold.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsBold.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsBold.Name = "tsBold";
         tsBold.Size = new System.Drawing.Size(23, 22);
         tsBold.Text = "toolStripButton1";
         tsBold.ToolTipText = "Bold";
         tsBold.Click += TsBold_Click;
         // 
         // tsUnderline
         // 
         tsUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsUnderline.Image = Properties.Resources.underline;
         tsUnderline.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsUnderline.Name = "tsUnderline";
         tsUnderline.Size = new System.Drawing.Size(23, 22);
         tsUnderline.Text = "toolStripButton1";
         tsUnderline.ToolTipText = "Underline";
         tsUnderline.Click += TsUnderline_Click;
         // 
         // tsItalics
         // 
         tsItalics.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsItalics.Image = Properties.Resources.italic;
         tsItalics.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsItalics.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsItalics.Name = "tsItalics";
         tsItalics.Size = new System.Drawing.Size(23, 22);
         tsItalics.Text = "toolStripButton1";
         tsItalics.ToolTipText = "Italics";
         tsItalics.Click += TsItalics_Click;
         // 
         // tsSeparator3
         // 
         tsSeparator3.Name = "tsSeparator3";
         tsSeparator3.Size = new System.Drawing.Size(6, 25);
         // 
         // tsLeft
         // 
         tsLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsLeft.Image = Properties.Resources.align_left;
         tsLeft.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsLeft.Name = "tsLeft";
         tsLeft.Size = new System.Drawing.Size(23, 22);
         tsLeft.Text = "toolStripButton1";
         tsLeft.ToolTipText = "Align Text Left";
         tsLeft.Click += TsLeft_Click;
         // 
         // tsCenter
         // 
         tsCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsCenter.Image = Properties.Resources.align_center;
         tsCenter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsCenter.Name = "tsCenter";
         tsCenter.Size = new System.Drawing.Size(23, 22);
         tsCenter.Text = "toolStripButton1";
         tsCenter.ToolTipText = "Center Text";
         tsCenter.Click += TsCenter_Click;
         // 
         // tsRight
         // 
         tsRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsRight.Image = Properties.Resources.align_right;
         tsRight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsRight.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsRight.Name = "tsRight";
         tsRight.Size = new System.Drawing.Size(23, 22);
         tsRight.Text = "toolStripButton1";
         tsRight.ToolTipText = "Align Text Right";
         tsRight.Click += TsRight_Click;
         // 
         // tsSeparator4
         // 
         tsSeparator4.Name = "tsSeparator4";
         tsSeparator4.Size = new System.Drawing.Size(6, 25);
         // 
         // tsCut
         // 
         tsCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsCut.Image = (System.Drawing.Image)resources.GetObject("tsCut.Image");
         tsCut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsCut.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsCut.Name = "tsCut";
         tsCut.Size = new System.Drawing.Size(23, 22);
         tsCut.Text = "C&ut";
         tsCut.Click += TsCut_Click;
         // 
         // tsCopy
         // 
         tsCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsCopy.Image = (System.Drawing.Image)resources.GetObject("tsCopy.Image");
         tsCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsCopy.Name = "tsCopy";
         tsCopy.Size = new System.Drawing.Size(23, 22);
         tsCopy.Text = "&Copy";
         tsCopy.Click += TsCopy_Click;
         // 
         // tsPaste
         // 
         tsPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsPaste.Image = (System.Drawing.Image)resources.GetObject("tsPaste.Image");
         tsPaste.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsPaste.Name = "tsPaste";
         tsPaste.Size = new System.Drawing.Size(23, 22);
         tsPaste.Text = "&Paste";
         tsPaste.Click += TsPaste_Click;
         // 
         // tsSeparator6
         // 
         tsSeparator6.Name = "tsSeparator6";
         tsSeparator6.Size = new System.Drawing.Size(6, 25);
         // 
         // tsBullets
         // 
         tsBullets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsBullets.Image = Properties.Resources.bulleted_list;
         tsBullets.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsBullets.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsBullets.Name = "tsBullets";
         tsBullets.Size = new System.Drawing.Size(23, 22);
         tsBullets.Text = "toolStripButton1";
         tsBullets.ToolTipText = "Bullet List";
         tsBullets.Click += TsBullets_Click;
         // 
         // tsNumeric
         // 
         tsNumeric.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         tsNumeric.Image = Properties.Resources.numbered_list;
         tsNumeric.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         tsNumeric.ImageTransparentColor = System.Drawing.Color.Magenta;
         tsNumeric.Name = "tsNumeric";
         tsNumeric.Size = new System.Drawing.Size(23, 22);
         tsNumeric.Text = "toolStripButton1";
         tsNumeric.ToolTipText = "Numeric List";
         tsNumeric.Click += TsNumeric_Click;
         // 
         // tableLayoutPanel1
         // 
         tableLayoutPanel1.ColumnCount = 1;
         tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         tableLayoutPanel1.Controls.Add(ts, 0, 0);
         tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         tableLayoutPanel1.Name = "tableLayoutPanel1";
         tableLayoutPanel1.RowCount = 2;
         tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
         tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         tableLayoutPanel1.Size = new System.Drawing.Size(605, 150);
         tableLayoutPanel1.TabIndex = 2;
         // 
         // HtmlEditControl
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         Controls.Add(tableLayoutPanel1);
         Name = "HtmlEditControl";
         Size = new System.Drawing.Size(605, 150);
         ts.ResumeLayout(false);
         ts.PerformLayout();
         tableLayoutPanel1.ResumeLayout(false);
         tableLayoutPanel1.PerformLayout();
         ResumeLayout(false);

      }

      #endregion
   }
}
