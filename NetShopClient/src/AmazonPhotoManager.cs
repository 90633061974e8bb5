/*
 * Manages a product's photos as numbered link labels in a container supplied by an IPhotoView,
 * with a picture box showing the selected photo. Adding or editing copies a chosen image into a
 * dated folder under the application directory and keeps its relative path in the label's Tag.
 * GetPhotoPathStr joins those Tags with '|', and FillPhotos rebuilds the labels from such a
 * string. The current label is kept on the view and drawn in red, the others in blue. The count
 * limit and the size or dimension checks depend on sysId.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using System.Drawing;
using System.IO;
using NetShopEngine;
using NetShop.Common;

namespace NetShop.Client
{
    public class AmazonPhotoManager
    {
        /// <summary>
        /// Subscribers are stored in photoCountChangedHandler, which UpdateView invokes with the photo count.
        /// </summary>
        public event PhotoCountChangedEventHandle PhotoCountChanged
        {
            add
            {
                photoCountChangedHandler += value;
            }
            remove
            {
                photoCountChangedHandler -= value;
            }
        }
        IPhotoView view = null;
        string imgPath = null;
        /// <summary>
        /// Set once in the constructor. AddPhoto, EditPhoto, LargePhoto and FillPhotos use this
        /// cached copy, while Add, Delete and control_Click read view.ImgLinkContainer each time.
        /// </summary>
        Control flpImg = null;
        /// <summary>
        /// Cached picture box. EditPhoto reads its ImageLocation to preselect the file, and
        /// LargePhoto checks that the file exists before opening the viewer.
        /// </summary>
        PictureBox picImg = null;
        Control currentPhotoLabel = null;
        PhotoCountChangedEventHandle photoCountChangedHandler;
        /// <summary>
        /// Compared with SysInfoEnum values to pick the photo limit and the validation rule. Any
        /// other value gets no count cap and no size check.
        /// </summary>
        int sysId;
        public AmazonPhotoManager(IPhotoView view, int sysId)
        {
            this.sysId = sysId;
            this.view = view;
            // The view must already expose its container, picture box and current label when the
            // manager is built.
            this.flpImg = this.view.ImgLinkContainer;
            this.picImg = this.view.GetPictureBox();
            this.currentPhotoLabel = this.view.CurrentLinkLabel;
        }
        /// <summary>
        /// 添加一张图片
        /// </summary>
        public bool AddPhoto()
        {
            try
            {
                // Fcwin and Buy allow at most 5 labels and Amazon at most 9, so with 5 existing
                // labels under Buy the method shows a message and returns false.
                if (sysId == (int)SysInfoEnum.Fcwin || sysId == (int)SysInfoEnum.Buy)
                {
                    if (flpImg.Controls.Count >= 5)
                    {
                        MessageBox.Show("不能添加更多图片", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                else if (sysId == (int)SysInfoEnum.Amazon)
                {
                    if (flpImg.Controls.Count >= 9)
                    {
                        MessageBox.Show("不能添加更多图片", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }


                OpenFileDialog file = new OpenFileDialog();
                file.Filter = @"所有图片|*.bmp;*.jpg;*.gif;*.png;*.jpeg|BMP图片(*.bmp)|*.bmp
                            |JPG图片(*.jpg)|*.jpg|GIF图片(*.gif)|*.gif|PNG图片(*.png)|*.png|JPEG图片(*.jpeg)|*.jpeg";

                // A cancelled dialog returns false before any folder is created or file copied.
                if (file.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                string sourceFileName = file.FileName;
                if (sourceFileName != null && sourceFileName.Length > 0)
                {
                    if (FileUtil.IsImage(sourceFileName))
                    {
                        string currentDirectory = AppConfig.CurrentDomainDirectory;
                        // Relative path of the form pic\yyyy\MM\dd\, which is created under the
                        // domain directory if missing.
                        imgPath = "pic\\" + DateTime.Today.ToString("yyyy") + "\\" + DateTime.Today.ToString("MM") + "\\" + DateTime.Today.ToString("dd") + "\\";
                        FileUtil.CreatDir(currentDirectory + imgPath);
                        // FileUtil.GetNewFileName supplies the base name and the source extension
                        // is kept, so repeated picks of one file land at different destinations.
                        imgPath = imgPath + FileUtil.GetNewFileName() + "." + FileUtil.GetFileExt(sourceFileName);
                        string desFileName = currentDirectory + imgPath;

                        // Validation runs on the source before the copy, so a rejected image is
                        // never copied. The exception it throws is caught below and reported as a
                        // failure.
                        ValidatePhotoSize(sourceFileName);
                        File.Copy(sourceFileName, desFileName);

                        // The relative path, not the full one, becomes the label's Tag, and that
                        // is what GetPhotoPathStr later returns.
                        Add(imgPath);
                        return true;
                    }
                    else
                    {
                        if (sourceFileName != "")
                        {
                            MessageBox.Show("您选择的文件不是图片文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any error, including validation failures and File.Copy errors, is logged and
                // shown, and the method returns false.
                ExceptionLog.WriteLog(ex, "选择图片失败，");
                MessageBox.Show("选择图片失败，" + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// 新建图片导航
        /// </summary>
        private void Add(string path)
        {
            Control c = CreateControl(path);
            // Only the Tag is used afterward. The label text is its number, which UpdateView
            // assigns.
            c.Tag = path;
            view.GetPictureBox().ImageLocation = Application.StartupPath + "\\" + path;
            // The label must be in the container before UpdateView numbers it and before
            // control_Click recolors every label.
            view.ImgLinkContainer.Controls.Add(c);
            UpdateView(view.ImgLinkContainer.Controls);
            this.view.CurrentLinkLabel = c;
            c.Click += new EventHandler(control_Click);
            // Makes the new label current, so its image is shown and it turns red.
            control_Click(this.view.CurrentLinkLabel, new EventArgs());
        }
        /// <summary>
        /// 生成图片导航控件
        /// </summary>
        private Control CreateControl(string path)
        {
            Control c = new System.Windows.Forms.LinkLabel()
            {
                AutoSize = true,
                Margin = new System.Windows.Forms.Padding(2, 0, 2, 0),
                Tag = path
            };

            return c;
        }
        /// <summary>
        /// 点击图片控件，显示图片
        /// </summary>
        private void control_Click(object sender, EventArgs e)
        {
            // Shows the image for this label's Tag, resolved against Application.StartupPath.
            view.CurrentLinkLabel = sender as Control;
            view.GetPictureBox().ImageLocation = Application.StartupPath + "\\" + view.CurrentLinkLabel.Tag.ToString();
            foreach (Control c in view.ImgLinkContainer.Controls)
            {
                if (c == view.CurrentLinkLabel)
                {
                    ((LinkLabel)c).LinkColor = Color.Red;
                }
                else
                {
                    ((LinkLabel)c).LinkColor = Color.Blue;
                }
            }
        }
        /// <summary>
        /// 获取图片路径字符串
        /// </summary>
        public string GetPhotoPathStr()
        {
            // Tags are joined in container order, which matches the displayed numbers. For
            // example, tags a.jpg and b.png give "a.jpg|b.png", and an empty container gives "".
            Control container = view.ImgLinkContainer;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            bool isfirst = true;
            foreach (Control l in container.Controls)
            {
                if (!isfirst)
                {
                    sb.Append("|");
                }
                sb.Append(l.Tag.ToString());
                isfirst = false;
            }
            return sb.ToString();
        }
        /// <summary>
        /// 修改一张图片
        /// </summary>
        public bool EditPhoto()
        {
            try
            {
                OpenFileDialog file = new OpenFileDialog();
                file.Filter = @"所有图片|*.bmp;*.jpg;*.gif;*.png;*.jpeg|BMP图片(*.bmp)|*.bmp
                            |JPG图片(*.jpg)|*.jpg|GIF图片(*.gif)|*.gif|PNG图片(*.png)|*.png|JPEG图片(*.jpeg)|*.jpeg";

                string oldName = string.Empty;
                // Preselects the displayed image's folder and file name in the dialog. oldName
                // becomes that folder path with a trailing backslash.
                if (!string.IsNullOrEmpty(this.picImg.ImageLocation))
                {
                    string fileName = System.IO.Path.GetFileName(this.picImg.ImageLocation);
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        oldName = this.picImg.ImageLocation.Replace(fileName, "");
                        file.FileName =  System.IO.Path.GetFileName(this.picImg.ImageLocation);
                    }
                }
                if (System.IO.Directory.Exists(oldName))
                {
                    file.InitialDirectory = oldName;
                }
                else
                {
                    // Falls back to the pic folder when nothing is shown or the folder is gone.
                    file.InitialDirectory = AppConfig.CurrentDomainDirectory + "pic\\";
                }
                file.ShowDialog();

                string sourceFileName = file.FileName;
                if (sourceFileName != null && sourceFileName.Length > 0)
                {
                    if (FileUtil.IsImage(sourceFileName))
                    {
                        string currentDirectory = AppConfig.CurrentDomainDirectory;
                        imgPath = "pic\\" + DateTime.Today.ToString("yyyy") + "\\" + DateTime.Today.ToString("MM") + "\\" + DateTime.Today.ToString("dd") + "\\";
                        FileUtil.CreatDir(currentDirectory + imgPath);
                        imgPath = imgPath + FileUtil.GetNewFileName() + "." + FileUtil.GetFileExt(sourceFileName);
                        string desFileName = currentDirectory + imgPath;

                        // The copy and relabel happen only if the chosen source still exists.
                        if (File.Exists(sourceFileName))
                        {
                            File.Copy(sourceFileName, desFileName);
                            // Unlike AddPhoto, the size check runs in Edit after the copy, on the
                            // copied file. If it throws, the label keeps its old path and the
                            // catch reports the error. True is returned even when no label is
                            // current and Edit changes nothing.
                            Edit(imgPath);
                            return true;
                        }
                    }
                    else
                    {
                        if (sourceFileName != "")
                        {
                            MessageBox.Show("您选择的文件不是图片文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                ExceptionLog.WriteLog(ex, "选择图片失败，");
                MessageBox.Show("选择图片失败，" + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// 编辑图片导航
        /// </summary>
        private void Edit(string path)
        {
            if (view.CurrentLinkLabel != null)
            {
                ValidatePhotoSize(Application.StartupPath + "\\" + path);
                // Replaces the path of the current label in place, so its number and position stay
                // the same.
                view.CurrentLinkLabel.Tag = path;
                control_Click(view.CurrentLinkLabel, new EventArgs());
            }
        }
        /// <summary>
        /// 删除一张图片
        /// </summary>
        public bool DeletePhoto()
        {
            // Cancelling leaves every label untouched and returns false.
            if (DialogResult.Cancel == MessageBox.Show("是否确定删除图片?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return false;
            }

            Delete();
            return true;
        }
        /// <summary>
        /// 删除图片导航
        /// </summary>
        private void Delete()
        {
            Control c = view.CurrentLinkLabel;
            view.ImgLinkContainer.Controls.Remove(c);
            // After removal the first remaining label becomes current. With none left, the picture
            // box is cleared.
            if (view.ImgLinkContainer.Controls.Count > 0)
            {
                view.CurrentLinkLabel = view.ImgLinkContainer.Controls[0];
                control_Click(view.CurrentLinkLabel, new EventArgs());
            }
            else
            {
                view.CurrentLinkLabel = null;
                view.GetPictureBox().ImageLocation = null;
            }
            // Renumbers the labels. Deleting label 2 of 3 leaves labels 1 and 2, and handlers
            // receive 2.
            UpdateView(view.ImgLinkContainer.Controls);
        }

        /// <summary>
        /// 验证图片大小
        /// </summary>
        private void ValidatePhotoSize(string fullPath)
        {
            if (sysId == (int)SysInfoEnum.Fcwin || sysId == (int)SysInfoEnum.Buy)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(fullPath);
                long size;
                if (!long.TryParse(AppConfig.GetConfig("AppConfig", "Basic", "ImgSize"), out size))
                {
                    // ImgSize is read in kilobytes and defaults to 122880 when missing or not a
                    // number. ImgSize "500" gives a limit of 512000 bytes.
                    size = 122880;
                }
                if (fi.Length > size * 1024)
                {
                    throw new Exception("图片文件超过指定大小");
                }
            }
            else if (sysId == (int)SysInfoEnum.Amazon)
            {
                using (System.Drawing.Bitmap bit = new Bitmap(fullPath))
                {
                    int height = bit.Height;
                    int width = bit.Width;

                    // Rejects only when both sides are under 500 pixels, so 400x600 passes and
                    // 400x499 fails. The using block disposes the bitmap once the sides are read.
                    if (height < 500 && width < 500)
                    {
                        throw new Exception("图片长和宽至少有一个不能低于500像素");
                    }
                }
            }

        }
        /// <summary>
        /// 修改图片编号
        /// </summary>
        private void UpdateView(Control.ControlCollection collection)
        {
            // Labels are numbered 1 to n in container order, then subscribers get n.
            for (int i = 0; i < collection.Count; i++)
            {
                Control c = collection[i];
                c.Text = (1 + i).ToString();
            }
            if (photoCountChangedHandler != null)
            {
                photoCountChangedHandler(collection.Count);
            }
        }
        /// <summary>
        /// 放大图片
        /// </summary>
        public void LargePhoto(int itemId)
        {
            // Does nothing when no image is shown or the file no longer exists on disk.
            if (string.IsNullOrEmpty(picImg.ImageLocation))
            {
                return;
            }
            if (!System.IO.File.Exists(picImg.ImageLocation))
            {
                return;
            }
            string path = picImg.ImageLocation;
            // The viewer gets every stored path plus the full path of the displayed image.
            AmazonProductPhotoViewer vw = new AmazonProductPhotoViewer(GetPhotoPathStr(), path, itemId);
            if (vw.ShowDialog() == DialogResult.OK)
            {
                if (vw.Tag != null)
                {
                    string ImgPath = vw.Tag.ToString();
                    // When the viewer returns OK with a Tag, that string replaces the whole photo
                    // list.
                    FillPhotos(ImgPath);
                }
            }
        }
        /// <summary>
        /// 显示图片
        /// </summary>
        /// <param name="photosPaths"></param>
        public int FillPhotos(string photosPaths)
        {
            // Clearing first means a null argument leaves an empty list and returns 0, without
            // raising PhotoCountChanged.
            picImg.ImageLocation = null;

            flpImg.Controls.Clear();
            if (photosPaths == null)
            {
                return 0;
            }
            // Empty segments are dropped, so "a.jpg||b.jpg|" yields two labels.
            string[] paths = photosPaths.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string path in paths)
            {
                // Each Add renumbers the labels, raises the count and selects its own label, so
                // afterward the last photo would be current.
                this.Add(path);
            }
            if (flpImg.Controls.Count > 0)
            {
                // Selects the first label again so the list opens on photo 1.
                picImg.ImageLocation = Application.StartupPath + "\\" + flpImg.Controls[0].Tag.ToString();
                view.CurrentLinkLabel = flpImg.Controls[0];
                control_Click(view.CurrentLinkLabel, new EventArgs());
            }

            return flpImg.Controls.Count;
        }
    }
}
