using NetShop.Client.Properties;
using NetShop.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Client
{
    partial class StockLeftSpineUCL
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnInfo = new MyButton();
            this.btnReport = new MyButton();
            this.btnStock = new MyButton();
            this.btnSale = new MyButton();
            this.tbnPurchase = new MyButton();
            this.btnHome = new MyButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(223, 232, 242);
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnInfo);
            this.panel1.Controls.Add(this.btnReport);
            this.panel1.Controls.Add(this.btnStock);
            this.panel1.Controls.Add(this.btnSale);
            this.panel1.Controls.Add(this.tbnPurchase);
            this.panel1.Controls.Add(this.btnHome);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(7, 30, 0, 0);
            this.panel1.Size = new Size(277, 485);
            this.panel1.TabIndex = 1;
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = Color.Transparent;
            this.btnInfo.Dock = DockStyle.Top;
            this.btnInfo.FlatAppearance.BorderColor = Color.White;
            this.btnInfo.FlatAppearance.BorderSize = 0;
            this.btnInfo.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnInfo.FlatStyle = FlatStyle.Flat;
            this.btnInfo.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnInfo.Image = Resources.树_资料;
            this.btnInfo.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnInfo.Location = new Point(7, 305);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new Size(266, 55);
            this.btnInfo.TabIndex = 5;
            this.btnInfo.Text = "      资料";
            this.btnInfo.TextAlign = ContentAlignment.MiddleLeft;
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // btnReport
            // 
            this.btnReport.BackColor = Color.Transparent;
            this.btnReport.Dock = DockStyle.Top;
            this.btnReport.FlatAppearance.BorderColor = Color.White;
            this.btnReport.FlatAppearance.BorderSize = 0;
            this.btnReport.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnReport.FlatStyle = FlatStyle.Flat;
            this.btnReport.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnReport.Image = Resources.树_报表;
            this.btnReport.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnReport.Location = new Point(7, 250);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new Size(266, 55);
            this.btnReport.TabIndex = 4;
            this.btnReport.Text = "      报表";
            this.btnReport.TextAlign = ContentAlignment.MiddleLeft;
            this.btnReport.UseVisualStyleBackColor = false;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnStock
            // 
            this.btnStock.BackColor = Color.Transparent;
            this.btnStock.Dock = DockStyle.Top;
            this.btnStock.FlatAppearance.BorderColor = Color.White;
            this.btnStock.FlatAppearance.BorderSize = 0;
            this.btnStock.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnStock.FlatStyle = FlatStyle.Flat;
            this.btnStock.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnStock.Image = Resources.树_库存;
            this.btnStock.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnStock.Location = new Point(7, 195);
            this.btnStock.Name = "btnStock";
            this.btnStock.Size = new Size(266, 55);
            this.btnStock.TabIndex = 3;
            this.btnStock.Text = "      库存";
            this.btnStock.TextAlign = ContentAlignment.MiddleLeft;
            this.btnStock.UseVisualStyleBackColor = false;
            this.btnStock.Click += new System.EventHandler(this.btnStock_Click);
            // 
            // btnSale
            // 
            this.btnSale.BackColor = Color.Transparent;
            this.btnSale.Dock = DockStyle.Top;
            this.btnSale.FlatAppearance.BorderColor = Color.White;
            this.btnSale.FlatAppearance.BorderSize = 0;
            this.btnSale.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnSale.FlatStyle = FlatStyle.Flat;
            this.btnSale.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnSale.Image = Resources.树_销售;
            this.btnSale.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSale.Location = new Point(7, 140);
            this.btnSale.Name = "btnSale";
            this.btnSale.Size = new Size(266, 55);
            this.btnSale.TabIndex = 2;
            this.btnSale.Text = "      销售";
            this.btnSale.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSale.UseVisualStyleBackColor = false;
            this.btnSale.Click += new System.EventHandler(this.btnSale_Click);
            // 
            // tbnPurchase
            // 
            this.tbnPurchase.Dock = DockStyle.Top;
            this.tbnPurchase.FlatAppearance.BorderColor = Color.White;
            this.tbnPurchase.FlatAppearance.BorderSize = 0;
            this.tbnPurchase.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.tbnPurchase.FlatStyle = FlatStyle.Flat;
            this.tbnPurchase.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.tbnPurchase.Image = Resources.树_采购;
            this.tbnPurchase.ImageAlign = ContentAlignment.MiddleLeft;
            this.tbnPurchase.Location = new Point(7, 85);
            this.tbnPurchase.Name = "tbnPurchase";
            this.tbnPurchase.Size = new Size(266, 55);
            this.tbnPurchase.TabIndex = 1;
            this.tbnPurchase.Text = "      采购";
            this.tbnPurchase.TextAlign = ContentAlignment.MiddleLeft;
            this.tbnPurchase.UseVisualStyleBackColor = false;
            this.tbnPurchase.Click += new System.EventHandler(this.tbnPurchase_Click);
            // 
            // btnHome
            // 
            this.btnHome.BackgroundImage = Resources.btnBg;
            this.btnHome.BackgroundImageLayout = ImageLayout.None;
            this.btnHome.Dock = DockStyle.Top;
            this.btnHome.FlatAppearance.BorderColor = Color.White;
            this.btnHome.FlatAppearance.BorderSize = 0;
            this.btnHome.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnHome.FlatStyle = FlatStyle.Flat;
            this.btnHome.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnHome.Image = Resources.树_起始页;
            this.btnHome.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnHome.Location = new Point(7, 30);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new Size(266, 55);
            this.btnHome.TabIndex = 0;
            this.btnHome.Text = "      起始页";
            this.btnHome.TextAlign = ContentAlignment.MiddleLeft;
            this.btnHome.UseVisualStyleBackColor = false;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // StockLeftSpineUCL
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "StockLeftSpineUCL";
            this.Padding = new Padding(0, 25, 0, 0);
            this.Size = new Size(277, 510);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MyButton btnInfo;
        private MyButton btnReport;
        private MyButton btnSale;
        private Panel panel1;
        private MyButton btnStock;
        private MyButton tbnPurchase;
        private MyButton btnHome;
    }
}
