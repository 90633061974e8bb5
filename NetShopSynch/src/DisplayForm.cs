/*
 * Shows a caller-supplied browser inside a fixed dialog. Display docks the browser to fill the
 * form, and closing the form detaches it again.
 */
using System.Drawing;
using System.Windows.Forms;
using csExWB;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    public partial class DisplayForm : Form
    {
       
        private MyWebBrowser wb = null;
        public DisplayForm()
	    {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
	    }

        public void Display(MyWebBrowser wbDownload)
        {
            if (wbDownload != null)
            {
                this.wb = wbDownload;

                wbDownload.ScrollBarsEnabled = true;
                wbDownload.Dock = DockStyle.Fill;
                this.Controls.Add(wbDownload);
            }
        }
              
        private void DisplayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing Parent takes the browser out of this form's Controls, so disposing the form
            // does not dispose a browser the caller still holds.
            if (wb != null)
                wb.Parent = null;
        }     
    }
}
