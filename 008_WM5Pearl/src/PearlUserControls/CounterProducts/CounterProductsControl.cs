using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls.CounterProducts
{
    /// <summary>
    /// Lists the counter products of the current agreement a page at a time, one
    /// CounterProductPanel each. The CounterProductPresenter comes as the only navigation
    /// argument; its letters cycle a product's status unless it is read-only. Enter shows the next
    /// page, and after the last page goes back, as does the back key.
    /// </summary>
    public class CounterProductsControl : BaseControl, IHandleKeys
    {
        private CounterProductPresenter presenter;
        private readonly List<CounterProductPanel> panels = new List<CounterProductPanel>();
        private Label lblTitle;

        public CounterProductsControl()
        {
            InitializeComponent();
        }

        public override void Initialise(object[] args)
        {
            // Expects exactly one argument: the presenter of the products to show.
            if (args == null || args.Length != 1 || !(args[0] is CounterProductPresenter))
                throw new ArgumentException("The counter products screen expects a CounterProductPresenter as its only argument.");

            presenter = (CounterProductPresenter)args[0];
            ShowPage();
        }

        protected override void OnActivate(PageActivateEventArgs e)
        {
            OnScreenOpened(null, "", true);
            if (this.Parent != null)
            {
                this.Parent.Focus();
            }
        }

        public override string ActiveBrand
        {
            get { return DataCache.CurrentRentalAgreement.Brand; }
        }

        private void ShowPage()
        {
            foreach (CounterProductPanel panel in panels)
            {
                this.Controls.Remove(panel);
                panel.Dispose();
            }
            panels.Clear();

            for (int i = 0; i < presenter.CountOnPage; i++)
            {
                CounterProductPanel panel = new CounterProductPanel(presenter.GetLetter(i), presenter.GetProduct(i));
                panel.Dock = DockStyle.Top;
                this.Controls.Add(panel);
                // Each new row is brought to front, so with top docking the rows stay in list
                // order under the title.
                panel.BringToFront();
                panels.Add(panel);
            }
        }

        public void HandleKeys(KeyPressEventArgs e)
        {
            e.Handled = true;
            if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
            {
                if (presenter.HasMorePages)
                {
                    presenter.NextPage();
                    ShowPage();
                }
                else
                {
                    GoBack();
                }
                return;
            }

            if (GoBack(e.KeyChar))
            {
                return;
            }

            if (presenter.HandleKeys(char.ToUpper(e.KeyChar)))
            {
                foreach (CounterProductPanel panel in panels)
                {
                    panel.UpdateStatusIcons();
                }
            }
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(240, 20);
            this.lblTitle.Text = "Counter Products";
            // 
            // CounterProductsControl
            // 
            this.Controls.Add(this.lblTitle);
            this.Name = "CounterProductsControl";
            this.Size = new System.Drawing.Size(240, 297);
            this.ResumeLayout(false);
        }
    }
}
