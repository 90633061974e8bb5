/*
 * Shows, prints and records delivery notes for a list of orders held in fields, together with the
 * shop and system IDs. On load it restores the printer, merge mode and orientation from user
 * config, then picks a sender address. Report_FetchRecord asks the controller for split or
 * combined rows and fills the report. Preview and print both load a .grf template, need a printer
 * name and call SaveOrderInfo first. Print also stores the user's choices, prints, groups the
 * orders by kcSaleCheckCode for SaleCheckController.CreateSaleInfo, logs the operation and closes
 * with OK. The sender DTO, the cached shop and the cached receiver grouping are shared across
 * these handlers.
 */
namespace NetShop.Client
{
	/// <summary>
	/// Dialog that prints delivery notes for the given orders, either one per sale or merged by
	/// buyer and receiver. It remembers the printer, orientation and merge choice per user and
	/// marks the orders as printed.
	/// </summary>
	public class DeliveryPrintForm2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The report object that preview, print and the designer load a template into.
		/// Report_FetchRecord fills it with rows and sets its paper orientation.
		/// </summary>
		protected grproLib.GridppReport Report;

		private NetShop.Client.Controller.DeliveryAndLogisticsPrintController _controller;

		/// <summary>
		/// The sender shown in tbBatchPost and written to every order by SaveOrderInfo. It stays
		/// null when neither the per-order lookup nor the shop default returns a value.
		/// </summary>
		private NetShop.Client.DTO.DeliveryAddressDTO _deliveryAddressDto;

		/// <summary>
		/// The value 5 selects the separate template file. The value is also passed to the sender
		/// dialog as a string and to the count-setting dialog.
		/// </summary>
		private int _sysId;

		private int _shopId;

		private DataUtil.Entity _shop;

		/// <summary>
		/// The orders being printed. SaveOrderInfo changes and saves these same entities, while
		/// merged printing works on clones of them.
		/// </summary>
		private System.Collections.Generic.IList<DataUtil.Entity> _orderEntities;

		/// <summary>
		/// Keys join buyer account, receiver name, street address and kcSaleCheckCode with "&amp;".
		/// The field stays null until merged printing is first checked.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<DataUtil.Entity>> _receiverInfo2Orders;

		private System.ComponentModel.IContainer components = null;

		private NetShop.Controls.MyGroupBox myGroupBox1;

		private NetShop.Controls.MyButton btnChoose;

		private NetShop.Controls.MyTextBox tbBatchPost;

		private NetShop.Controls.MyGroupBox gbPrint;

		private NetShop.Controls.MyPanel myPanel2;

		private NetShop.Controls.MyRadioButton robTransverse;

		private NetShop.Controls.MyRadioButton robLongitudinal;

		private NetShop.Controls.MyPanel myPanel1;

		private NetShop.Controls.MyRadioButton robPrintSeparate;

		private NetShop.Controls.MyRadioButton robPrintCombine;

		private NetShop.Controls.MyLabel lblMsg;

		private NetShop.Controls.MyButton btnClose;

		private NetShop.Controls.MyButton btnPrint;

		private NetShop.Controls.MyButton btnPrintPreview;

		private NetShop.Controls.MyButton btnSetPrinter;

		private NetShop.Controls.MyTextBox txtPrinter;

		private NetShop.Controls.MyLabel lblPrinter;

		private NetShop.Controls.MyButton btnCntSetting;

		private NetShop.Controls.MyButton btnPrintDesiger;

