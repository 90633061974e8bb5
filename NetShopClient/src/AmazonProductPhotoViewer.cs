/*
 * Shows a product's pictures in a form where the user can step through them, zoom, turn the
 * displayed bitmap, write a text watermark into the file, restore a backup copy, reorder the
 * pictures and open the file's folder in Explorer. The constructor turns a '|'-separated list into
 * full paths in listPhotoPath. That list and currentPhotoFilePath are the shared state: every way
 * of choosing a picture sets currentPhotoFilePath and calls Display, which resets zoom, reloads
 * the box and refreshes the size label and number strip. Zoom lives in pictureBox1's size and
 * SizeMode plus the count field, and Display clears all three. Reordering works on a separate
 * strip of slot boxes and reaches listPhotoPath only when saved. The watermark save and the sort
 * save both leave '|'-joined relative paths in Tag, which the closing handler reports to the
 * caller through DialogResult OK.
 */
using NetShop.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.Properties;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// The caller reads the form's Tag after it closes with DialogResult OK. The ShellAPI region at
    /// the end holds the native and COM declarations used only by the open-folder link.
    /// </summary>
    public class AmazonProductPhotoViewer : Form
    {
        /// <summary>
        /// 每张商品图片的宽度
        /// </summary>
        private int picWidth = 120;
        /// <summary>
        /// 记录ItemId
        /// </summary>
        private int itemId;
        /// <summary>
        /// Holds which half of pictureBox1 the pointer was last in, so MouseMove rebuilds the
        /// cursor only when that half changes. MouseLeave sets it back to None.
        /// </summary>
        private CursorRegion cursorRegion = new CursorRegion();
        /// <summary>
        /// 记录是单击区域左边，还是单击区域右边，这是判断是否要显示下一张还是上一张的标准
        /// isGoNext=true时显示下一张，isGoNext=false时显示上一张
        /// </summary>
        bool isGoNext = false;
        /// <summary>
        /// Full path of the picture on screen. Display loads it, DisplayPhotoNumber matches it
        /// against the number Tags, and the watermark, restore and open-folder actions all work on
        /// this file. The constructor stores currentPath as given, without the
        /// CurrentDomainDirectory prefix that BuildPhotoPath adds, so highlighting and click
        /// navigation match it only when the caller passes the same full path.
        /// </summary>
        string currentPhotoFilePath;
        /// <summary>
        /// Natural pixel size of the current picture, filled by DisplayPhotoInfo. It is 0x0 until a
        /// picture loads, and a failed load leaves the previous picture's size in place. Display,
        /// ChangeDisplaySize and picActualSize_Click all size the box from it.
        /// </summary>
        Size currentPhotoSize;
        /// <summary>
        /// Full paths in display order. The index here is the picture number shown to the user,
        /// minus one.
        /// </summary>
        IList<string> listPhotoPath;
        /// <summary>
        /// The five designer boxes that show the highlighted number. Only the one whose Tag equals
        /// currentPhotoFilePath is visible.
        /// </summary>
        IList<PictureBox> listPicNums;
        /// <summary>
        /// The five designer boxes that show the plain number. One is visible for each existing
        /// picture, up to five, under the highlighted one.
        /// </summary>
        IList<PictureBox> listPicGray;
        /// <summary>
        /// This is the net count of zoom steps since the last Display.
        /// </summary>
        int count = 0;


        /// <summary>
        /// currentPath is the picture to show first. paths is the '|'-separated list that
        /// BuildPhotoPath joins to CurrentDomainDirectory.
        /// </summary>
        public AmazonProductPhotoViewer(string paths, string currentPath,int itemId)
        {
            // BuildPhotoPath only builds strings, so it can run before any control exists.
            BuildPhotoPath(paths);
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.itemId = itemId;
            currentPhotoFilePath = currentPath;
            // BuildPhotoNumber puts the designer number boxes into lists and tags them, so it must
            // follow InitializeComponent.
            BuildPhotoNumber();
            //水印文字控件添加双击可修改字体，字体颜色的事件
            resizeLbl.DoubleClick += new EventHandler(resizeLbl_DoubleClick);
            // These handlers are attached before Font is set below, so the label is measured to
            // fit its first text right away.
            resizeLbl.FontChanged += new EventHandler(ResizeLblChanged);
            resizeLbl.TextChanged += new EventHandler(ResizeLblChanged);

            // With pictureBox1 as parent, the label's Location is in picture box coordinates, and
            // its transparent background shows the picture. btnSaveWR divides that Location by the
            // box's client size.
            resizeLbl.Parent = pictureBox1;
            // Hidden until the add-watermark button is clicked. btnSaveWR_Click and
            // btnCancelWR_Click hide it again.
            resizeLbl.Visible = false;
            resizeLbl.BackColor = Color.Transparent;
            resizeLbl.ForeColor = Color.White;
            // Setting the font last raises FontChanged, which sizes the label to its designer text
            // in this font.
            resizeLbl.Font = new Font("宋体", 24);
        }

        /// <summary>
        /// A null or empty string leaves listPhotoPath null, and the handlers that check for null
        /// then treat the product as having no pictures.
        /// </summary>
        private void BuildPhotoPath(string paths)
        {
            if (!string.IsNullOrEmpty(paths))
            {
                listPhotoPath = new List<string>();
                // Empty segments are kept, so "a.jpg|" yields a second entry that is just the base
                // directory.
                string[] arr = paths.Split('|');
                foreach (string path in arr)
                {
                    // Plain concatenation, not Path.Combine, so each segment must already be a
                    // relative path that can follow CurrentDomainDirectory directly.
                    listPhotoPath.Add(Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + path);
                }
            }
        }

        /// <summary>
        /// This runs only while listPicNums is null. Only the first five paths get a number,
        /// because the strip has five slots; listPicNums and listPicGray are parallel, so index i
        /// is picture i.
        /// </summary>
        private void BuildPhotoNumber()
        {
            // btnSortOk_Click sets both lists to null to force a rebuild, so that the Tags follow
            // the new order.
            if (listPicNums == null)
            {
                listPicNums = new List<PictureBox>();
                listPicNums.Add(picNum1);
                listPicNums.Add(picNum2);
                listPicNums.Add(picNum3);
                listPicNums.Add(picNum4);
                listPicNums.Add(picNum5);
                listPicGray = new List<PictureBox>();
                listPicGray.Add(picGray1);
                listPicGray.Add(picGray2);
                listPicGray.Add(picGray3);
                listPicGray.Add(picGray4);
                listPicGray.Add(picGray5);
                // Boxes past the number of pictures keep a null Tag and therefore are never
                // highlighted.
                if (listPhotoPath != null && listPhotoPath.Count > 0)
                {
                    for (int i = 0; i < listPhotoPath.Count; i++)
                    {
                        if (i >= listPicNums.Count)
                        {
                            // Exits the whole method after the fifth box; both lists are already
                            // complete by then.
                            return;
                        }                        
                        // The Tag holds the full path; DisplayPhotoNumber compares it with
                        // currentPhotoFilePath to choose the highlighted number.
                        listPicNums[i].Tag = listPhotoPath[i];
                    }
                }              
            }

        }

        /// <summary>
        /// 页面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProductPhotoViewer_Load(object sender, EventArgs e)
        {
            // Runs on Load rather than in the constructor, so panelPhoto already has its final
            // size when the box is fitted to it.
            Display();
        }

        /// <summary>
        /// 窗体大小改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProductPhotoViewer_Resize(object sender, EventArgs e)
        {
            // The picture box is re-centred first, and then the sort strip.
            SetPhotoCenter();
            // Keeps the sort strip and its hint centred in the sort panel as the form size
            // changes.
            SetPhotoSortCenter();
        }

        /// <summary>
        /// 页面关闭后，添加水印以后没有保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProductPhotoViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tag is set only by a successful watermark save or by saving the order; it holds
            // '|'-joined relative paths. DialogResult OK tells the calling screen to read it, and
            // the form still closes.
            if (this.Tag != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 显示图片信息
        /// </summary>
        private void DisplayPhotoInfo()
        {
            // Any failure is swallowed, so currentPhotoSize and the label keep the values of the
            // previous picture.
            try
            {
                // Loads the whole image only to read its pixel dimensions.
                Image picture = Image.FromFile(currentPhotoFilePath);
                currentPhotoSize = new Size(picture.Width, picture.Height);
                string size = currentPhotoSize.Width + " x " + currentPhotoSize.Height;
                // Image.FromFile keeps the file open until the image is disposed; disposing here
                // releases it.
                picture.Dispose();
                // A second open of the same file, used only for its byte length.
                FileStream f = new FileStream(currentPhotoFilePath, FileMode.Open, FileAccess.Read);
                // Integer division truncates: 1536 bytes shows as 1 k, and anything under 1024
                // bytes shows as 0 k.
                string fileSize = ((f.Length) / 1024).ToString();
                f.Close();
                // Shows both values in one label, for example "1000 x 500" and "87".
                lblPhotInfo.Text = string.Format("原始尺寸：{0} px       图片大小：{1} k", size, fileSize);
            }
            catch
            {
            }
        }

        #region 定义当前光标
        /// <summary>
        /// Builds a cursor from a bitmap by drawing it onto a larger transparent canvas. The handle
        /// from GetHicon becomes the form's cursor, so the cursor applies to the whole form and not
        /// only to the picture box.
        /// </summary>
        private void SetCursor(Bitmap cursor, Point hotPoint)
        {
            int hotX = hotPoint.X;
            int hotY = hotPoint.Y;
            // The image is drawn so that hotPoint lands at (cursor.Width, cursor.Height) in the
            // new bitmap. For example, a 32x32 image with hotPoint (0, 32) gives a 64x32 canvas
            // with the image drawn at (32, 0).
            Bitmap myNewCursor = new Bitmap(cursor.Width * 2 - hotX, cursor.Height * 2 - hotY);
            Graphics g = Graphics.FromImage(myNewCursor);
            // A fully transparent clear makes the padding around the image invisible in the
            // cursor.
            g.Clear(Color.FromArgb(0, 0, 0, 0));

            // The image keeps its natural size; only its position in the canvas depends on
            // hotPoint.
            g.DrawImage(cursor, new Rectangle(cursor.Width - hotX, cursor.Height - hotY, cursor.Width, cursor.Height));
            // The Cursor is made from the icon handle, so the bitmap and Graphics can be disposed
            // right after.
            this.Cursor = new Cursor(myNewCursor.GetHicon());
            g.Dispose();
            myNewCursor.Dispose();
        }
        #endregion

        /// <summary>
        /// With one picture or none there is nothing to step to, so the cursor stays normal and
        /// isGoNext is not touched.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (listPhotoPath != null && listPhotoPath.Count > 1)
            {
                #region 改变鼠标样式
                Bitmap cursor = null;
                //单击区域右边
                if (e.X > this.pictureBox1.Width / 2)
                {
                    // The cursor is rebuilt only when the pointer crosses into the other half;
                    // moves within the same half return here. isGoNext is what the click handler
                    // reads.
                    if (cursorRegion == CursorRegion.Right)
                    {
                        return;
                    }
                    isGoNext = true;
                    cursor = Resources.next;
                    cursorRegion = CursorRegion.Right;
                }
                else
                {
                    if (cursorRegion == CursorRegion.Left)
                    {
                        return;
                    }
                    isGoNext = false;
                    cursor = Resources.pre;
                    cursorRegion = CursorRegion.Left;
                }

                // Both arrow bitmaps use the same hot point, so each side produces a canvas of the
                // same size.
                SetCursor(cursor, new Point(0, 32));
                #endregion
            }
        }

        /// <summary>
        /// Runs under the same guard as MouseMove, since only then has a custom cursor been set.
        /// </summary>
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            if (listPhotoPath != null && listPhotoPath.Count > 1)
            {
                this.Cursor = DefaultCursor;
                // Resetting the region makes the next entry into the box rebuild the cursor.
                cursorRegion = CursorRegion.None;
            }
        }


        /// <summary>
        /// The direction comes from isGoNext as the last MouseMove left it. It starts false, so a
        /// click with no earlier move in the box goes to the previous picture.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            //只有一张或没有图片，不再加载事件
            if (listPhotoPath == null || listPhotoPath.Count <= 1)
            {
                return;
            }
            // IndexOf relies on ImageLocation matching a list entry exactly; it returns -1 when
            // none does, and next then goes to the first picture.
            int index = this.listPhotoPath.IndexOf(pictureBox1.ImageLocation);
            // With 3 pictures and index 1, next gives 2 and previous gives 0.
            if (isGoNext)
            {
                // This wraps around: with 3 pictures, next from index 2 goes to 0, and previous
                // from 0 goes to 2.
                if (index == this.listPhotoPath.Count - 1)
                {
                    //索引置空
                    index = -1;
                }
                index++;
            }
            else
            {
                if (index == 0)
                {
                    //索引置空
                    index = this.listPhotoPath.Count;
                }
                index--;
            }
            // Display reads currentPhotoFilePath, so it must be set first.
            this.currentPhotoFilePath = listPhotoPath[index];
            Display();
        }

        /// <summary>
        /// This resets zoom: count goes to 0, and the box fills the panel at the origin.
        /// DisplayPhotoInfo must run before the size test because it fills currentPhotoSize.
        /// </summary>
        private void Display()
        {
            count = 0;
            // Both zoom buttons come back, since ChangeDisplaySize may have hidden one of them at
            // the last zoom level.
            picToSmaller.Visible = true;
            picToBigger.Visible = true;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Size = this.panelPhoto.Size;
            // Assigning ImageLocation loads the file into the box; assigning the same path again
            // reloads it from disk.
            pictureBox1.ImageLocation = this.currentPhotoFilePath;
            DisplayPhotoInfo();
            DisplayPhotoNumber();
            // The comparison is against the box size, which was just set to the panel size. A
            // larger picture is scaled down to fit; a smaller one is shown at natural size,
            // centred.
            if (currentPhotoSize.Height > pictureBox1.Height || currentPhotoSize.Width > pictureBox1.Width)
            {
                pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            // The actual-size button is offered and the fit button hidden, because the view is
            // fitted now.
            picActualSize.Visible = true;
            PicFitSize.Visible = false;
        }

        /// <summary>
        /// The index is fixed, so this is reachable only when DisplayPhotoNumber has shown this
        /// slot.
        /// </summary>
        private void num1_Click(object sender, EventArgs e)
        {
            currentPhotoFilePath = listPhotoPath[0];
            Display();
        }

        /// <summary>
        /// picNum2 and picGray2 both route here, so the highlighted and the plain number behave
        /// alike. The same holds for the other four handlers.
        /// </summary>
        private void num2_Click(object sender, EventArgs e)
        {
            currentPhotoFilePath = listPhotoPath[1];
            Display();
        }

        /// <summary>
        /// Index 2 exists only when there are at least three pictures, which is when
        /// DisplayPhotoNumber shows this slot.
        /// </summary>
        private void num3_Click(object sender, EventArgs e)
        {
            currentPhotoFilePath = listPhotoPath[2];
            Display();
        }

        /// <summary>
        /// Shown only for four or more pictures.
        /// </summary>
        private void num4_Click(object sender, EventArgs e)
        {
            currentPhotoFilePath = listPhotoPath[3];
            Display();
        }

        /// <summary>
        /// Shown only for five or more pictures. Pictures after the fifth have no number and can be
        /// reached only by clicking the picture.
        /// </summary>
        private void num5_Click(object sender, EventArgs e)
        {
            currentPhotoFilePath = listPhotoPath[4];
            Display();
        }
        /// <summary>
        /// 显示亚马逊图片工具条上的图片序号
        /// </summary>
        private void DisplayPhotoNumber()
        {
            // One picture needs no strip. Once hidden here, the strip is not shown again by this
            // code.
            if (listPhotoPath == null || listPhotoPath.Count <= 1) //没有图片或一张图片
            {
                panelNumber.Visible = false;
                return;
            }
            // Gray boxes past the picture count keep their designer Visible false, so with 3
            // pictures only 1 to 3 appear.
            for (int i = 0; i < listPhotoPath.Count; i++)
            {
                if (listPicGray.Count > i)
                {
                    listPicGray[i].Visible = true;
                }             
            }
            // Each picNum box has the same location as its picGray box and was added to
            // panelNumber earlier, so it lies on top; showing it covers the plain number of the
            // current picture.
            for (int i = 0; i < listPicNums.Count;i++)
            {
                if (listPicNums[i].Tag != null && listPicNums[i].Tag.ToString() == currentPhotoFilePath)
                {
                    listPicNums[i].Visible = true;
                }
                else 
                {
                    listPicNums[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// count is raised before the resize so ChangeDisplaySize can hide this button at the
        /// limit.
        /// </summary>
        private void picToBigger_Click(object sender, EventArgs e)
        {
            count++;
            // Each step multiplies both sides by 1.25 and truncates, for example 634x317 to
            // 792x396.
            ChangeDisplaySize(1.25);

        }

        /// <summary>
        /// count is lowered before the call. A step below the 10 px floor returns without resizing,
        /// but the count still changes.
        /// </summary>
        private void picToSmaller_Click(object sender, EventArgs e)
        {
            count--;
            // 0.75 is not the inverse of 1.25, so one step in and one step out leaves 0.9375 of
            // the size.
            ChangeDisplaySize(0.75);
        }

        /// <summary>
        /// 亚马逊图片查看器 图片适合尺寸
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicFitSize_Click(object sender, EventArgs e)
        {
            // Fitting is a full Display: it reloads the file, sets the size mode again and resets
            // zoom and rotation.
            Display();
        }
        /// <summary>
        /// 按图片实际尺寸显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picActualSize_Click(object sender, EventArgs e)
        {
            picActualSize.Visible = false;//实际尺寸置灰
            PicFitSize.Visible = true;//适合尺寸正常显示
            // The mode from Display is kept. With the box equal to the picture size, both Zoom and
            // CenterImage draw it at one-to-one.
            pictureBox1.Size = currentPhotoSize;
            // A box larger than the panel stays at the origin, and the panel's AutoScroll adds
            // scroll bars.
            SetPhotoCenter();
        }


        /// <summary>
        /// 图片逆时针旋转90度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picRotateLeft_Click(object sender, EventArgs e)
        {
            // Only the displayed bitmap turns; the file on disk is left as it is. Display or a
            // click on a number reloads the file unrotated.
            pictureBox1.Image = RotateImg(pictureBox1.Image, 90);
        }
        /// <summary>
        /// 图片顺时针旋转90度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picRotateRight_Click(object sender, EventArgs e)
        {
            // RotateImg draws with 360 - angle, so -90 becomes 450, a quarter turn clockwise in
            // GDI+, while +90 becomes 270, a quarter turn counter-clockwise. The old Image is
            // disposed inside RotateImg and replaced here by the new bitmap.
            pictureBox1.Image = RotateImg(pictureBox1.Image, -90);
        }

        /// <summary>
        /// 亚马逊图片查看器，打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkOpenPhotofile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any exception from the COM or shell calls is caught and logged; the user sees
            // nothing.
            try
            {
                // Class id given to CoCreateInstance to create the shell link object.
                Guid clsid_shelllink = new Guid("00021401-0000-0000-C000-000000000046");
                // Interface id requested from that object; it must equal the Guid attribute on
                // IShellLinkW.
                Guid iid_istlinkw = new Guid("000214F9-0000-0000-C000-000000000046");
                IntPtr link = IntPtr.Zero;
                // On success link holds an interface pointer for that iid, and Marshal.Release
                // below frees it.
                CoCreateInstance(ref clsid_shelllink, IntPtr.Zero, AmazonProductPhotoViewer.CLSCTX.INPROC_SERVER, ref iid_istlinkw, out link);
                // IShellLinkW's members are declared in the order of its COM slots, and calls go
                // by slot position, so reordering, adding or removing any member breaks SetPath
                // and GetIDList. The iid above must equal the Guid attribute on that interface.
                IShellLinkW ilink = Marshal.GetObjectForIUnknown(link) as IShellLinkW;
                // The link object is used only to turn the path into an item id list; no shortcut
                // file is written.
                ilink.SetPath(currentPhotoFilePath);

                IntPtr pidl = IntPtr.Zero;
                // GetIDList returns a pointer to a newly allocated item id list for the path set
                // just before.
                ilink.GetIDList(out pidl);

                // With cidl 0 and no array, pidl must name a single item by full path; Explorer
                // opens the folder that holds it and selects it.
                SHOpenFolderAndSelectItems(pidl, 0, null, 0);

                // The pidl is allocated by GetIDList and freed here with the COM task allocator.
                // Release drops the pointer reference returned by CoCreateInstance.
                Marshal.FreeCoTaskMem(pidl);
                Marshal.Release(link);
            }
            catch (Exception ex)
            {
                // Only the message is logged, not the stack trace.
                NetShopEngine.ExceptionLog.WriteLog(ex.Message);
            }
        }

        #region 改变图片大小
        /// <summary>
        /// A picture larger than the panel first has the box trimmed to the picture's aspect ratio.
        /// For 1000x500 in a 634x337 box the box becomes 634x317, and one zoom-in then gives
        /// 792x396.
        /// </summary>
        private void ChangeDisplaySize(double param)
        {

            //原图片比picturebox大时设置为居中方式
            if (currentPhotoSize.Height > panelPhoto.Height || currentPhotoSize.Width > panelPhoto.Width)
            {
                if (currentPhotoSize.Height * pictureBox1.Width > currentPhotoSize.Width * pictureBox1.Height)//x1*y2<x2*y1则x1/y1 < x2/y2
                {
                    // The picture is relatively taller than the box, so the width shrinks and the
                    // height stays. For example 500x1000 in 634x337 gives 500*337/1000 = 168, so
                    // the box becomes 168x337.
                    pictureBox1.Size = new Size((currentPhotoSize.Width * pictureBox1.Size.Height) / currentPhotoSize.Height, pictureBox1.Size.Height);
                }
                else
                {
                    // The picture is relatively wider, so the width stays and the height is cut to
                    // match the aspect ratio.
                    pictureBox1.Size = new Size(pictureBox1.Size.Width, (currentPhotoSize.Height * pictureBox1.Size.Width) / currentPhotoSize.Width);
                }
            }
            else if (pictureBox1.SizeMode == PictureBoxSizeMode.CenterImage)
            {
                // A small picture shown with CenterImage starts zooming from its natural size.
                pictureBox1.Size = currentPhotoSize;
            }
            // From here the box size scales by param whichever branch ran above.
            Size s = pictureBox1.Size;
            //进行放大或缩小
            int width = (int)(s.Width * param);
            // Truncation means 0.75 from 634x317 gives 475x237, not 475.5x237.75, so long zoom
            // runs drift by a pixel or so per step.
            int height = (int)(pictureBox1.Size.Height * param);
            // Below 10 px in either side, the box is left unchanged and only the smaller button is
            // hidden.
            if (width < 10 || height < 10)
            {
                // For example a 12 px side at 0.75 gives 9 px; the step is refused and the size
                // stays.
                picToSmaller.Visible = false;
                return;
            }

            // A step that succeeds always leaves zooming out possible.
            picToSmaller.Visible = true;
            // count is raised before this call, so the bigger button hides after the fifth net
            // enlargement, about 1.25^5 = 3.05 times.
            if (count > 4)
            {
                picToBigger.Visible = false;
            }
            else
            {
                picToBigger.Visible = true;
            }
            // Zoom mode stretches the image to the new box while keeping its aspect ratio, which
            // the trim above has already matched.
            pictureBox1.Size = new Size(width, height);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            // SetPhotoCenter uses the new size, so it must come after the size change.
            SetPhotoCenter();
            picActualSize.Visible = true;
            // After a zoom both actual size and fit are offered, since the view is neither.
            PicFitSize.Visible = true;
        }

        /// <summary>
        /// 让picturebox有滚动条，图片在panel中间
        /// </summary>
        private void SetPhotoCenter()
        {
            // Axes where the box is at least as large as the panel stay at 0, so the scrollable
            // view starts at the top left.
            int x = 0, y = 0;
            if (pictureBox1.Size.Width < panelPhoto.Size.Width)
            {
                // A 400-wide box in the 634-wide panel gets x = (634 - 400) / 2 = 117.
                x = (panelPhoto.Size.Width - pictureBox1.Width) / 2;
            }
            if (pictureBox1.Size.Height < panelPhoto.Size.Height)
            {
                y = (panelPhoto.Size.Height - pictureBox1.Height) / 2;
            }

            pictureBox1.Location = new Point(x, y);
        }

        /// <summary>
        /// Repeats the strip layout from BuildPreviewPhotos, with the current picWidth, so Resize
        /// keeps the sort strip centred.
        /// </summary>
        private void SetPhotoSortCenter()
        {
            // For example, 3 pictures at 120 px give a strip 420 wide. It is raised by 10% of the
            // panel height, and the hint sits 20 px below it.
            pannelPic.Width = this.listPhotoPath.Count * (picWidth + 20);
            // With the 420-high sort panel and the 150-high strip, y = (420 - 150) / 2 - 42 = 93.
            pannelPic.Location = new Point((pannelPhotoSort.Width - pannelPic.Width) / 2, ((pannelPhotoSort.Height - pannelPic.Height) / 2) - (int)(pannelPhotoSort.Height * 0.1));
            lblSortInfo.Location = new Point((pannelPhotoSort.Width - lblSortInfo.Width) / 2, pannelPic.Location.Y + pannelPic.Height + 20);
        }

        /// <summary>
        /// Turns a whole image about its centre into a new bitmap sized to hold the turned picture.
        /// Corners of the new canvas outside the picture stay transparent.
        /// </summary>
        public Image RotateImg(Image bmp, int angle)
        {
            // C# keeps the sign of the left operand, so -90 stays -90 and 450 becomes 90.
            angle = angle % 360;
            //弧度转换
            double radian = angle * Math.PI / 180.0;
            double cos = Math.Cos(radian);
            double sin = Math.Sin(radian);
            //原图的宽和高
            int w = bmp.Width;
            int h = bmp.Height;
            // This is the bounding box of the rotated picture. For 400x300 at 90 degrees, cos is
            // almost 0 and sin is 1, so W = 300 and H = 400. The int cast truncates, but the
            // larger of the two terms stays just above the exact value.
            int W = (int)(Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin)));
            int H = (int)(Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos)));
            //目标位图
            Bitmap dsImage = new Bitmap(W, H);
            Graphics g = Graphics.FromImage(dsImage);
            // Bilinear interpolation keeps the resampled picture smooth; for exact quarter turns
            // little resampling is needed.
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            //计算偏移量
            Point Offset = new Point((W - w) / 2, (H - h) / 2);
            //构造图像显示区域：让图像的中心与窗口的中心点一致
            Rectangle rect = new Rectangle(Offset.X, Offset.Y, w, h);
            // Turning about this point keeps the picture centred on the canvas.
            Point recentPoint = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            //让坐标原点从左上角移到显示区域的中心点，正中心
            g.TranslateTransform(recentPoint.X, recentPoint.Y);
            //图像旋转
            g.RotateTransform(360 - angle);
            //恢复坐标原点位置
            g.TranslateTransform(-recentPoint.X, -recentPoint.Y);
            //将图片resize为中心显示区域，指定显示区域
            g.DrawImage(bmp, rect);
            //将变换恢复至单位矩阵
            g.ResetTransform();
            g.Save();
            g.Dispose();
            // The input image is disposed here, so the caller must replace every reference to it
            // with the returned bitmap. The input must not be null.
            bmp.Dispose();
            // The caller owns the returned bitmap; picture box callers keep it as the shown Image.
            return dsImage;
        }

        /// <summary>
        /// 图片旋转
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <param name="angle">旋转角度</param>
        /// <returns></returns>
        public Image RotateImg(string filename, int angle)
        {
            // The file stays open until the image is disposed, which RotateImg does.
            return RotateImg(this.GetSourceImg(filename), angle);
        }

        /// <summary>
        /// 根据文件名获取源文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public Image GetSourceImg(string filename)
        {
            // Throws when the file is missing or is not a readable image; the caller sees that
            // exception.
            Image image = Image.FromFile(filename);//生成图片文件 
            return image;
        }

        #endregion

        /// <summary>
        /// The previous tooltip is disposed, so any balloon it showed disappears. The new one pops
        /// after 5000 ms, while the one from the designer used 2000 ms.
        /// </summary>
        private void ReFreshToolTip()
        {
            // Only tipInfo is replaced; toolTipPhotoProcess and the toolbar hints it holds are not
            // touched.
            tipInfo.Dispose();
            // The new tooltip goes into the field, so the Show call after ReFreshToolTip uses it.
            this.tipInfo = new MyToolTip();
            this.tipInfo.IsBalloon = true;
            this.tipInfo.InitialDelay = 100;
            this.tipInfo.AutomaticDelay = 200;
            this.tipInfo.AutoPopDelay = 5000;
            this.tipInfo.ReshowDelay = 40;
        }

        private void picAddTextWaterRemark_Click(object sender, EventArgs e)
        {
            // The panel with text, opacity and save and cancel buttons docks at the bottom over
            // the toolbar.
            pennelTextWR.Visible = true;
            resizeLbl.Visible = true;
            // Setting Text raises TextChanged, so the label is measured before it is centred on
            // the next line.
            resizeLbl.Text = txtText.Text;
            // The label is centred in picture box coordinates, since its parent is pictureBox1.
            resizeLbl.Location = new Point((pictureBox1.Width - resizeLbl.Width) / 2, (pictureBox1.Height - resizeLbl.Height) / 2);
            ReFreshToolTip();
            // A negative y places the balloon above the label; it stays for 2000 ms.
            this.tipInfo.Show("双击水印可修改字体等信息", resizeLbl, resizeLbl.Width / 2, -resizeLbl.Height, 2000);
        }

        /// <summary>
        /// 还原图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picRemoveWaterRemark_Click(object sender, EventArgs e)
        {
            // This takes the current file's folder, then "\bak\", then the file name. For example
            // "D:\img\p1.jpg" gives "D:\img\\bak\p1.jpg".
            string backUpFilePath = this.currentPhotoFilePath.Replace(Path.GetFileName(this.currentPhotoFilePath), "") + @"\bak\" + Path.GetFileName(this.currentPhotoFilePath);
            // The restore is offered only when a backup copy exists at that path.
            if (File.Exists(backUpFilePath))
            {
                // Nothing is copied or deleted unless the user answers Yes.
                if (MessageBox.Show("您确定要将图片还原吗？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The picture is overwritten with the bak copy, and then the copy is deleted,
                    // so a second restore finds no backup and says so.
                    File.Copy(backUpFilePath, this.currentPhotoFilePath, true);
                    File.Delete(backUpFilePath);
                    // Reassigning ImageLocation reloads the restored file.
                    this.pictureBox1.ImageLocation = this.currentPhotoFilePath;                    
                }
            }
            else
            {
                // Shown when no copy exists in the bak folder, including after an earlier restore
                // that deleted it.
                MessageBox.Show("当前图片没有图片备份", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 文字发生变化改变控件的宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtText_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke resizes the label through its TextChanged handler. Location is kept,
            // so the label grows to the right. txtText holds at most 40 characters.
            resizeLbl.Text = txtText.Text;
        }


        /// <summary>
        /// 双击时弹出字体选择窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resizeLbl_DoubleClick(object sender, EventArgs e)
        {
            // The dialog opens with the label's current font and colour, so cancelling leaves both
            // unchanged.
            FontDialog dialog = new FontDialog();
            dialog.AllowVerticalFonts = false;
            // Vertical and vector fonts are left out of the list, and the colour picker is shown
            // because the label colour is part of the watermark.
            dialog.AllowVectorFonts = false;
            dialog.ShowApply = false;
            dialog.ShowColor = true;
            dialog.Font = resizeLbl.Font;
            dialog.Color = resizeLbl.ForeColor;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Setting Font raises FontChanged, which resizes the label to the new text size.
                resizeLbl.Font = dialog.Font;
                // ForeColor is the colour passed to the watermark call on save.
                resizeLbl.ForeColor = dialog.Color;
            }
        }

        /// <summary>
        /// 控件Font改变时，要改变相应控件的宽和高
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResizeLblChanged(object sender, EventArgs e)
        {
            //文字大小改变控件大小
            Graphics g = this.CreateGraphics();
            // The size is rounded up, for example a 23.2 px width becomes 24, so the text is not
            // clipped.
            SizeF sfs = g.MeasureString(resizeLbl.Text, resizeLbl.Font);
            // The form's Graphics is used to measure, so the size follows the form's display
            // settings. The Graphics is created on every change.
            resizeLbl.Width = DataConvert.ToInt(Math.Ceiling(sfs.Width));
            resizeLbl.Height = DataConvert.ToInt(Math.Ceiling(sfs.Height));
        }

        /// <summary>
        /// Writes the watermark into the current file with the label's text, font, colour, angle
        /// and relative position, then rebuilds the path list for the caller.
        /// </summary>
        private void btnSaveWR_Click(object sender, EventArgs e)
        {
            // ClientRectangle is read by reflection on the box's runtime type. It is the area
            // whose width and height turn the label position into fractions.
            System.Reflection.PropertyInfo pInfo = pictureBox1.GetType().GetProperty("ClientRectangle");

            Rectangle rect = (Rectangle)pInfo.GetValue(pictureBox1, null);

            // These are fractions of the client area, for example a label at X 257 in a 634-wide
            // box gives 0.405.
            int picWidth = rect.Width;

            int picHeight = rect.Height;

            // Text made only of spaces counts as empty.
            if (String.IsNullOrEmpty(txtText.Text.Trim()))
            {
                MessageBox.Show("请输入水印文字", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtText.Focus();
                return;
            }

            // The same path is both input and output, so the watermark is written into the current
            // file in place.
            string outputFilePath = this.currentPhotoFilePath;
            string errMsg = string.Empty;//添加错误信息返回
            // The checked box passes 60 on the 0 to 255 transparency scale given in the inline
            // comments below; unchecked passes 0.
            bool opacity = chkOpacity.Checked;//半透明
            //添加文字水印                   
            bool isSuccess = NetShop.Common.WaterRemark.DrawTextWaterReMark(outputFilePath, resizeLbl.Text, //水印文字                      
                                     resizeLbl.Font.Bold,//粗体
                                     resizeLbl.Font.Italic,//斜体
                                     resizeLbl.Font.Underline,//下划线
                                     false,//删除线
                                     opacity ? 60 : 0,//0(不透明)到128(均衡)到255(最透明）
                                     resizeLbl.Font.FontFamily.Name,//字体
                                     resizeLbl.Font.Size,//字体大小
                                     resizeLbl.ForeColor,//文字颜色
                                     (float)resizeLbl.Location.X / picWidth,//文字显示在水印的X，以百分比的方式来确定位置（把水印看作1个单位的矩形）
                                     (float)resizeLbl.Location.Y / picHeight,//文字显示在水印的Y
                                     resizeLbl.RotationAngle,//水印旋转角度
                                     outputFilePath,//要添加水印的图片
                                     true,
                                     out errMsg);//输出文件路径(存在于原始路径时为源文件，不额外备份)
            // On success each picture takes the path of its sort panel slot named "pic"+i, if the
            // panel was built, and the Tag is rebuilt from the list, so closing reports OK.
            if (isSuccess)
            {
                //添加水印成功后记录信息，以便在关闭页面时返回信息给上一级窗体用来修改商品图片信息
                resizeLbl.Visible = false;
                pennelTextWR.Visible = false;
                // Reassigning ImageLocation reloads the file, which now carries the watermark.
                this.pictureBox1.ImageLocation = outputFilePath;
                string imgPath = string.Empty;
                // The count is fixed before the loop; the loop replaces entries and does not add
                // any.
                int sum = listPhotoPath.Count;
                for (int i = 0; i < sum;i++ )
                {
                    // Only direct children of pannelPic are searched. When the sort panel was
                    // never opened, nothing is found and listPhotoPath keeps its entries.
                    Control[] conArr = pannelPic.Controls.Find("pic" + i, false);
                    if (conArr.Length > 0)
                    {
                        // Slot paths reflect arrow moves not yet saved, so a watermark save also
                        // commits the slot order into listPhotoPath.
                        outputFilePath = (conArr[0] as MyPictureBox).ImageLocation;
                        listPhotoPath[i] = outputFilePath;
                    }
                    // Replace removes the base directory wherever it occurs in the path, leaving a
                    // relative path.
                    imgPath += listPhotoPath[i].Replace(Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory, "") + "|";
                }
                // Only the trailing separator is removed, leaving "a.jpg|b.jpg".
                imgPath = imgPath.TrimEnd('|');
                this.Tag = imgPath;
                MessageBox.Show("添加成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("添加水印失败，" + errMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnCancelWR_Click(object sender, EventArgs e)
        {
            // The typed text stays in txtText and comes back the next time the panel is opened.
            resizeLbl.Visible = false;
            pennelTextWR.Visible = false;
        }

        /// <summary>
        /// 图片逆时针旋转15度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picRrotateWRLeft_Click(object sender, EventArgs e)
        {
            // The label's RotationAngle is passed unchanged to DrawTextWaterReMark, so the saved
            // watermark uses the angle shown.
            resizeLbl.RotationAngle -= 15;
        }

        /// <summary>
        /// 图片顺时针旋转15度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picRrotateWRRight_Click(object sender, EventArgs e)
        {
            // Each click adds 15 degrees; six clicks make a quarter turn.
            resizeLbl.RotationAngle += 15;
        }

        private void lnkPhotoSort_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Sorting needs at least two pictures.
            if (this.listPhotoPath.Count <= 1)
            {
                MessageBox.Show("该商品主图少于2张，不支持排序", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            pannelPhotoSort.Visible = true;
            // Light gray distinguishes the sort view from the photo area.
            pannelPhotoSort.BackColor = Color.FromArgb(235, 235, 235);
            // The sort panel was added to the form last, which puts it at the back; BringToFront
            // lifts it over the photo and toolbar panels it fills.
            pannelPhotoSort.BringToFront();
            // The slots are built fresh from listPhotoPath each time the link is clicked.
            BuildPreviewPhotos();
        }

        /// <summary>
        /// Each slot is named "pic"+i; MovePhotoPosition and both save handlers find slots by that
        /// name. Once there are 4 or more pictures, picWidth becomes 100 for the rest of the form's
        /// life.
        /// </summary>
        private void BuildPreviewPhotos()
        {
            MyPictureBox pic = null;
            MyPictureBox lbl = null;
            MyPanel pannel = null;
            MyPictureBox picLeft = null;
            MyPictureBox picRight = null;
            if (this.listPhotoPath.Count >= 4)
            {
                // Narrower slots keep four or five pictures within the 634-wide form: 5 x 120 =
                // 600.
                picWidth = 100;
            }
            // With 5 pictures at 100 px the strip is 5 * 120 = 600 wide. The slot at index i
            // starts at 10 + i * (picWidth + 20).
            pannelPic.Width = this.listPhotoPath.Count * (picWidth + 20);
            pannelPic.Location = new Point((pannelPhotoSort.Width - pannelPic.Width) / 2, ((pannelPhotoSort.Height - pannelPic.Height) / 2) - (int)(pannelPhotoSort.Height * 0.1));
            lblSortInfo.Location = new Point((pannelPhotoSort.Width - lblSortInfo.Width) / 2, pannelPic.Location.Y + pannelPic.Height + 20);
            // The first slot starts 10 px in from the strip's left edge.
            int left = 10;
            for (int i = 0; i < this.listPhotoPath.Count; i++)
            {
                pic = new MyPictureBox();
                pic.Name = "pic" + i;
                // The 10 px padding insets the zoomed picture inside its white frame.
                pic.Padding = new System.Windows.Forms.Padding(10);
                pic.Size = new Size(picWidth, picWidth);
                pic.SizeMode = PictureBoxSizeMode.Zoom;
                pic.ImageLocation = this.listPhotoPath[i];
                pic.BackColor = Color.White;
                // The number is drawn by a picture box docked to the top of the slot; slots after
                // the fifth get an empty one.
                lbl = new MyPictureBox();
                // Only the first five slots get a number image.
                if (i == 0)
                {
                    lbl.Image = Resources.num1;
                }
                else if (i == 1)
                {
                    lbl.Image = Resources.num2;
                }
                else if (i == 2)
                {
                    lbl.Image = Resources.num3;
                }
                else if (i == 3)
                {
                    lbl.Image = Resources.num4;
                }
                else if (i == 4)
                {
                    lbl.Image = Resources.num5;
                }
                // The number bar spans the slot width and is 20 px high.
                lbl.Size = new Size(picWidth, 20);
                lbl.BackColor = Color.Transparent;
                lbl.Dock = DockStyle.Top;
                pic.Controls.Add(lbl);
                pannel = new MyPanel();
                // Alpha 100 makes the arrow bar translucent over the picture.
                pannel.BackColor = Color.FromArgb(100, Color.Gray);
                // A bar 32 px high fits the 32x32 arrows docked left and right.
                pannel.Size = new Size(picWidth, 32);
                picLeft = new MyPictureBox();
                // The first slot's left arrow and the last slot's right arrow get the disabled
                // image and no click handler.
                if (i == 0)
                {
                    picLeft.Image = Resources.pre2_disabled;
                }
                else
                {
                    picLeft.Image = Resources.pre2;
                }
                picLeft.BackColor = Color.Transparent;
                picLeft.Size = new Size(32, 32);
                picLeft.SizeMode = PictureBoxSizeMode.Zoom;
                picLeft.Dock = DockStyle.Left;
                // The slot index, read by MovePhotoPosition to find this slot and its neighbour.
                picLeft.Tag = i;
                if (i != 0)
                {
                    picLeft.Cursor = Cursors.Hand;
                    picLeft.Click += new EventHandler(picLeft_Click);
                    toolTipPhotoProcess.SetToolTip(picLeft, "左移图片");
                }
                // Docked left, so it sits at the left end of the bar.
                pannel.Controls.Add(picLeft);

                picRight = new MyPictureBox();
                if (i == this.listPhotoPath.Count - 1)
                {
                    picRight.Image = Resources.next2_disabled;
                }
                else
                {
                    picRight.Image = Resources.next2;
                }
                picRight.BackColor = Color.Transparent;
                picRight.Size = new Size(32, 32);
                picRight.SizeMode = PictureBoxSizeMode.Zoom;
                picRight.Dock = DockStyle.Right;
                // The right arrow also carries the slot index; moving right targets index + 1.
                picRight.Tag = i;
                if (i != this.listPhotoPath.Count - 1)
                {
                    picRight.Cursor = Cursors.Hand;
                    picRight.Click += new EventHandler(picRight_Click);
                    toolTipPhotoProcess.SetToolTip(picRight, "右移图片");
                }
                // Docked right, at the right end of the bar.
                pannel.Controls.Add(picRight);

                pic.Controls.Add(pannel);
                // Docking at the bottom puts the arrow bar over the lower edge of the picture.
                pannel.Dock = DockStyle.Bottom;

                pannelPic.Controls.Add(pic);
                // Slots run left to right, with 10 px above each.
                pic.Location = new Point(left, 10);
                // With 100 px slots the next slot starts 120 px further right.
                left = left + picWidth + 20;
            }
        }

        private void picLeft_Click(object sender, EventArgs e)
        {
            // sender is the clicked arrow, whose Tag is the slot index.
            MyPictureBox picLeft = sender as MyPictureBox;
            MovePhotoPosition(picLeft, true);
        }

        private void picRight_Click(object sender, EventArgs e)
        {
            // Moves the slot's picture one place to the right.
            MyPictureBox picRight = sender as MyPictureBox;
            MovePhotoPosition(picRight, false);
        }

        /// <summary>
        /// This swaps the ImageLocation of two slot boxes, and the boxes themselves stay in place.
        /// The arrow Tag is the slot index, so it remains valid after any number of swaps.
        /// listPhotoPath changes only when the order is saved.
        /// </summary>
        private void MovePhotoPosition(MyPictureBox pic, bool moveLeft)
        {
            if (pic != null)
            {
                // A Tag that cannot be read as a number goes through DataConvert.ToInt, and the
                // bounds check below then decides.
                int sourceIndex = DataConvert.ToInt(pic.Tag);
                int targetIndex = moveLeft ? sourceIndex - 1 : sourceIndex + 1;
                // Stops slot 0 moving left and the last slot moving right, even if an arrow
                // handler fires.
                if ((moveLeft && sourceIndex - 1 >= 0) || (!moveLeft && sourceIndex + 1 < this.listPhotoPath.Count))
                {
                    Control[] conSouceArr = pannelPic.Controls.Find("pic" + sourceIndex, false);
                    Control[] conTargetArr = pannelPic.Controls.Find("pic" + targetIndex, false);
                    // Shown when either slot name has no control in the strip.
                    if (conSouceArr.Length == 0 || conTargetArr.Length == 0)
                    {
                        MessageBox.Show("图片不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // A three-step swap through a temporary keeps both paths.
                    string sourceFilePath = (conSouceArr[0] as MyPictureBox).ImageLocation;
                    (conSouceArr[0] as MyPictureBox).ImageLocation = (conTargetArr[0] as MyPictureBox).ImageLocation;
                    (conTargetArr[0] as MyPictureBox).ImageLocation = sourceFilePath;
                }
            }
        }

        /// <summary>
        /// The list is rebuilt in slot order, and each path is made relative by removing
        /// CurrentDomainDirectory. For example "D:\app\img\a.jpg" with "D:\app\" gives "img\a.jpg".
        /// </summary>
        private void btnSortOk_Click(object sender, EventArgs e)
        {
            string imgPath = string.Empty;
            int sum = listPhotoPath.Count;
            // sum is read before Clear because Count is 0 afterwards.
            listPhotoPath.Clear();
            for (int i = 0; i < sum; i++)
            {
                // Slots are read by name in index order, which is the order the user arranged.
                Control[] conArr = pannelPic.Controls.Find("pic" + i, false);
                if (conArr.Length > 0)
                {
                    string outputFilePath = (conArr[0] as MyPictureBox).ImageLocation;
                    listPhotoPath.Add(outputFilePath);
                    // Each saved path drops CurrentDomainDirectory, giving the same relative form
                    // that the constructor received.
                    imgPath += outputFilePath.Replace(Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory, "") + "|";
                }
            }
            // A trailing '|' is removed so the list has no empty last entry.
            imgPath = imgPath.TrimEnd('|');
            pannelPhotoSort.Visible = false;
            //重新刷新序号            
            listPicNums = null;
            listPicGray = null;
            BuildPhotoNumber();
            // currentPhotoFilePath is unchanged, so the same picture stays on screen but its
            // number follows the new order. For example, picture B moved from place 2 to place 1
            // now lights number 1.
            Display();
            this.Tag = imgPath;
        }

        private void btnSortCancel_Click(object sender, EventArgs e)
        {
            // Clearing the slots makes the next opening rebuild them from listPhotoPath, which
            // drops any unsaved moves.
            pannelPic.Controls.Clear();
            // Hiding the panel shows the photo view again.
            pannelPhotoSort.Visible = false;
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent never assigns components, so the check skips it. base.Dispose
        /// disposes the form's child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. In panelPhotoEdit, each colour button shares its spot with a gray twin
        /// (picToBigger with myPictureBox1, picToSmaller with picToSmallerGray, PicFitSize with
        /// picFitSizeGray, picActualSize with picActualSizeGray). The colour one was added first,
        /// so it is on top, and setting its Visible to false shows the gray one. pennelTextWR docks
        /// at the bottom over the same area as panelPhotoEdit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonProductPhotoViewer));
            this.panelPhoto = new NetShop.Controls.MyPanel();
            this.resizeLbl = new NetShop.Controls.MyResizeableLabel();
            this.pictureBox1 = new NetShop.Controls.MyPictureBox();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.lblPhotInfo = new NetShop.Controls.MyLabel();
            this.panelNumber = new NetShop.Controls.MyPanel();
            this.picNum1 = new NetShop.Controls.MyPictureBox();
            this.picNum2 = new NetShop.Controls.MyPictureBox();
            this.picGray1 = new NetShop.Controls.MyPictureBox();
            this.picNum5 = new NetShop.Controls.MyPictureBox();
            this.picNum3 = new NetShop.Controls.MyPictureBox();
            this.picNum4 = new NetShop.Controls.MyPictureBox();
            this.picGray2 = new NetShop.Controls.MyPictureBox();
            this.picGray3 = new NetShop.Controls.MyPictureBox();
            this.picGray5 = new NetShop.Controls.MyPictureBox();
            this.picGray4 = new NetShop.Controls.MyPictureBox();
            this.panelPhotoEdit = new NetShop.Controls.MyPanel();
            this.lnkPhotoSort = new NetShop.Controls.MyLinkLabel();
            this.picAddTextWaterRemark = new NetShop.Controls.MyPictureBox();
            this.picRemoveWaterRemark = new NetShop.Controls.MyPictureBox();
            this.picToBigger = new NetShop.Controls.MyPictureBox();
            this.picToSmaller = new NetShop.Controls.MyPictureBox();
            this.myPictureBox1 = new NetShop.Controls.MyPictureBox();
            this.PicFitSize = new NetShop.Controls.MyPictureBox();
            this.picActualSize = new NetShop.Controls.MyPictureBox();
            this.picRotateLeft = new NetShop.Controls.MyPictureBox();
            this.picRotateRight = new NetShop.Controls.MyPictureBox();
            this.lnkOpenPhotofile = new NetShop.Controls.MyLinkLabel();
            this.picActualSizeGray = new NetShop.Controls.MyPictureBox();
            this.picFitSizeGray = new NetShop.Controls.MyPictureBox();
            this.picToSmallerGray = new NetShop.Controls.MyPictureBox();
            this.pennelTextWR = new NetShop.Controls.MyPanel();
            this.picRrotateWRLeft = new NetShop.Controls.MyPictureBox();
            this.picRrotateWRRight = new NetShop.Controls.MyPictureBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.chkOpacity = new NetShop.Controls.MyCheckBox();
            this.btnCancelWR = new NetShop.Controls.MyButton();
            this.btnSaveWR = new NetShop.Controls.MyButton();
            this.txtText = new NetShop.Controls.MyTextBox();
            this.lblText = new NetShop.Controls.MyLabel();
            this.toolTipPhotoProcess = new NetShop.Controls.MyToolTip();
            this.tipInfo = new NetShop.Controls.MyToolTip();
            this.pannelPhotoSort = new NetShop.Controls.MyPanel();
            this.lblSortInfo = new NetShop.Controls.MyLabel();
            this.pannelPic = new NetShop.Controls.MyPanel();
            this.btnSortCancel = new NetShop.Controls.MyButton();
            this.btnSortOk = new NetShop.Controls.MyButton();
            this.panelPhoto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.panelNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNum1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNum2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGray1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNum5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNum3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNum4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGray2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGray3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGray5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGray4)).BeginInit();
            this.panelPhotoEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddTextWaterRemark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRemoveWaterRemark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToBigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToSmaller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicFitSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picActualSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRotateLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRotateRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picActualSizeGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFitSizeGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToSmallerGray)).BeginInit();
            this.pennelTextWR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRrotateWRLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRrotateWRRight)).BeginInit();
            this.pannelPhotoSort.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPhoto
            // 
            this.panelPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPhoto.AutoScroll = true;
            this.panelPhoto.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelPhoto.Controls.Add(this.resizeLbl);
            this.panelPhoto.Controls.Add(this.pictureBox1);
            this.panelPhoto.Location = new System.Drawing.Point(0, 18);
            this.panelPhoto.Name = "panelPhoto";
            this.panelPhoto.Size = new System.Drawing.Size(634, 337);
            this.panelPhoto.TabIndex = 19;
            // 
            // resizeLbl
            // 
            this.resizeLbl.IsSelected = false;
            this.resizeLbl.Location = new System.Drawing.Point(251, 130);
            this.resizeLbl.Name = "resizeLbl";
            this.resizeLbl.RotationAngle = 0D;
            this.resizeLbl.Size = new System.Drawing.Size(130, 58);
            this.resizeLbl.TabIndex = 6;
            this.resizeLbl.Text = "水印文字";
            this.resizeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.resizeLbl.TextDirection = NetShop.Controls.Direction.Clockwise;
            this.resizeLbl.TextOrientation = NetShop.Controls.Orientation.Rotate;
            this.resizeLbl.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(634, 337);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // myPanel2
            // 
            this.myPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.myPanel2.Location = new System.Drawing.Point(0, 0);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(634, 18);
            this.myPanel2.TabIndex = 1;
            // 
            // myPanel1
            // 
            this.myPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.myPanel1.Controls.Add(this.lblPhotInfo);
            this.myPanel1.Controls.Add(this.panelNumber);
            this.myPanel1.Location = new System.Drawing.Point(0, 355);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(634, 23);
            this.myPanel1.TabIndex = 18;
            // 
            // lblPhotInfo
            // 
            this.lblPhotInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPhotInfo.Location = new System.Drawing.Point(339, 3);
            this.lblPhotInfo.Name = "lblPhotInfo";
            this.lblPhotInfo.ShowSuffix = false;
            this.lblPhotInfo.Size = new System.Drawing.Size(290, 12);
            this.lblPhotInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblPhotInfo.SuffixText = "";
            this.lblPhotInfo.TabIndex = 0;
            this.lblPhotInfo.Text = "Photo Infomation";
            // 
            // panelNumber
            // 
            this.panelNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelNumber.Controls.Add(this.picNum1);
            this.panelNumber.Controls.Add(this.picNum2);
            this.panelNumber.Controls.Add(this.picGray1);
            this.panelNumber.Controls.Add(this.picNum5);
            this.panelNumber.Controls.Add(this.picNum3);
            this.panelNumber.Controls.Add(this.picNum4);
            this.panelNumber.Controls.Add(this.picGray2);
            this.panelNumber.Controls.Add(this.picGray3);
            this.panelNumber.Controls.Add(this.picGray5);
            this.panelNumber.Controls.Add(this.picGray4);
            this.panelNumber.Location = new System.Drawing.Point(3, 2);
            this.panelNumber.Name = "panelNumber";
            this.panelNumber.Size = new System.Drawing.Size(160, 21);
            this.panelNumber.TabIndex = 16;
            // 
            // picNum1
            // 
            this.picNum1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNum1.Image = global::NetShop.Client.Properties.Resources.num1;
            this.picNum1.Location = new System.Drawing.Point(19, 2);
            this.picNum1.Name = "picNum1";
            this.picNum1.Size = new System.Drawing.Size(24, 17);
            this.picNum1.TabIndex = 11;
            this.picNum1.TabStop = false;
            this.picNum1.Click += new System.EventHandler(this.num1_Click);
            // 
            // picNum2
            // 
            this.picNum2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNum2.Image = global::NetShop.Client.Properties.Resources.num2;
            this.picNum2.Location = new System.Drawing.Point(43, 2);
            this.picNum2.Name = "picNum2";
            this.picNum2.Size = new System.Drawing.Size(24, 17);
            this.picNum2.TabIndex = 12;
            this.picNum2.TabStop = false;
            this.picNum2.Click += new System.EventHandler(this.num2_Click);
            // 
            // picGray1
            // 
            this.picGray1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGray1.Image = global::NetShop.Client.Properties.Resources.garynum1;
            this.picGray1.Location = new System.Drawing.Point(19, 2);
            this.picGray1.Name = "picGray1";
            this.picGray1.Size = new System.Drawing.Size(24, 17);
            this.picGray1.TabIndex = 16;
            this.picGray1.TabStop = false;
            this.picGray1.Visible = false;
            this.picGray1.Click += new System.EventHandler(this.num1_Click);
            // 
            // picNum5
            // 
            this.picNum5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNum5.Image = global::NetShop.Client.Properties.Resources.num5;
            this.picNum5.Location = new System.Drawing.Point(115, 2);
            this.picNum5.Name = "picNum5";
            this.picNum5.Size = new System.Drawing.Size(24, 17);
            this.picNum5.TabIndex = 15;
            this.picNum5.TabStop = false;
            this.picNum5.Click += new System.EventHandler(this.num5_Click);
            // 
            // picNum3
            // 
            this.picNum3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNum3.Image = global::NetShop.Client.Properties.Resources.num3;
            this.picNum3.Location = new System.Drawing.Point(67, 2);
            this.picNum3.Name = "picNum3";
            this.picNum3.Size = new System.Drawing.Size(24, 17);
            this.picNum3.TabIndex = 13;
            this.picNum3.TabStop = false;
            this.picNum3.Click += new System.EventHandler(this.num3_Click);
            // 
            // picNum4
            // 
            this.picNum4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picNum4.Image = global::NetShop.Client.Properties.Resources.num4;
            this.picNum4.Location = new System.Drawing.Point(91, 2);
            this.picNum4.Name = "picNum4";
            this.picNum4.Size = new System.Drawing.Size(24, 17);
            this.picNum4.TabIndex = 14;
            this.picNum4.TabStop = false;
            this.picNum4.Click += new System.EventHandler(this.num4_Click);
            // 
            // picGray2
            // 
            this.picGray2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGray2.Image = global::NetShop.Client.Properties.Resources.graynum2;
            this.picGray2.Location = new System.Drawing.Point(43, 2);
            this.picGray2.Name = "picGray2";
            this.picGray2.Size = new System.Drawing.Size(24, 17);
            this.picGray2.TabIndex = 17;
            this.picGray2.TabStop = false;
            this.picGray2.Visible = false;
            this.picGray2.Click += new System.EventHandler(this.num2_Click);
            // 
            // picGray3
            // 
            this.picGray3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGray3.Image = global::NetShop.Client.Properties.Resources.graynum3;
            this.picGray3.Location = new System.Drawing.Point(67, 2);
            this.picGray3.Name = "picGray3";
            this.picGray3.Size = new System.Drawing.Size(24, 17);
            this.picGray3.TabIndex = 18;
            this.picGray3.TabStop = false;
            this.picGray3.Visible = false;
            this.picGray3.Click += new System.EventHandler(this.num3_Click);
            // 
            // picGray5
            // 
            this.picGray5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGray5.Image = global::NetShop.Client.Properties.Resources.graynum5;
            this.picGray5.Location = new System.Drawing.Point(115, 2);
            this.picGray5.Name = "picGray5";
            this.picGray5.Size = new System.Drawing.Size(24, 17);
            this.picGray5.TabIndex = 20;
            this.picGray5.TabStop = false;
            this.picGray5.Visible = false;
            this.picGray5.Click += new System.EventHandler(this.num5_Click);
            // 
            // picGray4
            // 
            this.picGray4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGray4.Image = global::NetShop.Client.Properties.Resources.graynum4;
            this.picGray4.Location = new System.Drawing.Point(91, 2);
            this.picGray4.Name = "picGray4";
            this.picGray4.Size = new System.Drawing.Size(18, 17);
            this.picGray4.TabIndex = 19;
            this.picGray4.TabStop = false;
            this.picGray4.Visible = false;
            this.picGray4.Click += new System.EventHandler(this.num4_Click);
            // 
            // panelPhotoEdit
            // 
            this.panelPhotoEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.panelPhotoEdit.BackgroundImage = global::NetShop.Client.Properties.Resources.图片查看;
            this.panelPhotoEdit.Controls.Add(this.lnkPhotoSort);
            this.panelPhotoEdit.Controls.Add(this.picAddTextWaterRemark);
            this.panelPhotoEdit.Controls.Add(this.picRemoveWaterRemark);
            this.panelPhotoEdit.Controls.Add(this.picToBigger);
            this.panelPhotoEdit.Controls.Add(this.picToSmaller);
            this.panelPhotoEdit.Controls.Add(this.myPictureBox1);
            this.panelPhotoEdit.Controls.Add(this.PicFitSize);
            this.panelPhotoEdit.Controls.Add(this.picActualSize);
            this.panelPhotoEdit.Controls.Add(this.picRotateLeft);
            this.panelPhotoEdit.Controls.Add(this.picRotateRight);
            this.panelPhotoEdit.Controls.Add(this.lnkOpenPhotofile);
            this.panelPhotoEdit.Controls.Add(this.picActualSizeGray);
            this.panelPhotoEdit.Controls.Add(this.picFitSizeGray);
            this.panelPhotoEdit.Controls.Add(this.picToSmallerGray);
            this.panelPhotoEdit.Location = new System.Drawing.Point(54, 384);
            this.panelPhotoEdit.Name = "panelPhotoEdit";
            this.panelPhotoEdit.Size = new System.Drawing.Size(526, 32);
            this.panelPhotoEdit.TabIndex = 17;
            // 
            // lnkPhotoSort
            // 
            this.lnkPhotoSort.AutoSize = true;
            this.lnkPhotoSort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkPhotoSort.Location = new System.Drawing.Point(390, 10);
            this.lnkPhotoSort.Name = "lnkPhotoSort";
            this.lnkPhotoSort.Size = new System.Drawing.Size(59, 13);
            this.lnkPhotoSort.TabIndex = 31;
            this.lnkPhotoSort.TabStop = true;
            this.lnkPhotoSort.Text = "调整顺序";
            this.toolTipPhotoProcess.SetToolTip(this.lnkPhotoSort, "调整商品主图顺序");
            this.lnkPhotoSort.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPhotoSort_LinkClicked);
            // 
            // picAddTextWaterRemark
            // 
            this.picAddTextWaterRemark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAddTextWaterRemark.Image = ((System.Drawing.Image)(resources.GetObject("picAddTextWaterRemark.Image")));
            this.picAddTextWaterRemark.Location = new System.Drawing.Point(308, 4);
            this.picAddTextWaterRemark.Name = "picAddTextWaterRemark";
            this.picAddTextWaterRemark.Size = new System.Drawing.Size(25, 23);
            this.picAddTextWaterRemark.TabIndex = 30;
            this.picAddTextWaterRemark.TabStop = false;
            this.toolTipPhotoProcess.SetToolTip(this.picAddTextWaterRemark, "添加水印");
            this.picAddTextWaterRemark.Click += new System.EventHandler(this.picAddTextWaterRemark_Click);
            // 
            // picRemoveWaterRemark
            // 
            this.picRemoveWaterRemark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRemoveWaterRemark.Image = ((System.Drawing.Image)(resources.GetObject("picRemoveWaterRemark.Image")));
            this.picRemoveWaterRemark.Location = new System.Drawing.Point(339, 4);
            this.picRemoveWaterRemark.Name = "picRemoveWaterRemark";
            this.picRemoveWaterRemark.Size = new System.Drawing.Size(25, 23);
            this.picRemoveWaterRemark.TabIndex = 29;
            this.picRemoveWaterRemark.TabStop = false;
            this.toolTipPhotoProcess.SetToolTip(this.picRemoveWaterRemark, "还原水印");
            this.picRemoveWaterRemark.Click += new System.EventHandler(this.picRemoveWaterRemark_Click);
            // 
            // picToBigger
            // 
            this.picToBigger.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picToBigger.Image = global::NetShop.Client.Properties.Resources.ToBigger;
            this.picToBigger.Location = new System.Drawing.Point(31, 3);
            this.picToBigger.Name = "picToBigger";
            this.picToBigger.Size = new System.Drawing.Size(25, 23);
            this.picToBigger.TabIndex = 24;
            this.picToBigger.TabStop = false;
            this.toolTipPhotoProcess.SetToolTip(this.picToBigger, "放大");
            this.picToBigger.Click += new System.EventHandler(this.picToBigger_Click);
            // 
            // picToSmaller
            // 
            this.picToSmaller.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picToSmaller.Image = global::NetShop.Client.Properties.Resources.ToSmaller;
            this.picToSmaller.Location = new System.Drawing.Point(62, 4);
            this.picToSmaller.Name = "picToSmaller";
            this.picToSmaller.Size = new System.Drawing.Size(25, 23);
            this.picToSmaller.TabIndex = 23;
            this.picToSmaller.TabStop = false;
            this.toolTipPhotoProcess.SetToolTip(this.picToSmaller, "缩小");
            this.picToSmaller.Click += new System.EventHandler(this.picToSmaller_Click);
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myPictureBox1.Image = global::NetShop.Client.Properties.Resources.ToBiggerGary;
            this.myPictureBox1.Location = new System.Drawing.Point(31, 4);
            this.myPictureBox1.Name = "myPictureBox1";
            this.myPictureBox1.Size = new System.Drawing.Size(25, 23);
            this.myPictureBox1.TabIndex = 28;
            this.myPictureBox1.TabStop = false;
            this.toolTipPhotoProcess.SetToolTip(this.myPictureBox1, "缩小");
            // 
            // PicFitSize
            // 
            this.PicFitSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicFitSize.Image = global::NetShop.Client.Properties.Resources.FitSize;
            this.PicFitSize.Location = new System.Drawing.Point(126, 4);
            this.PicFitSize.Name = "PicFitSize";
            this.PicFitSize.Size = new System.Drawing.Size(25, 23);
            this.PicFitSize.TabIndex = 22;
            this.PicFitSize.TabStop = false;
            this.toolTipPhotoProcess.SetToolTip(this.PicFitSize, "适合尺寸");
            this.PicFitSize.Click += new System.EventHandler(this.PicFitSize_Click);
            // 
            // picActualSize
            // 
            this.picActualSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picActualSize.Image = global::NetShop.Client.Properties.Resources.ActualSize;
            this.picActualSize.Location = new System.Drawing.Point(157, 4);
            this.picActualSize.Name = "picActualSize";
            this.picActualSize.Size = new System.Drawing.Size(25, 23);
            this.picActualSize.TabIndex = 21;
            this.picActualSize.TabStop = false;
            this.toolTipPhotoProcess.SetToolTip(this.picActualSize, "实际尺寸");
            this.picActualSize.Click += new System.EventHandler(this.picActualSize_Click);
            // 
            // picRotateLeft
            // 
            this.picRotateLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRotateLeft.Image = global::NetShop.Client.Properties.Resources.RotateLeft;
            this.picRotateLeft.Location = new System.Drawing.Point(217, 4);
            this.picRotateLeft.Name = "picRotateLeft";
            this.picRotateLeft.Size = new System.Drawing.Size(25, 23);
            this.picRotateLeft.TabIndex = 20;
            this.picRotateLeft.TabStop = false;
            this.toolTipPhotoProcess.SetToolTip(this.picRotateLeft, "逆时针旋转");
            this.picRotateLeft.Click += new System.EventHandler(this.picRotateLeft_Click);
            // 
            // picRotateRight
            // 
            this.picRotateRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRotateRight.Image = global::NetShop.Client.Properties.Resources.RotateRight;
            this.picRotateRight.Location = new System.Drawing.Point(248, 4);
            this.picRotateRight.Name = "picRotateRight";
            this.picRotateRight.Size = new System.Drawing.Size(25, 23);
            this.picRotateRight.TabIndex = 19;
            this.picRotateRight.TabStop = false;
            this.toolTipPhotoProcess.SetToolTip(this.picRotateRight, "顺时针旋转");
            this.picRotateRight.Click += new System.EventHandler(this.picRotateRight_Click);
            // 
            // lnkOpenPhotofile
            // 
            this.lnkOpenPhotofile.AutoSize = true;
            this.lnkOpenPhotofile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkOpenPhotofile.Location = new System.Drawing.Point(454, 10);
            this.lnkOpenPhotofile.Name = "lnkOpenPhotofile";
            this.lnkOpenPhotofile.Size = new System.Drawing.Size(59, 13);
            this.lnkOpenPhotofile.TabIndex = 0;
            this.lnkOpenPhotofile.TabStop = true;
            this.lnkOpenPhotofile.Text = "查找文件";
            this.toolTipPhotoProcess.SetToolTip(this.lnkOpenPhotofile, "打开当前图片所在文件夹");
            this.lnkOpenPhotofile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOpenPhotofile_LinkClicked);
            // 
            // picActualSizeGray
            // 
            this.picActualSizeGray.Image = global::NetShop.Client.Properties.Resources.ActualSizeGray;
            this.picActualSizeGray.Location = new System.Drawing.Point(157, 4);
            this.picActualSizeGray.Name = "picActualSizeGray";
            this.picActualSizeGray.Size = new System.Drawing.Size(25, 23);
            this.picActualSizeGray.TabIndex = 25;
            this.picActualSizeGray.TabStop = false;
            // 
            // picFitSizeGray
            // 
            this.picFitSizeGray.Image = global::NetShop.Client.Properties.Resources.FitSizeGray;
            this.picFitSizeGray.Location = new System.Drawing.Point(126, 4);
            this.picFitSizeGray.Name = "picFitSizeGray";
            this.picFitSizeGray.Size = new System.Drawing.Size(25, 23);
            this.picFitSizeGray.TabIndex = 26;
            this.picFitSizeGray.TabStop = false;
            // 
            // picToSmallerGray
            // 
            this.picToSmallerGray.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picToSmallerGray.Image = global::NetShop.Client.Properties.Resources.ToSmallerGray;
            this.picToSmallerGray.Location = new System.Drawing.Point(62, 4);
            this.picToSmallerGray.Name = "picToSmallerGray";
            this.picToSmallerGray.Size = new System.Drawing.Size(25, 23);
            this.picToSmallerGray.TabIndex = 27;
            this.picToSmallerGray.TabStop = false;
            this.toolTipPhotoProcess.SetToolTip(this.picToSmallerGray, "缩小");
            // 
            // pennelTextWR
            // 
            this.pennelTextWR.Controls.Add(this.picRrotateWRLeft);
            this.pennelTextWR.Controls.Add(this.picRrotateWRRight);
            this.pennelTextWR.Controls.Add(this.myLabel1);
            this.pennelTextWR.Controls.Add(this.chkOpacity);
            this.pennelTextWR.Controls.Add(this.btnCancelWR);
            this.pennelTextWR.Controls.Add(this.btnSaveWR);
            this.pennelTextWR.Controls.Add(this.txtText);
            this.pennelTextWR.Controls.Add(this.lblText);
            this.pennelTextWR.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pennelTextWR.Location = new System.Drawing.Point(0, 384);
            this.pennelTextWR.Name = "pennelTextWR";
            this.pennelTextWR.Size = new System.Drawing.Size(634, 36);
            this.pennelTextWR.TabIndex = 20;
            this.pennelTextWR.Visible = false;
            // 
            // picRrotateWRLeft
            // 
            this.picRrotateWRLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRrotateWRLeft.Image = global::NetShop.Client.Properties.Resources.RotateLeft;
            this.picRrotateWRLeft.Location = new System.Drawing.Point(317, 6);
            this.picRrotateWRLeft.Name = "picRrotateWRLeft";
            this.picRrotateWRLeft.Size = new System.Drawing.Size(25, 23);
            this.picRrotateWRLeft.TabIndex = 22;
            this.picRrotateWRLeft.TabStop = false;
            this.toolTipPhotoProcess.SetToolTip(this.picRrotateWRLeft, "逆时针旋转");
            this.picRrotateWRLeft.Visible = false;
            this.picRrotateWRLeft.Click += new System.EventHandler(this.picRrotateWRLeft_Click);
            // 
            // picRrotateWRRight
            // 
            this.picRrotateWRRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRrotateWRRight.Image = global::NetShop.Client.Properties.Resources.RotateRight;
            this.picRrotateWRRight.Location = new System.Drawing.Point(350, 6);
            this.picRrotateWRRight.Name = "picRrotateWRRight";
            this.picRrotateWRRight.Size = new System.Drawing.Size(25, 23);
            this.picRrotateWRRight.TabIndex = 21;
            this.picRrotateWRRight.TabStop = false;
            this.toolTipPhotoProcess.SetToolTip(this.picRrotateWRRight, "顺时针旋转");
            this.picRrotateWRRight.Visible = false;
            this.picRrotateWRRight.Click += new System.EventHandler(this.picRrotateWRRight_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(252, 11);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(65, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 7;
            this.myLabel1.Text = "水印旋转：";
            this.myLabel1.Visible = false;
            // 
            // chkOpacity
            // 
            this.chkOpacity.AutoSize = true;
            this.chkOpacity.Location = new System.Drawing.Point(156, 10);
            this.chkOpacity.Name = "chkOpacity";
            this.chkOpacity.Size = new System.Drawing.Size(84, 16);
            this.chkOpacity.TabIndex = 6;
            this.chkOpacity.Text = "文字半透明";
            this.chkOpacity.UseVisualStyleBackColor = true;
            // 
            // btnCancelWR
            // 
            this.btnCancelWR.Location = new System.Drawing.Point(547, 6);
            this.btnCancelWR.Name = "btnCancelWR";
            this.btnCancelWR.Size = new System.Drawing.Size(75, 23);
            this.btnCancelWR.TabIndex = 3;
            this.btnCancelWR.Text = "取消";
            this.btnCancelWR.UseVisualStyleBackColor = true;
            this.btnCancelWR.Click += new System.EventHandler(this.btnCancelWR_Click);
            // 
            // btnSaveWR
            // 
            this.btnSaveWR.Location = new System.Drawing.Point(468, 6);
            this.btnSaveWR.Name = "btnSaveWR";
            this.btnSaveWR.Size = new System.Drawing.Size(75, 23);
            this.btnSaveWR.TabIndex = 2;
            this.btnSaveWR.Text = "保存水印";
            this.btnSaveWR.UseVisualStyleBackColor = true;
            this.btnSaveWR.Click += new System.EventHandler(this.btnSaveWR_Click);
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(72, 7);
            this.txtText.MaxLength = 40;
            this.txtText.Name = "txtText";
            this.txtText.ShowWaterMark = false;
            this.txtText.Size = new System.Drawing.Size(78, 21);
            this.txtText.TabIndex = 1;
            this.txtText.Text = "水印文字";
            this.txtText.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtText.WaterMarkText = "";
            this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(9, 11);
            this.lblText.Name = "lblText";
            this.lblText.ShowSuffix = false;
            this.lblText.Size = new System.Drawing.Size(65, 12);
            this.lblText.SuffixColor = System.Drawing.Color.Red;
            this.lblText.SuffixText = "";
            this.lblText.TabIndex = 0;
            this.lblText.Text = "水印文字：";
            // 
            // tipInfo
            // 
            this.tipInfo.AutomaticDelay = 200;
            this.tipInfo.AutoPopDelay = 2000;
            this.tipInfo.InitialDelay = 0;
            this.tipInfo.IsBalloon = true;
            this.tipInfo.ReshowDelay = 40;
            // 
            // pannelPhotoSort
            // 
            this.pannelPhotoSort.Controls.Add(this.lblSortInfo);
            this.pannelPhotoSort.Controls.Add(this.pannelPic);
            this.pannelPhotoSort.Controls.Add(this.btnSortCancel);
            this.pannelPhotoSort.Controls.Add(this.btnSortOk);
            this.pannelPhotoSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pannelPhotoSort.Location = new System.Drawing.Point(0, 0);
            this.pannelPhotoSort.Name = "pannelPhotoSort";
            this.pannelPhotoSort.Size = new System.Drawing.Size(634, 420);
            this.pannelPhotoSort.TabIndex = 22;
            this.pannelPhotoSort.Visible = false;
            // 
            // lblSortInfo
            // 
            this.lblSortInfo.AutoSize = true;
            this.lblSortInfo.ForeColor = System.Drawing.Color.Blue;
            this.lblSortInfo.Location = new System.Drawing.Point(105, 284);
            this.lblSortInfo.Name = "lblSortInfo";
            this.lblSortInfo.ShowSuffix = false;
            this.lblSortInfo.Size = new System.Drawing.Size(425, 12);
            this.lblSortInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblSortInfo.SuffixText = "";
            this.lblSortInfo.TabIndex = 3;
            this.lblSortInfo.Text = "操作提示：单击图片上的左右箭头改变图片位置，调整完成后点击“保存顺序”";
            // 
            // pannelPic
            // 
            this.pannelPic.Location = new System.Drawing.Point(167, 117);
            this.pannelPic.Name = "pannelPic";
            this.pannelPic.Size = new System.Drawing.Size(300, 150);
            this.pannelPic.TabIndex = 2;
            // 
            // btnSortCancel
            // 
            this.btnSortCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSortCancel.Location = new System.Drawing.Point(547, 383);
            this.btnSortCancel.Name = "btnSortCancel";
            this.btnSortCancel.Size = new System.Drawing.Size(75, 23);
            this.btnSortCancel.TabIndex = 1;
            this.btnSortCancel.Text = "取消";
            this.btnSortCancel.UseVisualStyleBackColor = true;
            this.btnSortCancel.Click += new System.EventHandler(this.btnSortCancel_Click);
            // 
            // btnSortOk
            // 
            this.btnSortOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSortOk.Location = new System.Drawing.Point(468, 383);
            this.btnSortOk.Name = "btnSortOk";
            this.btnSortOk.Size = new System.Drawing.Size(75, 23);
            this.btnSortOk.TabIndex = 0;
            this.btnSortOk.Text = "保存顺序";
            this.btnSortOk.UseVisualStyleBackColor = true;
            this.btnSortOk.Click += new System.EventHandler(this.btnSortOk_Click);
            // 
            // AmazonProductPhotoViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(210)))));
            this.ClientSize = new System.Drawing.Size(634, 420);
            this.Controls.Add(this.pennelTextWR);
            this.Controls.Add(this.panelPhoto);
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.panelPhotoEdit);
            this.Controls.Add(this.pannelPhotoSort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(640, 445);
            this.Name = "ProductPhotoViewer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品图片查看";
            this.Load += new System.EventHandler(this.ProductPhotoViewer_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProductPhotoViewer_FormClosing);
            this.Resize += new System.EventHandler(this.ProductPhotoViewer_Resize);
            this.panelPhoto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.panelNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNum1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNum2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGray1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNum5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNum3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNum4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGray2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGray3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGray5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGray4)).EndInit();
            this.panelPhotoEdit.ResumeLayout(false);
            this.panelPhotoEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddTextWaterRemark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRemoveWaterRemark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToBigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToSmaller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicFitSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picActualSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRotateLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRotateRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picActualSizeGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFitSizeGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picToSmallerGray)).EndInit();
            this.pennelTextWR.ResumeLayout(false);
            this.pennelTextWR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRrotateWRLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRrotateWRRight)).EndInit();
            this.pannelPhotoSort.ResumeLayout(false);
            this.pannelPhotoSort.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The main picture box. Its Parent panelPhoto scrolls when the box is larger than the
        /// panel, and resizeLbl is re-parented onto it in the constructor.
        /// </summary>
        private NetShop.Controls.MyPictureBox pictureBox1;
        private NetShop.Controls.MyPictureBox picNum1;
        private NetShop.Controls.MyPictureBox picNum2;
        private NetShop.Controls.MyPictureBox picNum3;
        private NetShop.Controls.MyPictureBox picNum4;
        private NetShop.Controls.MyPictureBox picNum5;
        private NetShop.Controls.MyPanel panelNumber;
        private NetShop.Controls.MyPictureBox picGray1;
        private NetShop.Controls.MyPictureBox picGray2;
        private NetShop.Controls.MyPictureBox picGray3;
        private NetShop.Controls.MyPictureBox picGray4;
        private NetShop.Controls.MyPictureBox picGray5;
        private NetShop.Controls.MyPanel panelPhotoEdit;
        private NetShop.Controls.MyLinkLabel lnkOpenPhotofile;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyPictureBox picRotateRight;
        private NetShop.Controls.MyPictureBox picRotateLeft;
        private NetShop.Controls.MyPictureBox picToSmaller;
        private NetShop.Controls.MyPictureBox PicFitSize;
        private NetShop.Controls.MyPictureBox picActualSize;
        private NetShop.Controls.MyPictureBox picToBigger;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyLabel lblPhotInfo;
        private NetShop.Controls.MyToolTip toolTipPhotoProcess;
        private NetShop.Controls.MyPictureBox picFitSizeGray;
        private NetShop.Controls.MyPictureBox picActualSizeGray;
        private NetShop.Controls.MyPanel panelPhoto;
        private NetShop.Controls.MyPictureBox picToSmallerGray;
        /// <summary>
        /// The gray enlarge image under picToBigger, seen when ChangeDisplaySize hides picToBigger.
        /// </summary>
        private NetShop.Controls.MyPictureBox myPictureBox1;
        private NetShop.Controls.MyPictureBox picAddTextWaterRemark;
        private NetShop.Controls.MyPictureBox picRemoveWaterRemark;
        private NetShop.Controls.MyPanel pennelTextWR;
        private NetShop.Controls.MyTextBox txtText;
        private NetShop.Controls.MyLabel lblText;
        private NetShop.Controls.MyButton btnCancelWR;
        private NetShop.Controls.MyButton btnSaveWR;
        private NetShop.Controls.MyCheckBox chkOpacity;
        private NetShop.Controls.MyToolTip tipInfo;
        private NetShop.Controls.MyResizeableLabel resizeLbl;
        private NetShop.Controls.MyPictureBox picRrotateWRLeft;
        private NetShop.Controls.MyPictureBox picRrotateWRRight;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLinkLabel lnkPhotoSort;
        private NetShop.Controls.MyPanel pannelPhotoSort;
        private NetShop.Controls.MyButton btnSortCancel;
        private NetShop.Controls.MyButton btnSortOk;
        private NetShop.Controls.MyPanel pannelPic;
        private NetShop.Controls.MyLabel lblSortInfo;

        #endregion

        #region ShellAPI
         /// <summary>
         /// Opens Explorer on the folder that holds the item and selects it. It returns an HRESULT,
         /// which the caller does not check.
         /// </summary>
         [DllImport("shell32.dll", ExactSpelling = true)] 
        public static extern int SHOpenFolderAndSelectItems(IntPtr pidlFolder, uint cidl, 
            [In, MarshalAs(UnmanagedType.LPArray)] IntPtr[] apidl, uint dwFlags); 
 
        /// <summary>
        /// Passed to CoCreateInstance to choose where the server runs.
        /// </summary>
        public enum CLSCTX : uint
        {
            /// <summary>
            /// 1 selects an in-process server, the only context this code uses.
            /// </summary>
            INPROC_SERVER = 0x1
        }
        /// <summary>
        /// Creates the COM object for rclsid and returns the requested interface pointer in ppv,
        /// with an HRESULT as the result.
        /// </summary>
        [DllImport("ole32.dll", ExactSpelling = true)]
        public static extern int CoCreateInstance([In] ref Guid rclsid, IntPtr pUnkOuter,
            AmazonProductPhotoViewer.CLSCTX dwClsContext, [In] ref Guid riid, out IntPtr ppv);
        /// <summary>
        /// 文件时间结构
        /// </summary>
        [Serializable]
        public struct FILETIME
        {
            /// <summary>
            /// 时间低位
            /// </summary>
            public uint dwLowDateTime;
            /// <summary>
            /// 时间高位
            /// </summary>
            public uint dwHighDateTime;
        }

        /// <summary>
        /// 文件的信息(Windows .NET：在公共语言运行库和 .NET Framework 3.0 中受支持)
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode), BestFitMapping(false)]
        public struct WIN32_FIND_DATAW
        {
            /// <summary>
            /// 文件属性
            /// </summary>
            public uint dwFileAttributes;
            /// <summary>
            /// 文件创建时间
            /// </summary>
            public AmazonProductPhotoViewer.FILETIME ftCreationTime;
            /// <summary>
            /// 文件最后访问时间
            /// </summary>
            public AmazonProductPhotoViewer.FILETIME ftLastAccessTime;
            /// <summary>
            /// 文件最后修改日期
            /// </summary>
            public AmazonProductPhotoViewer.FILETIME ftLastWriteTime;
            /// <summary>
            /// 文件大小高存储
            /// </summary>
            public uint nFileSizeHigh;
            /// <summary>
            /// 文件大小地存储
            /// </summary>
            public uint nFileSizeLow;
            /// <summary>
            /// 保留将来用
            /// </summary>
            public uint dwReserved0;
            /// <summary>
            /// 保留将来用
            /// </summary>
            public uint dwReserved1;
            /// <summary>
            /// 文件名
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string cFileName;
            /// <summary>
            /// Alternate name for the file, expressed as an 8.3 file name format.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
            public string cAlternateFileName;
        }
        /// <summary>
        /// IShellLinkW 接口
        /// </summary>
        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214F9-0000-0000-C000-000000000046")]
        public interface IShellLinkW
        {
            //得到文件的路径
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszFile, int cch,
                [In, Out] ref AmazonProductPhotoViewer.WIN32_FIND_DATAW pfd, uint fFlags);

            //得到ITEMIDLIST指针即到文件名间的指针偏移
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int GetIDList(out IntPtr ppidl);

            //设置ITEMIDLIST指针
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int SetIDList([In] ref IntPtr pidl);

            //获取快捷方式的说明
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int GetDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszName, int cch);

            //设置快捷方式的说明
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int SetDescription([MarshalAs(UnmanagedType.LPWStr)] string pszName);

            //获得工作目录
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int GetWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszDir, int cch);

            //设置工作目录
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string pszDir);

            //获得命令行参数
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int GetArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszArgs, int cch);

            //设置命令行参数
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int SetArguments([MarshalAs(UnmanagedType.LPWStr)] string pszArgs);

            //得到热键
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int GetHotkey(out ushort pwHotkey);

            //设置热键
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int SetHotkey(ushort wHotkey);

            //获得窗口的显示方式
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int GetShowCmd(out int piShowCmd);

            //设置窗口的显示方式
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int SetShowCmd(int iShowCmd);


            //得到图标地址
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int GetIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pszIconPath, int cch, out int piIcon);

            //设置图标路径
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string pszIconPath, int iIcon);

            //设置相对路径
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int SetRelativePath([MarshalAs(UnmanagedType.LPWStr)] string pszPathRel, uint dwReserved);

            //Attempts to find the target of a Shell link, even if it has been moved or renamed.
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int Resolve(IntPtr hwnd, uint fFlags);

            //设置路径
            [return: MarshalAs(UnmanagedType.I4)][PreserveSig]
            int SetPath([MarshalAs(UnmanagedType.LPWStr)] string pszFile);
        }
        #endregion ShellAPI
    }
}
