namespace Sellezo.PyroSmart.Gui.Base
{
    public partial class Q24AnalysisOverview
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Q24AnalysisOverview ) );
            this.baseWellOptions1 = new BaseWellOptions();
            this.basePyrogramView1 = new BasePyrogramView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add( this.baseWellOptions1 );
            this.helpProvider1.SetShowHelp( this.splitContainer2.Panel1, false );
            // 
            // splitContainer2.Panel2
            // 
            this.helpProvider1.SetShowHelp( this.splitContainer2.Panel2, false );
            // 
            // splitContainer2
            // 
            this.helpProvider1.SetShowHelp( this.splitContainer2, false );
            this.splitContainer2.Size = new System.Drawing.Size( 217, 550 );
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add( this.basePyrogramView1 );
            this.helpProvider1.SetShowHelp( this.splitContainer4.Panel1, false );
            // 
            // splitContainer4.Panel2
            // 
            this.helpProvider1.SetShowHelp( this.splitContainer4.Panel2, false );
            // 
            // splitContainer4
            // 
            this.helpProvider1.SetShowHelp( this.splitContainer4, false );
            // 
            // imageListViewOptions
            // 
            this.imageListViewOptions.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageListViewOptions.ImageStream" ) ) );
            this.imageListViewOptions.Images.SetKeyName( 0, "" );
            this.imageListViewOptions.Images.SetKeyName( 1, "" );
            this.imageListViewOptions.Images.SetKeyName( 2, "" );
            this.imageListViewOptions.Images.SetKeyName( 3, "" );
            this.imageListViewOptions.Images.SetKeyName( 4, "" );
            this.imageListViewOptions.Images.SetKeyName( 5, "" );
            this.imageListViewOptions.Images.SetKeyName( 6, "" );
            this.imageListViewOptions.Images.SetKeyName( 7, "" );
            this.imageListViewOptions.Images.SetKeyName( 8, "" );
            this.imageListViewOptions.Images.SetKeyName( 9, "" );
            this.imageListViewOptions.Images.SetKeyName( 10, "" );
            this.imageListViewOptions.Images.SetKeyName( 11, "" );
            this.imageListViewOptions.Images.SetKeyName( 12, "Analyze_All.bmp" );
            this.imageListViewOptions.Images.SetKeyName( 13, "Analyze_selected.bmp" );
            // 
            // ButtonImageList
            // 
            this.ButtonImageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "ButtonImageList.ImageStream" ) ) );
            this.ButtonImageList.Images.SetKeyName( 0, "Analyze.bmp" );
            this.ButtonImageList.Images.SetKeyName( 1, "Analyze2.bmp" );
            // 
            // baseWellOptions1
            // 
            this.baseWellOptions1.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "baseWellOptions1.BackgroundImage" ) ) );
            this.baseWellOptions1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.baseWellOptions1.Location = new System.Drawing.Point( 92, 3 );
            this.baseWellOptions1.MaximumSize = new System.Drawing.Size( 118, 91 );
            this.baseWellOptions1.Name = "baseWellOptions1";
            this.baseWellOptions1.Size = new System.Drawing.Size( 118, 91 );
            this.baseWellOptions1.TabIndex = 0;
            // 
            // basePyrogramView1
            // 
            this.basePyrogramView1.AutoSize = true;
            this.basePyrogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.basePyrogramView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePyrogramView1.Linked = false;
            this.basePyrogramView1.LinkEnabled = false;
            this.basePyrogramView1.Location = new System.Drawing.Point( 0, 0 );
            this.basePyrogramView1.Name = "basePyrogramView1";
            this.basePyrogramView1.S2A = "";
            this.basePyrogramView1.Size = new System.Drawing.Size( 525, 196 );
            this.basePyrogramView1.TabIndex = 0;
            this.basePyrogramView1.Well = "";
            this.basePyrogramView1.ZoomOutMenuItemEnable = true;
            // 
            // Q24AnalysisOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.helpProvider1.SetHelpKeyword( this, "1004" );
            this.helpProvider1.SetHelpNavigator( this, System.Windows.Forms.HelpNavigator.TopicId );
            this.helpProvider1.SetHelpString( this, "PyroMark Q24" );
            this.Name = "Q24AnalysisOverview";
            this.helpProvider1.SetShowHelp( this, false );
            this.Controls.SetChildIndex( this.splitContainer1, 0 );
            this.splitContainer1.Panel1.ResumeLayout( false );
            this.splitContainer1.Panel2.ResumeLayout( false );
            this.splitContainer1.ResumeLayout( false );
            this.splitContainer2.Panel1.ResumeLayout( false );
            this.splitContainer2.Panel2.ResumeLayout( false );
            this.splitContainer2.ResumeLayout( false );
            this.splitContainer3.Panel1.ResumeLayout( false );
            this.splitContainer3.Panel2.ResumeLayout( false );
            this.splitContainer3.ResumeLayout( false );
            this.splitContainer4.Panel1.ResumeLayout( false );
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout( false );
            this.splitContainer4.ResumeLayout( false );
            this.splitContainer5.Panel1.ResumeLayout( false );
            this.splitContainer5.Panel2.ResumeLayout( false );
            this.splitContainer5.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        private BaseWellOptions baseWellOptions1;
        private BasePyrogramView basePyrogramView1;
    }
}
