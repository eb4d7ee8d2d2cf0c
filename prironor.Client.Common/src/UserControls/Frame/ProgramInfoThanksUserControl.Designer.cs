using System.Collections.Generic;
using System.ComponentModel;
using prironor.Shared.CustomControls;

namespace prironor.Client.Common.UserControls.Frame
{
   partial class ProgramInfoThanksUserControl
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private IContainer components;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.tbThanks = new prironor.Shared.CustomControls.MtTextBoxControl();
         ((System.ComponentModel.ISupportInitialize)(this.tbThanks)).BeginInit();
         this.SuspendLayout();
         // 
         // tbThanks
         // 
         this.tbThanks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
         this.tbThanks.BackColor = System.Drawing.Color.Transparent;
         this.tbThanks.HorizontalScrollBarState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
         this.tbThanks.IsReadOnlyMt = false;
         this.tbThanks.Location = new System.Drawing.Point(3, 3);
         this.tbThanks.MaxLength = 100;
         this.tbThanks.Multiline = true;
         this.tbThanks.Name = "tbThanks";
         this.tbThanks.Padding = new System.Windows.Forms.Padding(5);
         this.tbThanks.ShowNullText = true;
         this.tbThanks.Size = new System.Drawing.Size(378, 210);
         this.tbThanks.TabIndex = 27;
         this.tbThanks.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         this.tbThanks.ToolTipText = null;
         this.tbThanks.WordWrap = false;
         // 
         // ProgramInfoThanksUserControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add(this.tbThanks);
         this.Name = "ProgramInfoThanksUserControl";
         this.Size = new System.Drawing.Size(384, 216);
         ((System.ComponentModel.ISupportInitialize)(this.tbThanks)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      private List<string> _nameList;
      private MtTextBoxControl tbThanks;
   }
}
