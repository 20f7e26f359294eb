namespace Sellezo.PyroSmart.Gui.Base
{
    partial class BaseAnalysisSetupViewInterface
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseAnalysisSetupViewInterface));
            this.SuspendLayout();
            // 
            // BaseAnalysisSetupViewInterface
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "BaseAnalysisSetupViewInterface";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
