/*
 * Defines the shop-copy wizard: a shell view that controls the previous and next buttons, and step
 * contracts. Each step answers whether the wizard may advance or close, and holds a BaseView
 * reference back to the shell. Steps are initialized with source and/or target shop ids and pass
 * copy state along as Dictionary<int, ShopCopyDTO> through GetShopCopyInfo. ShopCopyStepEnum names
 * the same steps in its declaration order.
 */
using System.Collections.Generic;
using NetShop.Client.DTO;

namespace NetShop.Client.Tool.ShopCopy.IntelFace
{
    /// <summary>
    /// Each method takes both enabled and visible, so a step sets both states of a button in one
    /// call.
    /// </summary>
    public interface IShopCopyView
    {
        //改变上一步按钮的可用性
        void ChangeControlPropertyForPrevious(bool enabled,bool visible);

        //改变下一步按钮的可用性
        void ChangeControlPropertyForNext(bool enabled,bool visible);

        //重新上传
        void ReUpload();

        //下一步
        void GoNext();
    }

    /// <summary>
    /// BaseView is read-write, so each step can be given the shell it reports to.
    /// </summary>
    public interface IShopCopyStep
    {
        /// <summary>
        /// 能否到达下一步
        /// </summary>
        /// <returns></returns>
        bool CanGotoNext();

        /// <summary>
        /// 能否关闭对话框
        /// </summary>
        /// <returns></returns>
        bool CanExitShopCopy();

        /// <summary>
        /// 外壳
        /// </summary>
        IShopCopyView BaseView { get; set; }
    }

    public interface IChooseShops : IShopCopyStep
    {
        void Initialize(int sourceShopId, int targetShopId);

        int GetSourceShopId();
        int GetTargetShopId();

        bool AutoCreateShopSorts();

        bool IsReDownloadPrd();
    }

    public interface IDownloadProduct : IShopCopyStep
    {
        void Initialize(int sourceShopId, int targetShopId);
    }

    public interface ISelectPrdForCopy : IShopCopyStep
    {
        void Initialize(int sourceShopId,int targetShopId);

        Dictionary<int, ShopCopyDTO> GetShopCopyInfo();
    }


    public interface IChoosePrdSort : IShopCopyStep
    {
        /// <summary>
        /// The dictionary parameter here is named for source product ids, while the upload, result
        /// and photo steps take one named for target product ids.
        /// </summary>
        void Initialize(int sourceShopId, int targetShopId, Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO);

        Dictionary<int, ShopCopyDTO> GetShopCopyInfo();
    }

    public interface ICopyPrdDetail : IShopCopyStep
    {
        void Initialize(int sourceShopId, int targetShopId, bool autoCreateShopSorts, Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO);

        int GetSourceShopId();

        int GetTargetShopId();

        Dictionary<int, ShopCopyDTO> GetShopCopyInfo();

        void InitializeByLastShopCopyInfo();
    }

    public interface IUploadProduct : IShopCopyStep
    {
        void Initialize(int targetShopId, Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO, bool reUpload);

        Dictionary<int, ShopCopyDTO> GetShopCopyInfo();
    }

    public interface IViewResult : IShopCopyStep
    {
        void Initialize(int targetShopId,Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO);

        Dictionary<int, ShopCopyDTO> GetShopCopyInfo();
    }

    public interface IMovePhotoes : IShopCopyStep
    {
        void Initialize(int targetShopId, Dictionary<int, ShopCopyDTO> dicTargetPrdIdAndShopCopyDTO);
    }
}
