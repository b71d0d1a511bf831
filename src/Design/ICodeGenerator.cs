namespace ZENSANIA.Design
{
    /// <summary>
    /// 代码生成接口
    /// </summary>
    public interface ICodeGenerator
    {
        /// <summary>
        /// Generator name.
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// 根据对象生成代码
        /// </summary>
        /// <param name="rootEntity">对象</param>
        /// <param name="project">解决方案对象</param>
        /// <returns>代码</returns>
        string GeneratCode(RootEntity rootEntity, Project project);


        /// <summary>
        /// 根据枚举生成代码
        /// </summary>
        /// <param name="enumeration">枚举</param>
        /// <param name="project">解决方案对象</param>
        /// <returns>代码</returns>
        string GeneratCode(Enumeration enumeration, Project project);

        /// <summary>
        /// 根据对象生成解决方案
        /// </summary>
        /// <param name="project">解决方案对象</param>
        /// <param name="outputFolder">代码生成路径</param>
        void GeneratSolution(Project project, string outputFolder, bool haveSolution = false);
    }
}
