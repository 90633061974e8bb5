/*
 * Drives the first step of a product import: the user picks a data file and a picture folder,
 * chooses target shops and chooses between adding new products and overwriting existing ones.
 * Initial must run after construction; it fills the shop combos and restores the import mode from
 * user config. btnBrowserCsv_Click branches on the file extension. A .renrafen package is unpacked
 * on a background worker while a modal wait box is shown, and the platform panels found in its
 * database are enabled. Any other file has its header sniffed to set selectSysId, gets a default
 * picture folder and has a matching shop picked in cobShop. The flags selectSysId,
 * hasSelectBakFile and hasSelectFolderPath feed EnableImportBtn, which raises SomeShopsSelected or
 * NoShopsSelected; the host then reads GetSelectShops, selectedFile, selectedPicPath and
 * checkAllNew, and calls DeleteSdfFile to remove extracted files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using NetShopEngine;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;


namespace NetShop.Client
{
	public partial class ImportCsvFirstStepUC : BaseUC
	{
		/// <summary>
		/// Only builds the controls and controllers; the combos stay empty until Initial calls
		/// InitShops, which uses baseController.
		/// </summary>
		public ImportCsvFirstStepUC()
		{
			InitializeComponent();

			// The controllers are created after InitializeComponent, so no handler wired by the
			// designer may use them before this point.
			this.importExportController = new ImportExportController();
			this.baseController = new BaseController();
			this.shopController = new ShopController();
		}

		private ImportExportController importExportController;
		private BaseController baseController;
		private ShopController shopController;
		/// <summary>
		/// Every shop row from GetAllShopInfo, with the sysId, id and name columns that InitShops
		/// filters and binds.
		/// </summary>
		private DataTable dtAllShops;

		/// <summary>
		/// Each entry is an extraction base path without extension, such as "D:\bak\shop", added by
		/// UnpackZip. DeleteSdfFile derives "D:\bak\shop.sdf" and the folder "D:\bak\shop\" from
		/// it.
		/// </summary>
		private IList<String> lstChoosedFiles = new List<string>(); //选择的数据包

		public IList<string> LstChoosedFiles
		{
			get { return this.lstChoosedFiles; }
		}

		//导入方式
		public string selectedFile = ""; //数据库文件
		/// <summary>
		/// Set by SetDefaultPicAddress, btnBrowserPic_Click and UnpackZip; for a package it is the
		/// extraction folder.
		/// </summary>
		public string selectedPicPath = ""; //图片所在目录
		/// <summary>
		/// Both flags are only ever set to true in this class, so once a file or folder has been
		/// picked they stay true for later browses.
		/// </summary>
		private bool hasSelectBakFile = false;
		private bool hasSelectFolderPath = false;

		/// <summary>
		/// True means each product is added as new, false means existing products are overwritten;
		/// rdoAddNew_CheckedChanged keeps it in step with the radio buttons.
		/// </summary>
		public bool checkAllNew = true;

		/// <summary>
		/// Reset to 0 on every browse, then set to 1 when the csv sniff returns "Taobao" or
		/// "Taobao5" and to 2 for "Ralsavel". A package leaves it at 0. It is compared with
		/// SysInfoEnum.无 to tell package-style selection from single-shop selection.
		/// </summary>
		public int selectSysId;
		/// <summary>
		/// True only when GetFileSysEnum returned "Taobao5" for the chosen csv.
		/// </summary>
		public bool isTaoBao5;
		/// <summary>
		/// Encoding detected for the last sniffed csv; GetFileSysEnum opens its reader with it.
		/// </summary>
		private Encoding _fileEncoding = Encoding.Default;

		/// <summary>
		/// InitShops rebinds the combos, and that can fire their SelectedIndexChanged handlers.
		/// Those handlers reach EnableImportBtn, which raises SomeShopsSelected or NoShopsSelected,
		/// so handlers attached before this call will receive those events.
		/// </summary>
		public void Initial()
		{
			LoadSysInfo();
			InitShops();
			this.SetAllNew();
		}

		/// <summary>
		/// Both events are raised only from EnableImportBtn, after it has decided whether an import
		/// can start.
		/// </summary>
		public event System.EventHandler SomeShopsSelected; //有某些网店被选择时触发
		public event System.EventHandler NoShopsSelected;  //没有某些网店被选择时触发

		/// <summary>
		/// 返回选择的网店和下按纽价格设置情况为一条记录
		/// 包括商家编码是否生成
		/// </summary>
		/// <returns></returns>
		public IList<Bean> GetSelectShops()
		{
			// Each Bean pairs a shop id with chkXxx.Checked.ToString(), which is "True" or "False"
			// and tells whether that shop's default values are used.
			IList<Bean> lstBeans = new List<Bean>();

			// btnBrowserCsv_Click hides panelSingalShop for a package, so this branch gathers the
			// per-platform shop combos. A csv, or the designer state before any browse, uses the
			// single-shop branch.
			if (!panelSingalShop.Visible)
			{
				//淘宝
				string shopId = string.Empty;
				// The placeholder item at index 0 has the value "", so the IsNullOrEmpty test
				// below skips a combo left on "请选择网店".
				if (cobTaobao.SelectedValue != null)
				{
					shopId = cobTaobao.SelectedValue == null ? "" : cobTaobao.SelectedValue.ToString();
					if (!string.IsNullOrEmpty(shopId))
					{
						lstBeans.Add(new Bean(shopId, chkTaobao.Checked.ToString()));
					}
				}

				//拍拍
				if (cobRalsavel.SelectedValue != null)
				{
					shopId = cobRalsavel.SelectedValue == null ? "" : cobRalsavel.SelectedValue.ToString();
					if (!string.IsNullOrEmpty(shopId))
					{
						lstBeans.Add(new Bean(shopId, chkRalsavel.Checked.ToString()));
					}
				}

				//品聚
				if (cobPinju.SelectedValue != null)
				{
					shopId = cobPinju.SelectedValue == null ? "" : cobPinju.SelectedValue.ToString();
					if (!string.IsNullOrEmpty(shopId))
					{
						lstBeans.Add(new Bean(shopId, chkPinju.Checked.ToString()));
					}
				}

				if (cobAmazon.SelectedValue != null)
				{
					shopId = cobAmazon.SelectedValue == null ? "" : cobAmazon.SelectedValue.ToString();
					if (!string.IsNullOrEmpty(shopId))
					{
						lstBeans.Add(new Bean(shopId, chkAmazon.Checked.ToString()));
					}
				}
			}
			else
			{
				//单网店版
				String shopId = cobShop.SelectedValue == null ? "" : cobShop.SelectedValue.ToString();
				// Unlike the platform branch, the bean is added even when shopId is "".
				lstBeans.Add(new Bean(shopId, chkUserDefualt.Checked.ToString()));

				// When the csv platform differs from the chosen shop's sysId, a second Bean with
				// the same shopId and flag is appended, so the list holds two entries.
				int sysId = ShopGetter.GetShopById(DataConvert.ToInt(shopId)).GetInt("sysId");
				if (this.selectSysId != (int)SysInfoEnum.无 && this.selectSysId != sysId)
				{
					//变更商品类型为新选择的网店类型的商品
					lstBeans.Add(new Bean(shopId, chkUserDefualt.Checked.ToString()));
				}
			}

			return lstBeans;
		}

		/// <summary>
		/// 在从csv导入直接退出的时候，删除创建的临时文件(数据库文件.sdf)
		/// </summary>
		public void DeleteSdfFile()
		{
			// The catch wraps the whole loop, so the first failed delete is logged and ends the
			// loop; later entries are left on disk.
			try
			{
				IList<string> lst = this.LstChoosedFiles;
				foreach (string dataFile in lst)
				{
					// File.Delete does not throw for a missing file. The recursive
					// Directory.Delete removes the extracted picture folder with everything in it.
					string sdb = dataFile + ".sdf";

					File.Delete(sdb);
					//system_guid 中有图片数据，如果是新增数据包的话，会把图片也删除，所以此处进行已经移动过了的文件不再删除的判断
					if (Directory.Exists(dataFile + "\\"))
					{
						Directory.Delete(dataFile + "\\", true);
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionLog.WriteLog(ex);
			}
		}

		/// <summary>
		/// 加载系统信息
		/// 淘宝1 拍拍2 品聚6
		/// </summary>
		private void LoadSysInfo()
		{
		}

		private void InitShops()
		{
			// Each platform combo holds the shops of one sysId: 1 for Taobao, 2 for Ralsavel, 6 for
			// Pinju and 5 for Amazon.
			dtAllShops = this.baseController.GetAllShopInfo();
			DataRow[] taobaoDrs = dtAllShops.Select("sysId=" + 1);
			DataRow[] ralsavelDrs = dtAllShops.Select("sysId=" + 2);
			DataRow[] pinjuDrs = dtAllShops.Select("sysId=" + 6);
			DataRow[] AmazonDrs = dtAllShops.Select("sysId=" + 5);
			IList<Bean> lstBeans = new List<Bean>();

			// Each platform combo follows the same pattern: clear the binding, put a placeholder
			// Bean with value "" first, append one Bean per shop row, bind, then select index 0.
			// The placeholder is therefore the starting selection.
			this.cobTaobao.DataSource = null;
			Bean bean = new Bean("请选择网店", "");
			lstBeans.Add(bean);
			cobTaobao.Items.Add(bean);

			foreach (DataRow dr in taobaoDrs)
			{
				bean = new Bean(dr["name"].ToString(), dr["id"].ToString());
				lstBeans.Add(bean);
			}
			cobTaobao.DataSource = lstBeans;
			cobTaobao.DisplayMember = "Name";
			cobTaobao.ValueMember = "Value";
			cobTaobao.SelectedIndex = 0;
			lstBeans = new List<Bean>();

			this.cobRalsavel.DataSource = null;
			bean = new Bean("请选择网店", "");
			lstBeans.Add(bean);
			cobRalsavel.Items.Add(bean);
			foreach (DataRow dr in ralsavelDrs)
			{
				bean = new Bean(dr["name"].ToString(), dr["id"].ToString());
				lstBeans.Add(bean);
			}
			cobRalsavel.DataSource = lstBeans;
			cobRalsavel.DisplayMember = "Name";
			cobRalsavel.ValueMember = "Value";
			cobRalsavel.SelectedIndex = 0;

			lstBeans = new List<Bean>();

			this.cobPinju.DataSource = null;
			bean = new Bean("请选择网店", "");
			lstBeans.Add(bean);
			cobPinju.Items.Add(bean);
			foreach (DataRow dr in pinjuDrs)
			{
				bean = new Bean(dr["name"].ToString(), dr["id"].ToString());
				lstBeans.Add(bean);
			}
			cobPinju.DataSource = lstBeans;
			cobPinju.DisplayMember = "Name";
			cobPinju.ValueMember = "Value";
			cobPinju.SelectedIndex = 0;

			lstBeans = new List<Bean>();
			this.cobAmazon.DataSource = null;
			bean = new Bean("请选择网店", "");
			lstBeans.Add(bean);
			cobAmazon.Items.Add(bean);
			foreach (DataRow dr in AmazonDrs)
			{
				bean = new Bean(dr["name"].ToString(), dr["id"].ToString());
				lstBeans.Add(bean);
			}
			cobAmazon.DataSource = lstBeans;
			cobAmazon.DisplayMember = "Name";
			cobAmazon.ValueMember = "Value";
			cobAmazon.SelectedIndex = 0;
		
			// cobShop lists every shop except sysId 8 and Pinju shops, with an icon drawn from
			// imglist.
			this.cobShop.DataSource = null;
			this.cobShop.Items.Clear();
			// Unchecking here overrides the designer's Checked=true. Its CheckedChanged handler
			// disables btnSetDefualt until SetDefaultValueState checks it again for a real shop.
			chkUserDefualt.Checked = false;

			DataRow[] drs = dtAllShops.Select("sysId<>" + 8);
			lstBeans = new List<Bean>();
			int sysId = 0;
			ImageList imglist = new ImageList();
			Bean beanItem = new Bean();
			// An image is added only for the four sysIds tested below, but a bean is added for
			// every row that reaches the end of the loop. Image i therefore matches bean i only
			// when every such row has one of those sysIds.
			foreach (DataRow dr in drs)
			{
				sysId = DataConvert.ToInt(dr["sysId"].ToString());
				if (sysId == (int)SysInfoEnum.Pinju)
				{
					continue;
				}
				if (sysId == (int)SysInfoEnum.Taobao)
				{
					imglist.Images.Add(NetShop.Client.Properties.Resources.taobao);
				}
				else if (sysId == (int)SysInfoEnum.Ralsavel)
				{
					imglist.Images.Add(NetShop.Client.Properties.Resources.ralsavel);
				}
				else if (sysId == (int)SysInfoEnum.Amazon)
				{
					imglist.Images.Add(NetShop.Client.Properties.Resources.amazon);
				}
				else if (sysId == (int)SysInfoEnum.ObdeVio)
				{
					imglist.Images.Add(NetShop.Client.Properties.Resources.ObdeVio);
				}

				beanItem = new Bean(dr["name"].ToString(), dr["id"].ToString());
				lstBeans.Add(beanItem);
			}
			this.cobShop.DataSource = lstBeans;
			this.cobShop.DisplayMember = "Name";
			this.cobShop.ValueMember = "Value";
			this.cobShop.ImageList = imglist;
			// When no shop is listed the list is empty and SelectedIndex = 0 would throw, so the
			// selection is left unset.
			if (this.cobShop.Items.Count >= 1)
			{
				this.cobShop.SelectedIndex = 0;
			}

		}

		/// <summary>
		/// Opens DefaultValueForm for the shop chosen in cob. The placeholder value "" opens
		/// nothing, and the label changes to "已设置" only when the dialog returns OK.
		/// </summary>
		private void SetDefaultValue(ComboBox cob, MyLabel lbl)
		{
			string shopId = cob.SelectedValue == null ? "" : cob.SelectedValue.ToString();
			if (!string.IsNullOrEmpty(shopId))
			{
				DefaultValueForm frm = new DefaultValueForm(DataConvert.ToInt(shopId));
				DialogResult dr = frm.ShowDialog();
				if (dr == DialogResult.OK)
				{
					lbl.Text = "已设置";
				}
			}
		}

		/// <summary>
		/// Called from every shop combo's SelectedIndexChanged. It syncs the paired checkbox and
		/// label, recomputes import readiness and, for a real shop, refreshes the platform mismatch
		/// hint.
		/// </summary>
		private void SetDefaultValueState(ComboBox cob, CheckBox chk, MyLabel lbl)
		{
			string shopId = string.Empty;
			try
			{
				shopId = FormUtil.GetCobSelectedItemValue(cob);
				// One chained assignment gives the checkbox's Enabled and Checked and the label's
				// Visible the same value. For example, the placeholder "" makes all three false,
				// while shop "12" makes them true, and checking the box enables its Set button
				// through its CheckedChanged handler.
				chk.Enabled = chk.Checked = lbl.Visible = !(string.IsNullOrEmpty(shopId) || shopId == "不选择");
				// A null dto means no defaults are stored for the shop, so the label shows "未设置".
				ShopDefaultValueDTO dto = this.shopController.OnLoadShopDefaultValue(DataConvert.ToInt(shopId));
				lbl.Text = (dto == null) ? "未设置" : "已设置";

				// Runs before the early returns, so readiness is recomputed even when the
				// placeholder is selected.
				EnableImportBtn();

				if (string.IsNullOrEmpty(shopId) || shopId == "不选择")
				{
					return;
				}

				//判断是否是非正常的shopId
				if (!System.Text.RegularExpressions.Regex.IsMatch(shopId, @"\d+"))
				{
					return;
				}

				int sysId = ShopGetter.GetShopById(DataConvert.ToInt(shopId)).GetInt("sysId");

				//更换平台后，前后平台不一样时，给出提示
				CheckSamePlatform(shopId);
			}
			catch (Exception ex)
			{
				ExceptionLog.WriteLog(ex);
				// Any failure, including in the shop lookups, is logged and shown to the user
				// instead of escaping the event handler.
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 检查与选中的网店是否是同一平台
		/// </summary>
		private void CheckSamePlatform(string shopId)
		{
			// For example, a csv sniffed as selectSysId 1 with a shop whose sysId is 2 shows
			// lblMsg and lblMsg2; a matching sysId, or selectSysId equal to 无, hides them.
			int sysId = ShopGetter.GetShopById(DataConvert.ToInt(shopId)).GetInt("sysId");

			if (this.selectSysId != (int)SysInfoEnum.无 && this.selectSysId != sysId)
			{
				//给出提示信息
				lblMsg.Visible = lblMsg2.Visible = true;
			}
			else
			{
				lblMsg.Visible = lblMsg2.Visible = false;
			}
		}

		/// <summary>
		/// Selects the first cobShop item whose shop has the given sysId and leaves the selection
		/// unchanged when none matches. A change of index fires cobShop_SelectedIndexChanged and so
		/// SetDefaultValueState.
		/// </summary>
		private void SelectShopForPlatform(int sysId)
		{
			DataUtil.Entity shopById = null;
			for (int i = 0; i < cobShop.Items.Count; i++)
			{
				Bean bean = cobShop.Items[i] as Bean;
				if (bean != null)
				{
					string shopId = bean.Value;
					shopById = FormUtil.GetShopInforById(DataConvert.ToInt(shopId));
					if (shopById != null && shopById.GetInt("sysid") == sysId)
					{
						cobShop.SelectedIndex = i;
						break;
					}
				}
			}
		}

		//激活开始导入按纽
		private void EnableImportBtn()
		{
			// With a csv platform known, cobShop needs a value. Otherwise at least one platform
			// combo must be enabled and hold a real shop id, and WinForms reports a combo as
			// disabled while its parent panel is disabled. For example, a package holding only
			// pannelTaobao's platform plus a shop picked in cobTaobao sets enabled to true.
			bool enabled = false;

			if (this.selectSysId != (int)SysInfoEnum.无 && cobShop.SelectedValue != null)
			{
				enabled = true;
			}
			else if (this.selectSysId == (int)SysInfoEnum.无)
			{
				string shopId = cobTaobao.SelectedValue == null ? "" : cobTaobao.SelectedValue.ToString();
				enabled = cobTaobao.Enabled && !string.IsNullOrEmpty(shopId) && shopId != "不选择";

				shopId = cobRalsavel.SelectedValue == null ? "" : cobRalsavel.SelectedValue.ToString();
				enabled = enabled || cobRalsavel.Enabled && !string.IsNullOrEmpty(shopId) && shopId != "不选择";

				shopId = cobPinju.SelectedValue == null ? "" : cobPinju.SelectedValue.ToString();
				enabled = enabled || cobPinju.Enabled && !string.IsNullOrEmpty(shopId) && shopId != "不选择";

				shopId = cobAmazon.SelectedValue == null ? "" : cobAmazon.SelectedValue.ToString();
				enabled = enabled || cobAmazon.Enabled && !string.IsNullOrEmpty(shopId) && shopId != "不选择";
			}

			// Package mode needs only the data file, because the pictures come from the extracted
			// folder; csv mode also needs a picture folder.
			if (selectSysId == (int)SysInfoEnum.无)
			{
				enabled = enabled && hasSelectBakFile;
			}
			else
			{
				enabled = enabled && hasSelectBakFile && hasSelectFolderPath;
			}

			if (enabled)
			{
				SomeShopsSelected(this, new EventArgs());
			}
			else
			{
				NoShopsSelected(this, new EventArgs());
			}
		}

		/// <summary>
		/// For example, "D:\data\goods.csv" gives "D:\data\goods\", which is also stored in
		/// selectedPicPath. This happens only when the csv platform was recognised; otherwise the
		/// picture box is cleared.
		/// </summary>
		private void SetDefaultPicAddress()
		{
			if (string.IsNullOrEmpty(txtCsvPath.Text.Trim()))
			{
				return;
			}
			if (this.selectSysId != (int)SysInfoEnum.无)
			//网店版
			{
				string filePath = this.txtCsvPath.Text;
				this.txtPicAddress.Text = filePath.Substring(0, filePath.LastIndexOf(".")) + "\\";
				this.selectedPicPath = this.txtPicAddress.Text;
				hasSelectFolderPath = true;
			}
			else
			{
				this.txtPicAddress.Text = "";
			}
		}

		#region  导入方式

		/// <summary>
		/// Reads the stored "AllNew" choice, which defaults to "true". Checking rdoAddNew fires
		/// rdoAddNew_CheckedChanged, which sets checkAllNew and disables btnSetCover. When the
		/// value is false, only the list of fields not to overwrite is filled and neither radio
		/// button is checked here.
		/// </summary>
		private void SetAllNew()
		{
			bool allNew = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"Inport", "AllNew", "true", NetShopEngine.LoginUser.CurrentUser.UserName));

			if (allNew)
			{
				this.rdoAddNew.Checked = true;
			}
			else
			{
				setCoverContent();
			}
		}

		/// <summary>
		/// Reads the fourteen stored InportCover flags and joins the names of the set ones with
		/// full-width commas. The first three default to false and the rest to true, so untouched
		/// settings give a list that starts with "属性" and ends with "橱窗推荐" after TrimEnd drops the
		/// last comma.
		/// </summary>
		private void setCoverContent()
		{
			bool code = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
					"InportCover", "code", "false", NetShopEngine.LoginUser.CurrentUser.UserName));//商家编码
			bool name = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "name", "false", NetShopEngine.LoginUser.CurrentUser.UserName));//商品名称
			bool content = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "content", "false", NetShopEngine.LoginUser.CurrentUser.UserName));//描述

			bool property = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "property", "true", NetShopEngine.LoginUser.CurrentUser.UserName));//属性
			bool picture = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "picture", "true", NetShopEngine.LoginUser.CurrentUser.UserName));//图片
			bool sellProperty = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "sellProperty", "true", NetShopEngine.LoginUser.CurrentUser.UserName));//销售属性

			bool price = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "price", "true", NetShopEngine.LoginUser.CurrentUser.UserName));//价格
			bool nums = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "nums", "true", NetShopEngine.LoginUser.CurrentUser.UserName));//数量
			bool isRepair = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "isRepair", "true", NetShopEngine.LoginUser.CurrentUser.UserName));//保修
			bool newOrOld = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "newOrOld", "true", NetShopEngine.LoginUser.CurrentUser.UserName));//新旧程度
			bool isTicket = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "isTicket", "true", NetShopEngine.LoginUser.CurrentUser.UserName));//发票
			bool payType = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "payType", "true", NetShopEngine.LoginUser.CurrentUser.UserName));//出售方式
			bool shipWay = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "shipWay", "true", NetShopEngine.LoginUser.CurrentUser.UserName));//运费承担
			bool isRmd = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopClient",
				"InportCover", "isRmd", "true", NetShopEngine.LoginUser.CurrentUser.UserName));//橱窗推荐

			string strContent = string.Empty;

			if (code)
			{
				strContent += "商家编码，";
			}
			if (name)
			{
				strContent += "商品名称，";
			}
			if (content)
			{
				strContent += "描述，";
			}
			if (property)
			{
				strContent += "属性，";
			}
			if (picture)
			{
				strContent += "图片，";
			}
			if (sellProperty)
			{
				strContent += "销售属性，";
			}
			if (price)
			{
				strContent += "价格，";
			}
			if (nums)
			{
				strContent += "数量，";
			}
			if (isRepair)
			{
				strContent += "保修，";
			}
			if (newOrOld)
			{
				strContent += "新旧程度，";
			}
			if (isTicket)
			{
				strContent += "发票，";
			}
			if (payType)
			{
				strContent += "出售方式，";
			}
			if (shipWay)
			{
				strContent += "运费承担，";
			}
			if (isRmd)
			{
				strContent += "橱窗推荐，";
			}

			this.txtNotCover.Text = string.Empty;
			this.txtNotCover.Text = strContent.TrimEnd('，');
		}
		#endregion

		private void cobSysInfo_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableImportBtn();
		}

		/// <summary>
		/// 获取当前文件的编码格式
		/// </summary>
		private Encoding GetFileEncoding(string fileName)
		{
			// Asks TxtFileEncoding for the file's encoding and rebuilds it from its BodyName. An
			// empty file name or BodyName falls back to Encoding.Default.
			Encoding encoding;
			string encodeName = string.Empty;

			if (!string.IsNullOrEmpty(fileName))
			{
				TxtFileEncoding txtFileEncoding = new TxtFileEncoding();
				Encoding enc = txtFileEncoding.GetEncoding(fileName);

				encodeName = enc.BodyName.ToString();
			}
			if (!string.IsNullOrEmpty(encodeName))
			{
				encoding = Encoding.GetEncoding(encodeName);
			}
			else
			{
				encoding = Encoding.Default;
			}

			return encoding;
		}

		/** 
		 * 根据文件内容判断csv父系统是淘宝还是拍拍
		 **/

		private string GetFileSysEnum(string fileName)
		{
			// Returns "Taobao5", "Taobao", "Ralsavel" or null by looking for header keywords in
			// the first three fields of a line.
			StreamReader reader = null;

			try
			{
				this._fileEncoding = GetFileEncoding(fileName);
				reader = new StreamReader(fileName, this._fileEncoding);

				// An empty or missing first line yields null right away.
				string s = reader.ReadLine(); //第一行
				if (string.IsNullOrEmpty(s))
					return null;

				string[] ss = s.Split(new char[] { '|', '\t', ',' }); //第一行，第一个是第一个，第二个是第二个
				// The first line counts as a header only when it has one field or its first field
				// contains "version 1.00". Two more lines are then read, and the third line is the
				// one tested: first for "Taobao5" here, then for "Taobao" or "Ralsavel" below.
				if (ss == null || ss.Length == 1 || ss[0].IndexOf("version 1.00") != -1)
				{
					s = reader.ReadLine();     //属性行
					s = reader.ReadLine();     //中文行
					// If the file ends before the third line, s is null and Split throws; the
					// catch below logs this and null is returned.
					ss = s.Split(new char[] { '|', '\t', ',' });

					if (ss == null)
						return null;

					// A line with fewer than three fields throws IndexOutOfRangeException here or
					// below; it is logged and the method returns null.
					if (ss[0].IndexOf("宝贝") != -1
						|| ss[1].IndexOf("宝贝") != -1
						|| ss[2].IndexOf("宝贝") != -1
						)
					{
						return "Taobao5";
					}
				}

				if (ss == null)
					return null;

				// When the first line is not a header, that first line itself is searched for the
				// keywords.
				if (ss[0].IndexOf("宝贝") != -1
					|| ss[1].IndexOf("宝贝") != -1
					|| ss[2].IndexOf("宝贝") != -1
					)
				{
					return "Taobao";
				}
				else if (ss[0].IndexOf("商品名称") != -1
					|| ss[1].IndexOf("商品名称") != -1
					|| ss[2].IndexOf("商品名称") != -1
					)
				{
					return "Ralsavel";
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog(ex);
			}
			finally
			{
				// The reader is closed on every path, including the early returns inside the try.
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
			}

			return null;
		}

		/// <summary>
		/// Each browse resets selectSysId and isTaoBao5 before the new file decides them again.
		/// </summary>
		private void btnBrowserCsv_Click(object sender, EventArgs e)
		{
			OpenFileDialog fileDialog = new OpenFileDialog();

			fileDialog.Filter = "数据文件(*.sszg或*.csv)|*.renrafen;*.csv";//商家备份类型的比csv优先
			DialogResult result = fileDialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				selectSysId = 0;
				isTaoBao5 = false;
				txtCsvPath.Text = fileDialog.FileName;
				this.selectedFile = fileDialog.FileName;

				FileInfo fi = new FileInfo(fileDialog.FileName);
				string ext = fi.Extension.ToLower();
				if (ext == ".renrafen")
				//压缩文件
				{
					//不需要浏览图片的路径了
					this.btnBrowserPic.Enabled = false;
					panelSingalShop.Visible = false;
					pannelAllShop.Visible = true;

					// Removes files extracted from earlier packages before the new package is
					// unpacked next to them.
					DeleteSdfFile();

					// UnpackZip runs on a worker thread while form.ShowDialog blocks this handler.
					// RunWorkerCompleted runs back on the UI thread and closes the box, so the
					// lines after ShowDialog run only once unpacking has finished.
					BackgroundWorker bw = new BackgroundWorker();
					bw.DoWork += (s, ee) =>
					{
						UnpackZip();
					};

					Form form = new Form();
					form.Padding = new Padding(5);
					form.FormBorderStyle = FormBorderStyle.FixedDialog;
					form.MaximizeBox = false;
					form.MinimizeBox = false;
					form.Text = "请等待";
					form.ShowIcon = false;
					// Without a control box the user cannot close the wait box before the worker
					// completes.
					form.ControlBox = false;
					form.Width = 240;
					form.Height = 60;
					form.ShowInTaskbar = false;
					form.StartPosition = FormStartPosition.CenterScreen;

					Label lbl = new Label();
					lbl.Image = NetShop.Client.Properties.Resources.loading;
					lbl.ImageAlign = ContentAlignment.MiddleLeft;
					lbl.Text = "    正在分析甩手掌柜文件，请稍候...";
					lbl.Dock = DockStyle.Fill;
					lbl.TextAlign = ContentAlignment.MiddleCenter;
					form.Controls.Add(lbl);

					bw.RunWorkerCompleted += (ss, eee) =>
					{
						form.Close();
						form.Dispose();
					};

					bw.RunWorkerAsync();
					form.ShowDialog();

					this.hasSelectBakFile = true;
					// The picture folder button stays disabled when selectSysId is 无, which the
					// package branch does not change.
					this.btnBrowserPic.Enabled = selectSysId == (int)SysInfoEnum.无 ? false : true;
				}
				else
				{
					this.btnBrowserPic.Enabled = true;
					pannelAllShop.Visible = false;
					panelSingalShop.Visible = true;

					//自动分析平台信息
					string GetSysEnum = GetFileSysEnum(fileDialog.FileName);
					// The three tests map the sniff result onto selectSysId. A null result leaves
					// it at 0, so SetDefaultPicAddress then clears the picture path.
					if (GetSysEnum == "Taobao5")
					{
						selectSysId = 1;
						isTaoBao5 = true;
					}
					if (GetSysEnum == "Taobao")
					{
						selectSysId = 1;
					}
					if (GetSysEnum == "Ralsavel")
					{
						selectSysId = 2;
					}

					//导入csv
					this.hasSelectBakFile = true;
					// Must follow the sniff, because the default folder is derived only when
					// selectSysId is known.
					this.SetDefaultPicAddress();

					//csv的时候，根据选中的文件类型选择单一网店版的平台类型
					SelectShopForPlatform(selectSysId);

					//更换平台后，前后平台不一样时，给出提示
					string shopId = cobShop.SelectedValue == null ? "" : cobShop.SelectedValue.ToString();
					if (string.IsNullOrEmpty(shopId) || shopId == "不选择")
					{
						// These early returns skip the EnableImportBtn call at the end, though
						// SelectShopForPlatform may already have reached it through cobShop's
						// handler.
						return;
					}

					//判断是否是非正常的shopId
					if (!System.Text.RegularExpressions.Regex.IsMatch(shopId, @"\d+"))
					{
						return;
					}

					CheckSamePlatform(shopId);
				}
			}

			this.EnableImportBtn();
		}

		/// <summary>
		/// 选择甩手掌柜文件时，要添加的文件路径
		/// </summary>
		private void UnpackZip()
		{
			// Runs on the BackgroundWorker thread, so control updates below go through
			// InvokeEnable or Control.Invoke.
			string fileName_Src = this.txtCsvPath.Text;
			if (!File.Exists(fileName_Src))
			{
				MessageBox.Show("甩手掌柜数据文件不存在，请重新选择文件位置", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string FileName = Path.GetFileName(fileName_Src);
			string dirName = Path.GetFileNameWithoutExtension(fileName_Src);
			string dirPath = fileName_Src.Replace(FileName, "");
			if (!dirPath.EndsWith("\\"))
			{
				dirPath += "\\";
			}
			// Example: "D:\bak\shop.renrafen" gives dirPath "D:\bak\" and dirPath_Dest "D:\bak\shop".
			// The database is then expected at "D:\bak\shop.sdf", with pictures in "D:\bak\shop\".
			string dirPath_Dest = dirPath + dirName;

			string msg = string.Empty;

			IList<String> files = new List<string>();
			// Extracts into the package's own folder and reports the extracted entry names in
			// files; on failure msg is logged and selectedFile keeps the package path.
			if (!Zip.UnpackFiles(fileName_Src, dirPath, out msg, out files))
			{
				MessageBox.Show("甩手掌柜数据文件损坏", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ExceptionLog.WriteLog(msg);
				return;
			}
			string fileName_Dest = dirPath_Dest + ".sdf";
			//第一次压缩没有使用称一样的名字，所以在此特殊判断
			if (!File.Exists(fileName_Dest))
			{
				string filePath = string.Empty;
				string dirPath_2 = Path.GetDirectoryName(fileName_Dest) + "\\";
				foreach (string tmpFile in files)
				{
					filePath = dirPath_2 + tmpFile;
					if (File.Exists(filePath))
					{
						if (Path.GetExtension(filePath) == ".sdf")
						{
							fileName_Dest = filePath;
							dirPath_Dest = dirPath_2 + Path.GetFileNameWithoutExtension(filePath);
							break;
						}
					}
				}
			}

			if (Directory.Exists(dirPath_Dest + "\\"))
			{
				File.SetAttributes(dirPath_Dest, FileAttributes.Hidden);
			}
			if (File.Exists(fileName_Dest))
			{
				File.SetAttributes(fileName_Dest, FileAttributes.Hidden);
			}
			if (!lstChoosedFiles.Contains(dirPath_Dest))
			{
				lstChoosedFiles.Add(dirPath_Dest);
			}

			// All four platform panels are disabled first, so only those whose sysId appears in
			// the package database end up enabled.
			this.InvokeEnable(this.pannelTaobao, false);
			this.InvokeEnable(this.pannelRalsavel, false);
			this.InvokeEnable(panelPinju, false);
			this.InvokeEnable(this.pnlAmazon, false);

			try
			{
				IList<int> lstsysId = importExportController.OnFindShopsInSDFFile(fileName_Dest);

				// For example, sysIds 1 and 2 give "当前数据包中含" plus each name from GetSysNameByEnum
				// followed by "平台,", with the last comma trimmed before the closing text is
				// appended.
				string strMsg = "当前数据包中含";
				string msgItem = "";
				foreach (int item in lstsysId)
				{
					SysInfoEnum info = SysInfoGetter.GetSysInfo(item);
					msgItem = SysInfoGetter.GetSysNameByEnum(info);
					strMsg += msgItem + "平台,";
					if (info == SysInfoEnum.Taobao)
					{
						this.InvokeEnable(this.pannelTaobao, true);
					}
					if (info == SysInfoEnum.Ralsavel)
					{
						this.InvokeEnable(this.pannelRalsavel, true);
					}
					if (info == SysInfoEnum.Pinju)
					{
						this.InvokeEnable(this.panelPinju, true);
					}
					if (info == SysInfoEnum.Amazon)
					{
						this.InvokeEnable(this.pnlAmazon, true);
					}
				}
				strMsg = strMsg.TrimEnd(',') + "的商品，您可选择对应平台的网店";
				// The label is normally touched from the worker thread, so both updates are
				// marshalled with Invoke; the else branch covers a call made on the UI thread.
				if (this.lblMsg3.InvokeRequired)
				{
					Action<string> fun = (text) =>
					{
						this.lblMsg3.Text = text;
					};
					this.lblMsg3.Invoke(fun, new object[] { strMsg });

					Action<bool> fun2 = (visible) =>
					{
						this.lblMsg3.Visible = visible;
					};
					this.lblMsg3.Invoke(fun2, new object[] { true });
				}
				else
				{
					lblMsg3.Text = strMsg;
					this.lblMsg3.Visible = true;
				}
			}
			catch (Exception)
			{
				// Any failure reading the database shows this message and leaves the panels as
				// they are.
				MessageBox.Show("甩手掌柜数据包中数据库文件丢失", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// The import uses the extracted database and folder, not the package path kept in
			// txtCsvPath.
			this.selectedFile = fileName_Dest;
			this.selectedPicPath = dirPath_Dest;
		}

		private void btnBrowserPic_Click(object sender, EventArgs e)
		{
			// The trailing backslash lets later code append picture file names straight to
			// selectedPicPath.
			FolderBrowserDialog folderDialog = new FolderBrowserDialog();
			folderDialog.Description = "请选择图片所在文件夹";
			if (folderDialog.ShowDialog() == DialogResult.OK)
			{
				//强制出现路径分隔符，解决四层目录下的目录分隔符问题
				this.txtPicAddress.Text = folderDialog.SelectedPath + "\\";
				this.selectedPicPath = txtPicAddress.Text;
				this.hasSelectFolderPath = true;
			}

			this.EnableImportBtn();
		}

		//使ctl具备多线程安全操作性
		private void InvokeEnable(Control ctl, bool isEnabled)
		{
			// Invoke is synchronous, so the worker thread waits until the UI thread has applied
			// the state.
			if (ctl.InvokeRequired)
			{
				Action<bool> fun = (enabled) =>
				{
					ctl.Enabled = enabled;
				};
				ctl.Invoke(fun, new object[] { isEnabled });
			}
			else
			{
				ctl.Enabled = isEnabled;
			}
		}

		#region Event
		/// <summary>
		/// Each use-default checkbox handler enables only its own Set button, so defaults can be
		/// edited only while they are in use.
		/// </summary>
		private void chkUserDefualt_CheckedChanged(object sender, EventArgs e)
		{
			btnSetDefualt.Enabled = chkUserDefualt.Checked;
		}

		private void chkTaobao_CheckedChanged(object sender, EventArgs e)
		{
			btnSetTaobao.Enabled = chkTaobao.Checked;
		}

		private void chkRalsavel_CheckedChanged(object sender, EventArgs e)
		{
			btnSetRalsavel.Enabled = chkRalsavel.Checked;
		}

		private void chkYoua_CheckedChanged(object sender, EventArgs e)
		{
			btnSetYoua.Enabled = chkYoua.Checked;
		}

		private void chkPinju_CheckedChanged(object sender, EventArgs e)
		{
			btnSetPinju.Enabled = chkPinju.Checked;
		}

		private void chkAmazon_CheckedChanged(object sender, EventArgs e)
		{
			btnSetAmazon.Enabled = chkAmazon.Checked;
		}

		/// <summary>
		/// Each Set button opens the defaults dialog for the shop in its own combo and marks its
		/// own label.
		/// </summary>
		private void btnSetDefualt_Click(object sender, EventArgs e)
		{
			SetDefaultValue(cobShop, lblDefualtValue);
		}

		private void btnSetTaobao_Click(object sender, EventArgs e)
		{
			SetDefaultValue(cobTaobao, lblTaobao);
		}

		private void btnSetRalsavel_Click(object sender, EventArgs e)
		{
			SetDefaultValue(cobRalsavel, lblRalsavel);
		}

		private void btnSetYoua_Click(object sender, EventArgs e)
		{
			SetDefaultValue(cobYoua, lblYoua);
		}

		private void btnSetPinju_Click(object sender, EventArgs e)
		{
			SetDefaultValue(cobPinju, lblPinju);
		}

		private void btnSetAmazon_Click(object sender, EventArgs e)
		{
			SetDefaultValue(cobAmazon, lblAmazon);
		}

		/// <summary>
		/// Each combo change recomputes its checkbox, label and the import readiness through
		/// SetDefaultValueState.
		/// </summary>
		private void cobTaobao_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetDefaultValueState(cobTaobao, chkTaobao, lblTaobao);
		}

		private void cobRalsavel_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetDefaultValueState(cobRalsavel, chkRalsavel, lblRalsavel);
		}

		private void cobYoua_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetDefaultValueState(cobYoua, chkYoua, lblYoua);
		}

		private void cobShop_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetDefaultValueState(cobShop, chkUserDefualt, lblDefualtValue);
		}

		private void cobPinju_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetDefaultValueState(cobPinju, chkPinju, lblPinju);
		}

		private void cobAmazon_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetDefaultValueState(cobAmazon, chkAmazon, lblAmazon);
		}
		#endregion

		private void btnSetCover_Click(object sender, EventArgs e)
		{
			// On OK, txtNotCover is rebuilt from the stored InportCover settings; Cancel leaves it
			// as it was.
			SetImportCoverForm frm = new SetImportCoverForm();
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.OK)
			{
				setCoverContent();
			}
		}

		/// <summary>
		/// Both radio buttons share this handler, so it runs for the one being unchecked and the
		/// one being checked. It reads only rdoNotAllNew, which keeps btnSetCover and checkAllNew
		/// consistent either way.
		/// </summary>
		private void rdoAddNew_CheckedChanged(object sender, EventArgs e)
		{
			this.btnSetCover.Enabled = rdoNotAllNew.Checked ? true : false;

			if (rdoNotAllNew.Checked)
			{
				this.checkAllNew = false;
			}
			else
			{
				this.checkAllNew = true;
			}
		}

		/// <summary>
		/// UnpackZip sets selectedPicPath but not txtPicAddress, so for a package this can differ
		/// from selectedPicPath.
		/// </summary>
		public string GetPicturePath()
		{
			return txtPicAddress.Text.Trim();
		}

		public string GetDataPath()
		{
			// For a package this is the .renrafen path; the unpacked database path is in selectedFile.
			return txtCsvPath.Text.Trim();
		}
	}
}
