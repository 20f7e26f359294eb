/*
 * Base report dialog. It exposes PreViewEvent, which subclasses raise through FirePreview. The
 * event's add and remove use a lock-free compare-exchange loop instead of a lock. Dispose drops
 * all subscribers. PreviewButtonVisible and SelectedWells return false and ignore writes until a
 * subclass overrides them.
 */
namespace PririRa.Gui.Base.Reports
{
    using PririRa.Gui.Utils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    public partial class BaseReportForm : PyroSmartForm, IReportForm
    {
        private IContainer components;
        /// <summary>
        /// Backing delegate for PreViewEvent, null while nobody is subscribed.
        /// </summary>
        private preViewEventHandler PreView;

        public event preViewEventHandler PreViewEvent
        {
            add
            {
                preViewEventHandler handler2;
                preViewEventHandler preView = this.PreView;
                // The combined delegate is swapped in only if the field still equals the snapshot.
                // If another thread changed it in between, CompareExchange returns that newer
                // value, the comparison fails, and the loop retries on it, so neither thread's
                // handler is lost.
                do
                {
                    handler2 = preView;
                    preViewEventHandler handler3 = (preViewEventHandler) Delegate.Combine(handler2, value);
                    preView = Interlocked.CompareExchange<preViewEventHandler>(ref this.PreView, handler3, handler2);
                }
                while (preView != handler2);
            }
            remove
            {
                preViewEventHandler handler2;
                preViewEventHandler preView = this.PreView;
                do
                {
                    handler2 = preView;
                    // Delegate.Remove takes out the last matching entry and leaves the list
                    // unchanged if the handler is absent.
                    preViewEventHandler handler3 = (preViewEventHandler) Delegate.Remove(handler2, value);
                    preView = Interlocked.CompareExchange<preViewEventHandler>(ref this.PreView, handler3, handler2);
                }
                while (preView != handler2);
            }
        }

        public BaseReportForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After disposal no handlers stay referenced, and FirePreview becomes a no-op.
                this.PreView = null;
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected void FirePreview()
        {
            // Reading the field once means a concurrent unsubscribe between the null check and the
            // call cannot cause a call through null.
            preViewEventHandler preView = this.PreView;
            if (preView != null)
            {
                preView();
            }
        }
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(BaseReportForm));
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x124, 0x10a);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "BaseReportForm";
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Report Form";
            base.ResumeLayout(false);
        }

        public virtual bool PreviewButtonVisible
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public virtual bool SelectedWells
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
    }
}
