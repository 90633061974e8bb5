/*
 * Lets the user edit a child product's pictures, passed in and read back as one '|'-separated path
 * string. The constructor splits that string into PictureInfo entries and gives them to a
 * PhotoManager. The manager then drives the picture box and link panel through the IPhotoView
 * members this form implements. Add, delete and replace set photoModified. OK rebuilds
 * PictureInfoStr from the manager's current list and closes the form. FormClosing asks for
 * confirmation when changes would be thrown away, so callers should read PictureInfoStr after the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class AmazonChildProductAddPic : Form, IPhotoView
    {
        /// <summary>
        /// Stays true unless OK starts the close. FormClosing uses it to tell OK apart from Cancel
        /// or the window's close box, and only those other paths show the prompt.
        /// </summary>
        bool isBtnClose = true;

        PhotoManager photoManager;

        /// <summary>
        /// Set and read by PhotoManager through CurrentLinkLabel; this form never uses it itself.
        /// </summary>
        Control currentPhotoLabel;
        private bool photoModified;

        private int _itemId;
        private string _pictureInfoStr;

        #region 初始化方法

        public AmazonChildProductAddPic(string pictureInfoStr,int itemId)
        {
            InitializeComponent();

            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();

            photoManager = new PhotoManager(this, 5);

            this._pictureInfoStr = pictureInfoStr;
            this._itemId = itemId;

            List<PictureInfo> lstPicInfo = new List<PictureInfo>();
            if (!string.IsNullOrEmpty(pictureInfoStr))
            {
                // An entry containing ':' is kept as an absolute path, e.g. "C:\p\a.jpg". Any
                // other entry has "%5C" turned into '\' and is prefixed with the domain directory,
                // so "img%5Ca.jpg" becomes CurrentDomainDirectory + "img\a.jpg". An empty entry,
                // as from a trailing '|', still yields a PictureInfo whose path is just the
                // directory. PicIndex is the entry's position in the split.
                string[] pictureList = pictureInfoStr.Split('|');
                for (int k = 0; k < pictureList.Length; k++)
                {
                    PictureInfo pInfo = new PictureInfo();
                    if (!string.IsNullOrEmpty(pictureList[k]) && pictureList[k].IndexOf(":") >= 0)
                    {
                        pInfo.FullPath = pictureList[k];
                    }
                    else
                    {
                        pInfo.FullPath = AppConfig.CurrentDomainDirectory + pictureList[k].Replace("%5C", "\\");
                    }
                    pInfo.PicIndex = k;
                    lstPicInfo.Add(pInfo);
                }
            }
            else
            {
                // With no pictures, View, Delete and Replace start disabled; a successful Add
                // turns them back on.
                this.btnLargePhoto.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnEdit.Enabled = false;
            }
            // Runs even for an empty list, so the manager always starts from what the caller
            // passed.
            photoManager.FillPhotos(lstPicInfo);
        }

        #endregion

        #region 属性

        public string PictureInfoStr
        {
            get { return this._pictureInfoStr; }
            set { this._pictureInfoStr = value; }
        }

        #endregion

        #region 事件

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if(photoManager.AddPhoto(0, 0))
            {
                this.photoModified = true;
                this.btnLargePhoto.Enabled = true;
                this.btnEdit.Enabled = true;
                this.btnDelete.Enabled = true;
            }
            
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if(photoManager.DeletePhoto())
            {
                this.photoModified = true;

                // The three buttons are disabled again only once the manager reports no pictures
                // left, as either null or an empty list.
                List<PictureInfo> pInfoList = photoManager.GetPictureInfo();
                if(pInfoList == null || pInfoList.Count == 0)
                {
                    this.btnLargePhoto.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.btnEdit.Enabled = false;
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if(photoManager.EditPhoto())
            {
                this.photoModified = true;
            }
        }

        void btnLargePhoto_Click(object sender, EventArgs e)
        {
            photoManager.LargePhoto(this._itemId);
        }

        #endregion

        #region IPhotoView 成员

        public Control ImgLinkContainer
        {
            get { return flpImg; }
        }

        public PictureBox GetPictureBox()
        {
            return this.picImg;
        }

        public Control CurrentLinkLabel
        {
            set { this.currentPhotoLabel = value; }
            get { return this.currentPhotoLabel; }
        }

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Rebuilds the string from scratch. Paths containing ':' are appended as they are, and
            // others get the domain directory prefixed, without the constructor's "%5C"
            // conversion. Each entry is followed by '|', and the Trim then strips outer
            // separators: two pictures give "C:\a.jpg|C:\b.jpg", and an empty or null list gives
            // "".
            List<PictureInfo> pInfoList = photoManager.GetPictureInfo();
            _pictureInfoStr = string.Empty;
            if (pInfoList != null)
            {
                foreach (PictureInfo pInfo in pInfoList)
                {
                    if (!string.IsNullOrEmpty(pInfo.FullPath) && pInfo.FullPath.IndexOf(":") >= 0)
                    {
                        _pictureInfoStr += pInfo.FullPath + "|";
                    }
                    else
                    {
                        _pictureInfoStr = _pictureInfoStr + AppConfig.CurrentDomainDirectory + pInfo.FullPath + "|";
                    }
                }
            }
            _pictureInfoStr = _pictureInfoStr.Trim('|');
            // Cleared before Close so FormClosing skips the discard prompt for an OK close.
            isBtnClose = false;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AmazonChildProductAddPic_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No keeps the form open; Yes lets it close with PictureInfoStr still
            // holding the value the caller passed in.
            if (photoModified && isBtnClose)
            {
                DialogResult myResult = MessageBox.Show("是否要取消对子商品图片的更新？", "提示", MessageBoxButtons.YesNo);
                if (myResult == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
