/*
 * Keeps an ordered list of pictures as link controls inside the view's container, each carrying a
 * PictureInfo in its Tag, and shows the selected one in the view's picture box. Adding, deleting
 * and bulk filling change the container, renumber it with UpdateView (which also raises the count
 * callback), then select a link with ShowNewView. ShowNewView makes that link current, loads its
 * path into the picture box and colours it red. Editing and deleting act on the current link,
 * which is stored on the view rather than here. GetPictureInfo reads the pictures back in
 * on-screen order, and LargePhoto passes them to a viewer dialog whose returned list replaces
 * everything through FillPhotos.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShopEngine;
using NetShop.Client.DTO;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Renrafen.CommonUtil;
using NetShop.Common;


namespace NetShop.Client
{
    /// <summary>
    /// 图片上传管理
    /// </summary>
    public class PhotoManager
    {
        /// <summary>
        /// Supplies the link container, the picture box and the storage for the current link.
        /// </summary>
        private IPhotoView view;
        /// <summary>
        /// The order of its child controls is the picture order: a child's position becomes its
        /// PicIndex and its 1-based number text.
        /// </summary>
        private Control flpImg;
        private PictureBox picImg;
        //图片数量变化的回调
        private PhotoCountChangedEventHandle photoCountChanged;
 

        /// <summary>
        /// 当前显示的超链接
        /// </summary>
        public Control CurrentLinkLabel
        {
            // With no view there is no current link; the setter below then silently does nothing.
            get
            {
                if (view == null) return null;
                return view.CurrentLinkLabel;
            }
            set
            {
                if (view != null)
                {
                    view.CurrentLinkLabel = value;
                }
            }
        }

        /// <summary>
        /// 图片数量改变触发的事件
        /// </summary>
        public event PhotoCountChangedEventHandle PhotoCountChanged
        {
            // Synchronized on an instance accessor locks this PhotoManager while the delegate is
            // combined or removed.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                photoCountChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                photoCountChanged -= value;
            }
        }

        /// <summary>
        /// Chooses the count limit in AddPhoto: 5 for Taobao, Ralsavel and Pinju, 9 for Amazon, and
        /// no limit for any other value.
        /// </summary>
        private int sysId;
        public PhotoManager(IPhotoView view, int sysId)
        {
            this.view = view;
            this.flpImg = this.view.ImgLinkContainer;
            this.picImg = this.view.GetPictureBox();
            this.sysId = sysId;
        }

        /// <summary>
        /// 添加图片
        /// </summary>
        public bool AddPhoto(int firstPicMaxSize,int otherPicMaxSize)
        {
            bool isAdd = false;
           // Taken before any file is added, because each Add grows the container while the loop
           // runs.
           int baseCount =flpImg.Controls.Count;
            try
            {
                if (sysId == (int)SysInfoEnum.Taobao || sysId == (int)SysInfoEnum.Ralsavel||sysId==(int)SysInfoEnum.Pinju)
                {
                    // Checking before the dialog avoids asking for files when the list is already
                    // full.
                    if (flpImg.Controls.Count >= 5)
                    {
                        MessageBox.Show("最多只能添加五张图片", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                else if (sysId == (int)SysInfoEnum.Amazon)
                {
                    if (flpImg.Controls.Count >= 9)
                    {
                        MessageBox.Show("最多只能添加9张图片", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "所有图片|*.bmp;*.jpg;*.gif;*.png;*.jpeg|BMP图片(*.bmp)|*.bmp\r\n                            |JPG图片(*.jpg)|*.jpg|GIF图片(*.gif)|*.gif|PNG图片(*.png)|*.png|JPEG图片(*.jpeg)|*.jpeg";
                openFileDialog.Multiselect = true;
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }


                if (sysId == (int)SysInfoEnum.Taobao || sysId == (int)SysInfoEnum.Ralsavel||sysId==(int)SysInfoEnum.Pinju)
                {
                    // Counts the whole selection against the limit, so with 3 pictures present and
                    // 3 chosen, 3 + 3 = 6 > 5 and none of them is added.
                    if (openFileDialog.FileNames.Length + baseCount > 5)
                    {
                        MessageBox.Show("最多只能添加五张图片", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                else if (sysId == (int)SysInfoEnum.Amazon)
                {
                    if (openFileDialog.FileNames.Length + baseCount > 9)
                    {
                        MessageBox.Show("最多只能添加9张图片", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
              
               string[] files=openFileDialog.FileNames;
               foreach (string fullPath in files)
               {
                    // An empty entry ends the whole call with false, even when earlier files of
                    // the same selection were already added.
                    if (fullPath == null || fullPath.Length <= 0)
                    {
                        return false;
                    }
                    if (FileUtil.IsImage(fullPath))
                    {

                        // Tested per file, so when several files go into an empty list only the
                        // first gets firstPicMaxSize and the rest get otherPicMaxSize.
                        if (flpImg.Controls.Count == 0)
                        {
                           
                            //检查文件大小
                            if (firstPicMaxSize != 0)
                            {
                                // A size of 0 means no limit, and the chosen path is added
                                // unchanged.
                                Add(CheckPicSizeAndcompressPic(fullPath, firstPicMaxSize));
                            }
                            else
                            {
                                Add(fullPath);
                            }
                            
                        }
                        else 
                        {
                            
                             if (otherPicMaxSize != 0)
                             {
                                 Add(CheckPicSizeAndcompressPic(fullPath, otherPicMaxSize));
                             }
                             else
                             {
                                 Add(fullPath);
                             } 
                            
                        }
                        isAdd = true;
                    }else if(fullPath != ""){
                    // A non-image stops the loop; images added earlier in this selection stay in
                    // the list.
                    MessageBox.Show("您选择的文件不是图片文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }



                }
            }
            catch (Exception ex)
            {

                // Dialog, file or compression-setup failures end here with false; pictures already
                // added are kept.
                ExceptionLog.WriteLog(ex, "选择图片失败，");
                MessageBox.Show("选择图片失败，" + ex.Message);
                return false;
            }
            // True only when at least one image was added.
            return isAdd;
        }

        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="fullPath">图片路径</param>
        private void Add(string fullPath)
        {
            //生成LinkLabel
            Control control = ControlService.CreateControl();
            // The Tag is the only place the path is kept; every other method reads it from there.
            control.Tag = new PictureInfo() { FullPath = fullPath };
            // 图片由下面的 ShowNewView 载入：mono 对同一图片框的第二次异步载入会抛异常
            flpImg.Controls.Add(control);
            //更新界面
            this.UpdateView(flpImg.Controls);
            // Clicking a link later reselects it through ShowNewView.
            control.Click += new EventHandler(control_Click);
            ShowNewView(control);
        }


        /// <summary>
        /// A picture over the size is compressed into a copy of the same name in its own folder
        /// under temp, and the copy's path is returned; the chosen file stays as it is. A picture
        /// within the size, or one whose compression failed, is added by its original path.
        /// </summary>
        private string CheckPicSizeAndcompressPic(string fullPath, long maxlength)
        {
            FileInfo file = new FileInfo(fullPath);
            try
            {
                // Both values are in bytes; a file at or under the limit keeps its original path.
                if (file.Length > maxlength)
                {
                    //压缩到临时文件夹的副本
                    string compressPath = AppConfig.CurrentDomainDirectory + "temp\\" + FileUtil.GetNewFileName() + "\\";
                    FileUtil.CreatDir(compressPath);
                    compressPath += file.Name;
                    ImageCompress.ChangeImage(fullPath, maxlength, compressPath, true);
                    return compressPath;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing file when Length is read, is logged and the
                // original path is returned instead.
                Renrafen.CommonUtil.Log.WriteLog(ex);
            }
            return fullPath;
        }

        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="pictureInfo"></param>
        private void Add(PictureInfo pictureInfo)
        {
            if (pictureInfo == null)
            {
                return;
            }
            //生成LinkLabel
            Control control = ControlService.CreateControl();
            control.Tag = pictureInfo;
            // 图片由下面的 ShowNewView 载入（同上）
            flpImg.Controls.Add(control);
            //更新界面
            this.UpdateView(flpImg.Controls);
            // Each added link becomes current in turn; FillPhotos then reselects the first one.
            CurrentLinkLabel = control;
            control.Click += new EventHandler(control_Click);
            // 只由 FillPhotos 调用，载入留给其末尾的 ShowNewView：mono 对同一图片框连续的异步载入会抛异常
        }

        void control_Click(object sender, EventArgs e)
        {
            ShowNewView(sender);
        }

        /// <summary>
        /// 选择新图片
        /// </summary>
        /// <param name="sender"></param>
        private void ShowNewView(object sender)
        {
            // Anything that is not a LinkLabel is ignored entirely, leaving the selection and
            // picture unchanged.
            if (!(sender is LinkLabel)) return;
            LinkLabel link = sender as LinkLabel;
            CurrentLinkLabel = link;

            if (link.Tag is PictureInfo)
            {
                // A Tag without a PictureInfo still selects the link but leaves the previous
                // picture showing.
                picImg.ImageLocation = ((PictureInfo)link.Tag).FullPath;
            }
            // Resetting every link to blue before marking the chosen one keeps exactly one link
            // red.
            foreach (Control control in flpImg.Controls)
            {
                ((LinkLabel)control).LinkColor = System.Drawing.Color.Blue;
            }
            link.LinkColor = System.Drawing.Color.Red;
        }
        /// <summary>
        /// 获取图片信息
        /// </summary>
        /// <returns></returns>
        public List<PictureInfo> GetPictureInfo()
        {
            // The list holds the Tag objects themselves, so the PicIndex written below is also
            // updated on the controls. A control without a PictureInfo is skipped but still takes
            // an index, so the returned indexes can have gaps.
            List<PictureInfo> lstPictureInfo = new List<PictureInfo>();
            PictureInfo pictureInfo = null;
            Control control = null;
            //根据输入框图片顺序重新设置PictureIndex
            for (int i = 0; i < flpImg.Controls.Count; i++)
            {
                control = flpImg.Controls[i];
                if (control.Tag is PictureInfo)
                {
                    pictureInfo = control.Tag as PictureInfo;
                    pictureInfo.PicIndex = i;
                    lstPictureInfo.Add(pictureInfo);
                }
            }
            return lstPictureInfo;
        }

        /// <summary>
        /// 修改图片
        /// </summary>
        public bool EditPhoto()
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "所有图片|*.bmp;*.jpg;*.gif;*.png;*.jpeg|BMP图片(*.bmp)|*.bmp\r\n                            |JPG图片(*.jpg)|*.jpg|GIF图片(*.gif)|*.gif|PNG图片(*.png)|*.png|JPEG图片(*.jpeg)|*.jpeg";

                string initPath = string.Empty;
                //当前URL
                if (!string.IsNullOrEmpty(picImg.ImageLocation))
                {

                    // The current picture's folder and name seed the dialog, so a replacement is
                    // picked next to the file shown.
                    string fileName = System.IO.Path.GetFileName( picImg.ImageLocation);
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        //当前文件夹目录
                        initPath = picImg.ImageLocation.Replace(fileName, "");
                        openFileDialog.FileName = System.IO.Path.GetFileName(picImg.ImageLocation);
                    }
                }
      
                // When nothing is shown initPath stays empty; that or a missing folder opens the
                // dialog at pic under the application directory.
                if (Directory.Exists(initPath))
                {
                    openFileDialog.InitialDirectory =initPath;
                }
                else
                {
                    openFileDialog.InitialDirectory = AppConfig.CurrentDomainDirectory + "pic\\";
                }


                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // Multiselect is left off here, so only one file replaces the current picture.
                string fullPath = openFileDialog.FileName;
                if (fullPath == null || fullPath.Length <= 0)
                {
                    return false;
                }
                if (FileUtil.IsImage(fullPath))
                {
                    // Edit can throw when the file is too large; that exception is logged and
                    // reported by the catch below.
                    Edit(fullPath);
                    return true;
                }else if(fullPath!=""){
                    MessageBox.Show("您选择的文件不是图片文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {

                ExceptionLog.WriteLog(ex, "选择图片失败，");
                MessageBox.Show("选择图片失败，" + ex.Message);
                return false;
            }
            return false;
        }

        /// <summary>
        /// 修改图片
        /// </summary>
        /// <param name="fullPath">图片源文件</param>
        private void Edit(string fullPath)
        {
            // With no current link nothing changes, yet EditPhoto still returns true.
            if (CurrentLinkLabel != null)
            {
                //检查文件大小
                ValidatePhotoSize(fullPath);
                // A new PictureInfo replaces the old Tag; the count is unchanged, so no
                // renumbering or count callback happens.
                CurrentLinkLabel.Tag = (new PictureInfo() { FullPath = fullPath });
                ShowNewView(CurrentLinkLabel);
            }
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        public bool DeletePhoto()
        {
            // Any answer other than Cancel goes on to delete the current picture.
            if (DialogResult.Cancel == MessageBox.Show("是否确定删除图片?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                return false;
            Delete();
            return true;
        }

        private void Delete()
        {
            Control control = CurrentLinkLabel;
            flpImg.Controls.Remove( control);
            // The first remaining picture is selected whatever position the deleted one had.
            if (flpImg.Controls.Count > 0)
            {
                ShowNewView(flpImg.Controls[0]);
            }
            else
            {
                CurrentLinkLabel = null;
                // Clearing the location blanks the picture box once the list is empty.
                picImg.ImageLocation = null;
            }
            this.UpdateView(flpImg.Controls);
        }

        /// <summary>
        /// 检查文件大小是否符合标准
        /// </summary>
        /// <param name="fullPath"></param>
        private void ValidatePhotoSize(string fullPath)
        {
            FileInfo file = new FileInfo(fullPath);
            long photoSize;
            // The setting is read as kilobytes: "500" gives 500 * 1024 = 512,000 bytes. When it is
            // missing or not a number, 120 * 1024 is also multiplied by 1024, giving 125,829,120
            // bytes.
            if (!long.TryParse(AppConfig.GetConfig("AppConfig", "Basic", "ImgSize"), out photoSize))
            {
                photoSize = 120 * 1024;
            }
            if (file.Length > photoSize * 1024)
            {
                throw new Exception("图片文件超过指定大小");
            }

        }

        /// <summary>
        /// 更新视图
        /// </summary>
        /// <param name="collection"></param>
        private void UpdateView(Control.ControlCollection collection)
        {
            for (int i = 0; i < collection.Count; i++)
            {
                Control control = collection[i];
                // Text is 1-based while PicIndex is 0-based: the third control shows "3" and gets
                // PicIndex 2.
                control.Text = (i + 1).ToString();

                if (control.Tag is PictureInfo)
                {
                    ((PictureInfo)control.Tag).PicIndex = i;
                }
            }
            // Reports the new count after every renumber, so each add or delete notifies
            // subscribers.
            if (this.photoCountChanged != null)
            {
                photoCountChanged(collection.Count);
            }
        }
        /// <summary>
        /// 放大图片
        /// </summary>
  
        public bool  LargePhoto(int itemId)
        {
            LinkLabel link = CurrentLinkLabel as LinkLabel;
            PictureInfo pictureInfo = CurrentLinkLabel == null ? null : CurrentLinkLabel.Tag as PictureInfo;
            // The viewer opens only for a selected LinkLabel whose PictureInfo points to a file
            // that exists on disk.
            if (link == null || pictureInfo == null || string.IsNullOrEmpty(pictureInfo.FullPath)
                || !File.Exists(pictureInfo.FullPath))
            {
                return false;
            }
            // GetPictureInfo renumbers first, so the index passed matches the position in the list
            // handed to the viewer.
            ProductPhotoViewer productPhotoViewer = new ProductPhotoViewer(this.GetPictureInfo(), pictureInfo.PicIndex,itemId);

            if (productPhotoViewer.ShowDialog() == DialogResult.OK)
            {
                // The viewer's list is applied only after OK and when its Tag holds a
                // List<PictureInfo>; otherwise the pictures stay as they were.
                if (productPhotoViewer.Tag is List<PictureInfo>)
                {
                    List<PictureInfo> lstPicInfo = productPhotoViewer.Tag as List<PictureInfo>;
                    this.FillPhotos(lstPicInfo);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 填充图片列表
        /// </summary>
        /// <param name="lstPictureInfo"></param>
        public void FillPhotos(List<PictureInfo> lstPictureInfo)
        {
            // Clearing the container raises no count callback; the one at the end reports the
            // final count, 0 for a null or empty list.
            picImg.ImageLocation = null;
            flpImg.Controls.Clear();
            if (lstPictureInfo != null && lstPictureInfo.Count > 0)
            {
                foreach (PictureInfo pictureInfo in lstPictureInfo)
                {
                    // Each Add runs UpdateView, so three pictures raise the callback with 1, 2 and
                    // 3, then twice more with 3 below.
                    Add(pictureInfo);
                }
                this.UpdateView(flpImg.Controls);
                if (flpImg.Controls.Count > 0)
                {
                    ShowNewView(flpImg.Controls[0]);
                }
            }
            //更新图片数量
            if (photoCountChanged != null)
            {
                photoCountChanged(flpImg.Controls.Count);
            }

        }




    }
}
