namespace Sellezo.PyroSmart.Gui.Base
{
    partial class BaseAnalysisPyrogramViewInterface
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseAnalysisPyrogramViewInterface));
            this.SuspendLayout();
            // 
            // BaseAnalysisPyrogramViewInterface
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "BaseAnalysisPyrogramViewInterface";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
