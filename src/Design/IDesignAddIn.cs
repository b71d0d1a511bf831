/*
 * Contract for a named design add-in that is started against a working Project.
 */
namespace ZENSANIA.Design
{
    /// <summary>
    /// 设计插件集成接口
    /// </summary>
    public interface IDesignAddIn
    {
        string Name
        {
            get;
        }

        void Start(Project workProject);
    }
}
