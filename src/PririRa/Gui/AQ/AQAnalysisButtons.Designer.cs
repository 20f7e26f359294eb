#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Gui.Base;

#endregion

namespace PririRa.Gui.AQ {
    public class AQAnalysisButtons : BaseAnalysisButton {
        public AQWellOptions aqWellOptions1;

        /// <summary>
        /// Initializes a new instance of the <see cref="AQAnalysisButtons"/> class.
        /// </summary>
        public AQAnalysisButtons() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(AQAnalysisButtons));
            aqWellOptions1 = new AQWellOptions();
            groupBox2.SuspendLayout();
            SuspendLayout();

            // 
            // ButtonImageList
            // 
            ButtonImageList.ImageStream =
                    ((ImageListStreamer)
                     (resources.GetObject(LicenseValidator.ResourceStrings.GetString(4558))));
            ButtonImageList.Images.SetKeyName(0,
                                              LicenseValidator.ResourceStrings.
                                                      GetString(4616));
            ButtonImageList.Images.SetKeyName(1,
                                              LicenseValidator.ResourceStrings.
                                                      GetString(4642));
            ButtonImageList.Images.SetKeyName(2,
                                              LicenseValidator.ResourceStrings.
                                                      GetString(4684));

            // 
            // groupBox2
            // 
            helpProvider1.SetHelpKeyword(groupBox2,
                                         resources.
                                                 GetString(LicenseValidator.
                                                                   ResourceStrings.
                                                                   GetString(4716)));
            helpProvider1.SetHelpNavigator(groupBox2,
                                           ((HelpNavigator)
                                            (resources.
                                                    GetObject(LicenseValidator.
                                                                      ResourceStrings.
                                                                      GetString(4762)))));
            helpProvider1.SetHelpString(groupBox2,
                                        resources.
                                                GetString(LicenseValidator.
                                                                  ResourceStrings.
                                                                  GetString(4812)));
            helpProvider1.SetShowHelp(groupBox2,
                                      ((bool)
                                       (resources.
                                               GetObject(LicenseValidator.
                                                                 ResourceStrings.
                                                                 GetString(4856)))));
            resources.ApplyResources(groupBox2,
                                     LicenseValidator.ResourceStrings.
                                             GetString(4896));

            // 
            // btAnalyzeSelected
            // 
            helpProvider1.SetHelpKeyword(btAnalyzeSelected,
                                         resources.
                                                 GetString(LicenseValidator.
                                                                   ResourceStrings.
                                                                   GetString(4918)));
            helpProvider1.SetHelpNavigator(btAnalyzeSelected,
                                           ((HelpNavigator)
                                            (resources.
                                                    GetObject(LicenseValidator.
                                                                      ResourceStrings.
                                                                      GetString(4980)))));
            helpProvider1.SetHelpString(btAnalyzeSelected,
                                        resources.
                                                GetString(LicenseValidator.
                                                                  ResourceStrings.
                                                                  GetString(5046)));
            helpProvider1.SetShowHelp(btAnalyzeSelected,
                                      ((bool)
                                       (resources.
                                               GetObject(LicenseValidator.
                                                                 ResourceStrings.
                                                                 GetString(5106)))));
            resources.ApplyResources(btAnalyzeSelected,
                                     LicenseValidator.ResourceStrings.
                                             GetString(5162));
            toolTip1.SetToolTip(btAnalyzeSelected,
                                resources.
                                        GetString(LicenseValidator.ResourceStrings.
                                                          GetString(5200)));

            // 
            // aqWellOptions1
            // 
            resources.ApplyResources(aqWellOptions1,
                                     LicenseValidator.ResourceStrings.
                                             GetString(5254));
            helpProvider1.SetHelpKeyword(aqWellOptions1,
                                         resources.
                                                 GetString(LicenseValidator.
                                                                   ResourceStrings.
                                                                   GetString(5286)));
            helpProvider1.SetHelpNavigator(aqWellOptions1,
                                           ((HelpNavigator)
                                            (resources.
                                                    GetObject(LicenseValidator.
                                                                      ResourceStrings.
                                                                      GetString(5342)))));
            helpProvider1.SetHelpString(aqWellOptions1,
                                        resources.
                                                GetString(LicenseValidator.
                                                                  ResourceStrings.
                                                                  GetString(5402)));
            aqWellOptions1.MaximumSize = new Size(118, 91);
            aqWellOptions1.Name = LicenseValidator.ResourceStrings.GetString(5456);
            helpProvider1.SetShowHelp(aqWellOptions1,
                                      ((bool)
                                       (resources.
                                               GetObject(LicenseValidator.
                                                                 ResourceStrings.
                                                                 GetString(5488)))));
            aqWellOptions1.TabStop = false;

            // 
            // AQAnalysisButtons
            // 
            resources.ApplyResources(this, LicenseValidator.ResourceStrings.GetString(5538));
            Controls.Add(aqWellOptions1);
            helpProvider1.SetHelpKeyword(this,
                                         resources.
                                                 GetString(LicenseValidator.
                                                                   ResourceStrings.
                                                                   GetString(5552)));
            helpProvider1.SetHelpNavigator(this,
                                           ((HelpNavigator)
                                            (resources.
                                                    GetObject(LicenseValidator.
                                                                      ResourceStrings.
                                                                      GetString(5590)))));
            helpProvider1.SetHelpString(this,
                                        resources.
                                                GetString(LicenseValidator.ResourceStrings.
                                                                  GetString(5632)));
            Name = LicenseValidator.ResourceStrings.GetString(5668);
            helpProvider1.SetShowHelp(this,
                                      ((bool)
                                       (resources.
                                               GetObject(LicenseValidator.
                                                                 ResourceStrings.
                                                                 GetString(5706)))));
            Controls.SetChildIndex(aqWellOptions1, 0);
            Controls.SetChildIndex(groupBox2, 0);
            groupBox2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