		/// <summary>
		/// Reads the merge and orientation radio buttons at the moment of fetching. Changing them
		/// after a preview therefore changes the next fetch, not the one already shown.
		/// </summary>
		private void Report_FetchRecord()
		{
			System.Data.DataTable dataTable = null;
			bool @checked = this.robPrintSeparate.Checked;
			if (@checked)
			{
				dataTable = this._controller.GetSplitDeliveryPrintDatatable(this._orderEntities, this.Shop, this._deliveryAddressDto);
			}
			else
			{
				// The merged path reads the cached grouping, so it needs
				// robPrintCombine_CheckedChanged to have run at least once.
				dataTable = this._controller.GetCombineDeliveryPrintDatatable(this._receiverInfo2Orders, this.Shop, this._deliveryAddressDto);
			}
			bool checked2 = this.robTransverse.Checked;
			// The orientation is set from the radio buttons each time records are fetched, so the
			// current choice wins over whatever the loaded template holds.
			if (checked2)
			{
				this.Report.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoLandscape;
			}
			else
			{
				this.Report.Printer.PaperOrientation = grproLib.GRPaperOrientation.grpoPortrait;
			}
			// Sorting by order numbers, then sale check code, then copy keeps the copies of one
			// note next to each other in the printout.
			dataTable.DefaultView.Sort = "ordernos,saleCheckCode,copy";
			NetShop.Common.GridReportUtil.FillRecordToReport(this.Report, dataTable.DefaultView);
		}

		private DataUtil.Entity Shop
		{
			get
			{
				// The shop is loaded on first use and cached. A null result is fetched again on
				// the next access.
				bool flag = this._shop == null;
				if (flag)
				{
					this._shop = this._controller.GetShopInfoByShopId(this._shopId);
				}
				return this._shop;
			}
		}

