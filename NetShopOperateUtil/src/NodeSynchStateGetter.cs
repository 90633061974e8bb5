/*
 * Turns a node synchronisation state into the Chinese label shown for it, using one static switch
 * with no shared state.
 */
using NetShop;


namespace NetShop.OperateUtil
{
    public class NodeSynchStateGetter
    {

        public static string GetNodeSynchStateName(NodeSynchStateEnum state)
        {
            // Any value the switch does not list, such as an integer cast to the enum outside its
            // defined members, falls through and returns this empty string.
            string result = string.Empty;
            switch (state)
            {
                // None gets the "all tasks" label rather than a sync-state name.
                case NodeSynchStateEnum.None:
                    result = "全部任务";
                    break;
                case NodeSynchStateEnum.Synch:
                    result = "未同步";
                    break;
                case NodeSynchStateEnum.Synching:
                    result = "正在同步"; 
                    break;
                case NodeSynchStateEnum.SynchFinish:
                    result = "同步完成";
                    break;
                case NodeSynchStateEnum.SynchProcess:
                    result = "同步完成，需要删除确认";
                    break;
                case NodeSynchStateEnum.SynchFail:
                    result = "同步失败";
                    break;
               
            }
            return result;

        }
        
    }
}
