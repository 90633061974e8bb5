/*
 * Base class for the pages of a multi-step product-copy wizard. Each page receives the previous
 * page's output through LastStepSetInfo and hands on its own through CurStepSetInfo. A page can
 * stop the move onward through ValidateStep, and FocusErrorCtl then focuses NeedGotFocusCtl.
 * IsGoBack and IsCopyComplate are plain flags with no logic here. The defaults accept every step,
 * pass nothing on and do nothing on cancel.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using NetShop.Controls;
using NetShop.Common;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public class BaseBatchCopyPrdStep : UserControl
    {
        private IList<object> _lastStepSetInfo;
        private Control _needGotFocusCtl;
        private bool _isGoback;
        private bool _isCopyComplate;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set by a derived page to the control that FocusErrorCtl should focus after a failed
        /// validation; null makes FocusErrorCtl do nothing.
        /// </summary>
        protected Control NeedGotFocusCtl
        {
            get
            {
                return this._needGotFocusCtl; 
            }
            set
            {
                this._needGotFocusCtl = value; 
            }
        }

        public BaseBatchCopyPrdStep()
        {
            InitializeComponent();
        }

        public virtual bool ValidateStep()
        {
            return true;
        }

        public void FocusErrorCtl()
        {
            if (this._needGotFocusCtl != null)
            {
                this._needGotFocusCtl.Focus();
            }
        }

        public bool IsGoBack
        {
            get
            {
                return _isGoback;
            }
            set
            {
                this._isGoback = value;
            }
        }

        public bool IsCopyComplate
        {
            get
            {
                return _isCopyComplate;
            }
            set
            {
                this._isCopyComplate = value;
            }
        }

        /// <summary>
        /// Returning null means the page adds nothing for the next step; derived pages override
        /// this to pass their results on.
        /// </summary>
        public virtual IList<object> CurStepSetInfo()
        {
            return null;
        }

        /// <summary>
        /// Positional list from the previous step; BatchCopyPrdStepForAmazon reads indexes 0 and 1
        /// as shop ids and index 2 as the product-copy dictionary.
        /// </summary>
        public IList<object> LastStepSetInfo
        {
            get
            {
                return this._lastStepSetInfo;
            }
            set
            {
                this._lastStepSetInfo = value;
            }
        }

        public virtual void CancelCopyProduct()
        {

        }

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