		private void DeliveryPrintForm_Load(object sender, System.EventArgs e)
		{
			// This read passes no user name, unlike the merge and orientation reads below. When
			// nothing is stored, the report's own printer name is shown. If that is also empty,
			// the box stays blank and preview and print stop with a message.
			string text = NetShop.OperateUtil.UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "printer", "");
			bool flag = string.IsNullOrEmpty(text);
			if (flag)
			{
				this.txtPrinter.Text = (string.IsNullOrEmpty(this.Report.Printer.PrinterName) ? "" : this.Report.Printer.PrinterName);
			}
			else
			{
				this.txtPrinter.Text = text;
			}
			string text2 = NetShop.OperateUtil.UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "MergePrint", "true", NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
			// An empty stored value falls back to merged printing. Setting Checked can raise
			// robPrintCombine_CheckedChanged, which builds the grouping and the count labels.
			bool flag2 = !string.IsNullOrEmpty(text2);
			if (flag2)
			{
				bool flag3 = Renrafen.CommonUtil.DataConvert.ToBoolean(text2);
				if (flag3)
				{
					this.robPrintCombine.Checked = true;
				}
				else
				{
					this.robPrintSeparate.Checked = true;
				}
			}
			else
			{
				this.robPrintCombine.Checked = true;
			}
			string text3 = NetShop.OperateUtil.UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "Direction", "Vertical", NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
			// An empty stored value selects landscape, even though the default passed in is
			// "Vertical".
			bool flag4 = !string.IsNullOrEmpty(text3);
			if (flag4)
			{
				// The comparison ignores case, so the "Horizontal" written by btnPrint_Click
				// matches. Any other non-empty value selects portrait.
				bool flag5 = text3.ToLower() == "horizontal";
				if (flag5)
				{
					this.robTransverse.Checked = true;
				}
				else
				{
					this.robLongitudinal.Checked = true;
				}
			}
			else
			{
				this.robTransverse.Checked = true;
			}
			// Runs after the radio buttons are set, so the sender lookup does not depend on them.
			this.InitalDeliveryAddress();
		}

		private void InitalDeliveryAddress()
		{
			// The first order whose address lookup returns a value sets the sender. After that, no
			// other order is looked up.
			foreach (DataUtil.Entity current in this._orderEntities)
			{
				bool flag = this._deliveryAddressDto == null;
				if (flag)
				{
					// The address ID comes from each order's deliveryaddressId. Lookups continue
					// order by order until one returns a DTO.
					this._deliveryAddressDto = this._controller.GetDeliveryAddressDto(current.GetInt("deliveryaddressId"));
				}
			}
			// If no order has a known sender, including when the list is empty, the shop's default
			// sender is used.
			bool flag2 = this._deliveryAddressDto == null;
			if (flag2)
			{
				this._deliveryAddressDto = this._controller.GetDefaultDeliveryAddressDto(this._shopId);
			}
			this.ShowDeliveryAddress();
		}

		/// <summary>
		/// When the DTO is null, the text box keeps whatever it showed before.
		/// </summary>
		private void ShowDeliveryAddress()
		{
			bool flag = this._deliveryAddressDto != null;
			if (flag)
			{
				this.tbBatchPost.Text = string.Concat(new string[]
				{
					"姓名：",
					this._deliveryAddressDto.DeliveryName,
					"        所在地区：",
					this._deliveryAddressDto.Address,
					"\r\n电话：",
					this._deliveryAddressDto.Telephone,
					"        手机：",
					this._deliveryAddressDto.Mobile,
					"      邮编：",
					this._deliveryAddressDto.Zip,
					"\r\n详细地址：",
					this._deliveryAddressDto.StreetAddress
				});
			}
		}

		/// <summary>
		/// The chosen printer is only shown here. btnPrint_Click writes it to user config.
		/// </summary>
		private void btnSetPrinter_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.PrintDialog printDialog = new System.Windows.Forms.PrintDialog();
			System.Windows.Forms.DialogResult dialogResult = printDialog.ShowDialog();
			bool flag = dialogResult == System.Windows.Forms.DialogResult.OK;
			if (flag)
			{
				this.Report.Printer.PrinterName = printDialog.PrinterSettings.PrinterName;
				this.txtPrinter.Text = printDialog.PrinterSettings.PrinterName;
			}
		}

		private void btnChoose_Click(object sender, System.EventArgs e)
		{
			// An ID of 0 is passed when no sender has been chosen yet.
			EditDeliveryAddressFrom editDeliveryAddressFrom = new EditDeliveryAddressFrom((this._deliveryAddressDto == null) ? 0 : this._deliveryAddressDto.ID, this._shopId, this._sysId.ToString());
			bool flag = editDeliveryAddressFrom.ShowDialog() == System.Windows.Forms.DialogResult.OK;
			if (flag)
			{
				// When Tag does not hold a DTO, the sender becomes null, the text box keeps the
				// old address, and SaveOrderInfo then writes no address.
				this._deliveryAddressDto = (editDeliveryAddressFrom.Tag as NetShop.Client.DTO.DeliveryAddressDTO);
				this.ShowDeliveryAddress();
			}
		}

		private void btnCntSetting_Click(object sender, System.EventArgs e)
		{
			// The dialog's result is ignored. Whatever it stores is read through the controller's
			// print data, not by this form.
			NetShop.OrderCommon.DeleverBillSetCntForm deleverBillSetCntForm = new NetShop.OrderCommon.DeleverBillSetCntForm(this._sysId);
			deleverBillSetCntForm.ShowDialog();
		}

		/// <summary>
		/// A radio button raises CheckedChanged both when it is checked and when it is cleared.
		/// Switching to separate printing therefore runs the else branch here, and no handler on
		/// robPrintSeparate is needed.
		/// </summary>
		private void robPrintCombine_CheckedChanged(object sender, System.EventArgs e)
		{
			bool @checked = this.robPrintCombine.Checked;
			if (@checked)
			{
				// The grouping is built once and cached, so later changes to _orderEntities are
				// not reflected in the merged count or in the combined print data.
				bool flag = this._receiverInfo2Orders == null;
				if (flag)
				{
					System.Collections.Generic.IList<DataUtil.Entity> list = new System.Collections.Generic.List<DataUtil.Entity>();
					foreach (DataUtil.Entity current in this._orderEntities)
					{
						// Grouping works on clones, so the combined print data holds copies rather
						// than the entities that SaveOrderInfo later updates.
						DataUtil.Entity item = current.Clone(true);
						list.Add(item);
					}
					this._receiverInfo2Orders = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<DataUtil.Entity>>();
					foreach (DataUtil.Entity entity in list)
					{
						// Orders merge only when buyer account, receiver name, street address and
						// kcSaleCheckCode all match. Two orders from one buyer to one address but
						// with different codes still give two notes.
						string text = entity.GetString("buyerAccount") + "&" + entity.GetString("receivername") + "&" + entity.GetString("receiverStreetAddress") + "&" + entity.GetString("kcSaleCheckCode");
						bool flag2 = this._receiverInfo2Orders.ContainsKey(text);
						if (flag2)
						{
							this._receiverInfo2Orders[text].Add(entity);
						}
						else
						{
							System.Collections.Generic.List<DataUtil.Entity> list2 = new System.Collections.Generic.List<DataUtil.Entity>();
							list2.Add(entity);
							this._receiverInfo2Orders.Add(text, list2);
						}
					}
				}
				// Example: five orders falling into three distinct buyer, receiver, address and
				// code keys show "合并后打印 3 单".
				this.robPrintCombine.Text = "合并后打印 " + this._receiverInfo2Orders.Count + " 单";
				this.robPrintSeparate.Text = "分开打印";
			}
			else
			{
				this.robPrintCombine.Text = "合并后打印";
				System.Collections.Generic.List<string> list3 = new System.Collections.Generic.List<string>();
				// Counts orders with an empty kcSaleCheckCode one by one and orders with a code
				// once per distinct code. For codes A, A, B, "", "" the label shows 2 + 2 = 4.
				int num = 0;
				foreach (DataUtil.Entity current2 in this._orderEntities)
				{
					string @string = current2.GetString("kcSaleCheckCode");
					bool flag3 = string.IsNullOrEmpty(@string);
					if (flag3)
					{
						num++;
					}
					else
					{
						bool flag4 = !list3.Contains(@string);
						if (flag4)
						{
							list3.Add(@string);
						}
					}
				}
				this.robPrintSeparate.Text = "分开打印" + (list3.Count + num).ToString() + " 单";
			}
		}

		private void btnPrintPreview_Click(object sender, System.EventArgs e)
		{
			string text = string.Empty;
			// A _sysId of 5 uses its own template file. Preview, print and the designer all pick
			// the template the same way.
			bool flag = this._sysId == 5;
			if (flag)
			{
				text = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\\\亚马逊发货单.grf";
			}
			else
			{
				text = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\\\发货单.grf";
			}
			bool flag2 = System.IO.File.Exists(text);
			if (flag2)
			{
				this.Report.LoadFromFile(text);
			}
			else
			{
				// Without a template the method stops before anything is saved or printed.
				System.Windows.Forms.MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
				return;
			}
			// Preview checks only that the box is non-empty. The name is not checked against
			// installed printers.
			bool flag3 = string.IsNullOrEmpty(this.txtPrinter.Text);
			if (flag3)
			{
				System.Windows.Forms.MessageBox.Show("请选择快递单打印机");
			}
			else
			{
				// The text box is copied into the report each time, so a printer picked in
				// btnSetPrinter_Click and one restored from config are handled alike.
				this.Report.Printer.PrinterName = this.txtPrinter.Text;
				// Preview already writes the sender address to the orders and marks them as
				// printed, before anything is sent to a printer.
				this.SaveOrderInfo();
				NetShop.Common.ReportPrintViewer reportPrintViewer = new NetShop.Common.ReportPrintViewer();
				reportPrintViewer.AttachReport(this.Report);
				reportPrintViewer.ShowDialog();
			}
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			string text = string.Empty;
			bool flag = this._sysId == 5;
			if (flag)
			{
				text = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\\\亚马逊发货单.grf";
			}
			else
			{
				text = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\\\发货单.grf";
			}
			bool flag2 = System.IO.File.Exists(text);
			if (flag2)
			{
				this.Report.LoadFromFile(text);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("选择的快递单模板不存在，可以已经丢失。");
				return;
			}
			bool flag3 = string.IsNullOrEmpty(this.txtPrinter.Text);
			if (flag3)
			{
				System.Windows.Forms.MessageBox.Show("请选择发货单打印机");
			}
			else
			{
				// Orders are saved as printed before Report.Print runs, so they stay marked even
				// if printing then fails.
				this.SaveOrderInfo();
				// Only printing stores the printer, orientation and merge choice. Preview leaves
				// the user config unchanged.
				NetShop.OperateUtil.UserConfig.SetUserConfig("NetShopStock", "SaleCheckOut", "printer", this.txtPrinter.Text, NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
				string text2 = "Vertical";
				bool @checked = this.robTransverse.Checked;
				if (@checked)
				{
					text2 = "Horizontal";
				}
				NetShop.OperateUtil.UserConfig.SetUserConfig("NetShopStock", "SaleCheckOut", "Direction", text2, NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
				// bool.ToString writes "True" or "False", and DeliveryPrintForm_Load reads it back
				// with DataConvert.ToBoolean.
				NetShop.OperateUtil.UserConfig.SetUserConfig("NetShopStock", "SaleCheckOut", "MergePrint", this.robPrintCombine.Checked.ToString(), NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
				this.Report.Printer.PrinterName = this.txtPrinter.Text;
				// Passing false prints straight to the chosen printer without showing a print
				// dialog.
				this.Report.Print(false);
				// Groups the orders by kcSaleCheckCode so that CreateSaleInfo gets one list per
				// code. Orders sharing a code end up in the same list.
				System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<DataUtil.Entity>> dictionary = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<DataUtil.Entity>>();
				foreach (DataUtil.Entity current in this._orderEntities)
				{
					string @string = current.GetString("kcSaleCheckCode");
					bool flag4 = dictionary.ContainsKey(@string);
					if (flag4)
					{
						dictionary[@string].Add(current);
					}
					else
					{
						System.Collections.Generic.List<DataUtil.Entity> list = new System.Collections.Generic.List<DataUtil.Entity>();
						list.Add(current);
						dictionary.Add(@string, list);
					}
				}
				// This runs after Report.Print returns, so sale records are created whether or not
				// the printer produced output.
				NetShop.Stock.Controller.SaleCheckController saleCheckController = new NetShop.Stock.Controller.SaleCheckController();
				saleCheckController.CreateSaleInfo(dictionary);
				// Logs the print with 0 as the first argument and an empty detail string.
				NetShop.Common.OperateRecordOpt.AddOperateRecord(0, NetShop.Common.OperateRecordOpt.UserOperateEnum.PrintDeliver, string.Empty);
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				base.Close();
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			base.Close();
		}

		/// <summary>
		/// Preview and print both call this before the report is shown or printed. A single dialog
		/// session can therefore update the same orders more than once.
		/// </summary>
		private void SaveOrderInfo()
		{
			foreach (DataUtil.Entity current in this._orderEntities)
			{
				bool flag = this._deliveryAddressDto != null;
				if (flag)
				{
					// Both the address ID and a text address are written, so the order keeps a
					// readable copy of the sender. The fields are joined with full-width commas
					// after a space between area and street.
					current["deliveryaddressid"] = this._deliveryAddressDto.ID;
					current["deliveryaddress"] = string.Concat(new string[]
					{
						this._deliveryAddressDto.Address,
						" ",
						this._deliveryAddressDto.StreetAddress,
						"，",
						this._deliveryAddressDto.Zip,
						"，",
						this._deliveryAddressDto.DeliveryName,
						"，",
						this._deliveryAddressDto.Telephone,
						"，",
						this._deliveryAddressDto.Mobile
					});
				}
				// The printed flag and the modify time are set even when there is no sender, and
				// each order is written on its own.
				current["isDeliveryPrinted"] = true;
				current["modifytime"] = System.DateTime.Now;
				// Each order is saved separately. If one save throws, the orders before it stay
				// updated and the later ones are left unchanged.
				current.UpdateByKey();
			}
		}

		/// <summary>
		/// Uses the same template choice as preview and print, so template edits affect both.
		/// </summary>
		private void btnPrintDesiger_Click(object sender, System.EventArgs e)
		{
			string text = string.Empty;
			bool flag = this._sysId == 5;
			if (flag)
			{
				text = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\\\亚马逊发货单.grf";
			}
			else
			{
				text = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\\\发货单.grf";
			}
			bool flag2 = System.IO.File.Exists(text);
			if (flag2)
			{
				// The designer opens even when the file is missing and is given the path either
				// way.
				this.Report.LoadFromFile(text);
			}
			NetShop.Common.ReportDesigner reportDesigner = new NetShop.Common.ReportDesigner();
			// The path is passed so the designer has a file location for the template, even when
			// none existed before.
			reportDesigner.AttachReport(this.Report, text);
			reportDesigner.ShowDialog();
		}

		protected override void Dispose(bool disposing)
		{
			// components stays null unless something assigns it, so usually only the base dispose
			// runs.
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the click, CheckedChanged and Load handlers. lblMsg, which
		/// explains the merge rule, starts hidden. The radio buttons start unchecked until
		/// DeliveryPrintForm_Load checks them.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(NetShop.Client.DeliveryPrintForm2));
			this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
			this.btnChoose = new NetShop.Controls.MyButton();
			this.tbBatchPost = new NetShop.Controls.MyTextBox();
			this.gbPrint = new NetShop.Controls.MyGroupBox();
			this.myPanel2 = new NetShop.Controls.MyPanel();
			this.robTransverse = new NetShop.Controls.MyRadioButton();
			this.robLongitudinal = new NetShop.Controls.MyRadioButton();
			this.myPanel1 = new NetShop.Controls.MyPanel();
			this.robPrintSeparate = new NetShop.Controls.MyRadioButton();
			this.robPrintCombine = new NetShop.Controls.MyRadioButton();
			this.lblMsg = new NetShop.Controls.MyLabel();
			this.btnClose = new NetShop.Controls.MyButton();
			this.btnPrint = new NetShop.Controls.MyButton();
			this.btnPrintPreview = new NetShop.Controls.MyButton();
			this.btnSetPrinter = new NetShop.Controls.MyButton();
			this.txtPrinter = new NetShop.Controls.MyTextBox();
			this.lblPrinter = new NetShop.Controls.MyLabel();
			this.btnCntSetting = new NetShop.Controls.MyButton();
			this.btnPrintDesiger = new NetShop.Controls.MyButton();
			this.myGroupBox1.SuspendLayout();
			this.gbPrint.SuspendLayout();
			this.myPanel2.SuspendLayout();
			this.myPanel1.SuspendLayout();
			base.SuspendLayout();
			this.myGroupBox1.Controls.Add(this.btnChoose);
			this.myGroupBox1.Controls.Add(this.tbBatchPost);
			this.myGroupBox1.Location = new System.Drawing.Point(22, 174);
			this.myGroupBox1.Name = "myGroupBox1";
			this.myGroupBox1.Size = new System.Drawing.Size(459, 157);
			this.myGroupBox1.TabIndex = 32;
			this.myGroupBox1.TabStop = false;
			this.myGroupBox1.Text = "发货人信息";
			this.btnChoose.Location = new System.Drawing.Point(338, 128);
			this.btnChoose.Name = "btnChoose";
			this.btnChoose.Size = new System.Drawing.Size(103, 23);
			this.btnChoose.TabIndex = 10;
			this.btnChoose.Text = "选择发货人信息";
			this.btnChoose.UseVisualStyleBackColor = true;
			this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
			this.tbBatchPost.AcceptsTab = true;
			this.tbBatchPost.Location = new System.Drawing.Point(15, 20);
			this.tbBatchPost.Multiline = true;
			this.tbBatchPost.Name = "tbBatchPost";
			this.tbBatchPost.ReadOnly = true;
			this.tbBatchPost.ShowWaterMark = false;
			this.tbBatchPost.Size = new System.Drawing.Size(426, 102);
			this.tbBatchPost.TabIndex = 9;
			this.tbBatchPost.WaterMarkColor = System.Drawing.Color.Gray;
			this.tbBatchPost.WaterMarkText = "";
			this.gbPrint.Controls.Add(this.myPanel2);
			this.gbPrint.Controls.Add(this.myPanel1);
			this.gbPrint.Controls.Add(this.lblMsg);
			this.gbPrint.Location = new System.Drawing.Point(22, 43);
			this.gbPrint.Name = "gbPrint";
			this.gbPrint.Size = new System.Drawing.Size(459, 116);
			this.gbPrint.TabIndex = 31;
			this.gbPrint.TabStop = false;
			this.gbPrint.Text = "打印";
			this.myPanel2.Controls.Add(this.robTransverse);
			this.myPanel2.Controls.Add(this.robLongitudinal);
			this.myPanel2.Location = new System.Drawing.Point(25, 53);
			this.myPanel2.Name = "myPanel2";
			this.myPanel2.Size = new System.Drawing.Size(257, 32);
			this.myPanel2.TabIndex = 20;
			this.robTransverse.AutoSize = true;
			this.robTransverse.Location = new System.Drawing.Point(12, 5);
			this.robTransverse.Name = "robTransverse";
			this.robTransverse.Size = new System.Drawing.Size(71, 16);
			this.robTransverse.TabIndex = 5;
			this.robTransverse.TabStop = true;
			this.robTransverse.Text = "横向打印";
			this.robTransverse.UseVisualStyleBackColor = true;
			this.robLongitudinal.AutoSize = true;
			this.robLongitudinal.Location = new System.Drawing.Point(144, 5);
			this.robLongitudinal.Name = "robLongitudinal";
			this.robLongitudinal.Size = new System.Drawing.Size(71, 16);
			this.robLongitudinal.TabIndex = 6;
			this.robLongitudinal.TabStop = true;
			this.robLongitudinal.Text = "纵向打印";
			this.robLongitudinal.UseVisualStyleBackColor = true;
			this.myPanel1.Controls.Add(this.robPrintSeparate);
			this.myPanel1.Controls.Add(this.robPrintCombine);
			this.myPanel1.Location = new System.Drawing.Point(25, 17);
			this.myPanel1.Name = "myPanel1";
			this.myPanel1.Size = new System.Drawing.Size(257, 30);
			this.myPanel1.TabIndex = 15;
			this.robPrintSeparate.AutoSize = true;
			this.robPrintSeparate.Location = new System.Drawing.Point(12, 5);
			this.robPrintSeparate.Name = "robPrintSeparate";
			this.robPrintSeparate.Size = new System.Drawing.Size(71, 16);
			this.robPrintSeparate.TabIndex = 3;
			this.robPrintSeparate.TabStop = true;
			this.robPrintSeparate.Text = "分开打印";
			this.robPrintSeparate.UseVisualStyleBackColor = true;
			this.robPrintCombine.AutoSize = true;
			this.robPrintCombine.Location = new System.Drawing.Point(144, 5);
			this.robPrintCombine.Name = "robPrintCombine";
			this.robPrintCombine.Size = new System.Drawing.Size(71, 16);
			this.robPrintCombine.TabIndex = 4;
			this.robPrintCombine.TabStop = true;
			this.robPrintCombine.Text = "合并打印";
			this.robPrintCombine.UseVisualStyleBackColor = true;
			this.robPrintCombine.CheckedChanged += new System.EventHandler(this.robPrintCombine_CheckedChanged);
			this.lblMsg.AutoSize = true;
			this.lblMsg.ForeColor = System.Drawing.Color.Blue;
			this.lblMsg.Location = new System.Drawing.Point(35, 101);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.ShowSuffix = false;
			this.lblMsg.Size = new System.Drawing.Size(293, 12);
			this.lblMsg.SuffixColor = System.Drawing.Color.Red;
			this.lblMsg.SuffixText = "";
			this.lblMsg.TabIndex = 14;
			this.lblMsg.Text = "只有买家会员名和收货人信息完全相同时，才可以合并";
			this.lblMsg.Visible = false;
			this.btnClose.Location = new System.Drawing.Point(406, 356);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 29;
			this.btnClose.Text = "关闭";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.btnPrint.Location = new System.Drawing.Point(325, 356);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(75, 23);
			this.btnPrint.TabIndex = 28;
			this.btnPrint.Text = "打印";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			this.btnPrintPreview.Location = new System.Drawing.Point(228, 356);
			this.btnPrintPreview.Name = "btnPrintPreview";
			this.btnPrintPreview.Size = new System.Drawing.Size(90, 23);
			this.btnPrintPreview.TabIndex = 27;
			this.btnPrintPreview.Text = "打印预览";
			this.btnPrintPreview.UseVisualStyleBackColor = true;
			this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
			this.btnSetPrinter.Location = new System.Drawing.Point(389, 11);
			this.btnSetPrinter.Name = "btnSetPrinter";
			this.btnSetPrinter.Size = new System.Drawing.Size(92, 23);
			this.btnSetPrinter.TabIndex = 25;
			this.btnSetPrinter.Text = "设置打印机";
			this.btnSetPrinter.UseVisualStyleBackColor = true;
			this.btnSetPrinter.Click += new System.EventHandler(this.btnSetPrinter_Click);
			this.txtPrinter.Location = new System.Drawing.Point(91, 12);
			this.txtPrinter.Name = "txtPrinter";
			this.txtPrinter.ReadOnly = true;
			this.txtPrinter.ShowWaterMark = false;
			this.txtPrinter.Size = new System.Drawing.Size(292, 21);
			this.txtPrinter.TabIndex = 24;
			this.txtPrinter.WaterMarkColor = System.Drawing.Color.Gray;
			this.txtPrinter.WaterMarkText = "";
			this.lblPrinter.AutoSize = true;
			this.lblPrinter.Location = new System.Drawing.Point(20, 15);
			this.lblPrinter.Name = "lblPrinter";
			this.lblPrinter.ShowSuffix = false;
			this.lblPrinter.Size = new System.Drawing.Size(65, 12);
			this.lblPrinter.SuffixColor = System.Drawing.Color.Red;
			this.lblPrinter.SuffixText = "";
			this.lblPrinter.TabIndex = 30;
			this.lblPrinter.Text = "当前打印机";
			this.btnCntSetting.Location = new System.Drawing.Point(132, 356);
			this.btnCntSetting.Name = "btnCntSetting";
			this.btnCntSetting.Size = new System.Drawing.Size(90, 23);
			this.btnCntSetting.TabIndex = 26;
			this.btnCntSetting.Text = "打印内容设置";
			this.btnCntSetting.UseVisualStyleBackColor = true;
			this.btnCntSetting.Click += new System.EventHandler(this.btnCntSetting_Click);
			this.btnPrintDesiger.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnPrintDesiger.Location = new System.Drawing.Point(51, 356);
			this.btnPrintDesiger.Name = "btnPrintDesiger";
			this.btnPrintDesiger.Size = new System.Drawing.Size(75, 23);
			this.btnPrintDesiger.TabIndex = 36;
			this.btnPrintDesiger.Text = "模板设置";
			this.btnPrintDesiger.UseVisualStyleBackColor = true;
			this.btnPrintDesiger.Click += new System.EventHandler(this.btnPrintDesiger_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(506, 405);
			base.Controls.Add(this.btnPrintDesiger);
			base.Controls.Add(this.myGroupBox1);
			base.Controls.Add(this.gbPrint);
			base.Controls.Add(this.btnClose);
			base.Controls.Add(this.btnPrint);
			base.Controls.Add(this.btnPrintPreview);
			base.Controls.Add(this.btnSetPrinter);
			base.Controls.Add(this.txtPrinter);
			base.Controls.Add(this.lblPrinter);
			base.Controls.Add(this.btnCntSetting);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "DeliveryPrintForm2";
			base.ShowInTaskbar = false;
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "打印发货单";
			base.Load += new System.EventHandler(this.DeliveryPrintForm_Load);
			this.myGroupBox1.ResumeLayout(false);
			this.myGroupBox1.PerformLayout();
			this.gbPrint.ResumeLayout(false);
			this.gbPrint.PerformLayout();
			this.myPanel2.ResumeLayout(false);
			this.myPanel2.PerformLayout();
			this.myPanel1.ResumeLayout(false);
			this.myPanel1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
