/*
 * Finds a file name not yet taken in a target file's directory by trying numbered variants until
 * File.Exists finds no match. Both public methods recurse through a private helper that writes
 * each candidate to one shared static field. When the recursion unwinds, the outermost call
 * therefore returns the last candidate tried, which is the free one, rather than its own. Only the
 * file name is returned, not the full path.
 */
namespace BriraRia.Cabinet
{
  using System.IO;

  /// <summary>
  /// 工程文件管理
  /// </summary>
  public class ProjectFileManage
  {
    /// <summary>
    /// 保存的工程名
    /// </summary>
    private static string strResultProjectName;

    /// <summary>
    /// 获取相应工程文件
    /// </summary>
    /// <param name="targetFileName">目标文件</param>
    /// <returns>目标文件串</returns>
    public static string GetProjectFile(string targetFileName)
    {
      // Example: if "a.prj" and "a(1).prj" exist, the candidates are a.prj, a(1).prj and a(2).prj,
      // and "a(2).prj" is returned.
      return FactoryProjectName(targetFileName, Path.GetFileName(targetFileName),0);
    }

    /// <summary>
    /// 工厂模式创建文件名
    /// </summary>
    /// <param name="projectName">文件夹名</param>
    /// <param name="newProjectName">新工程名</param>
    /// <param name="count">计数器</param>
    /// <returns>目标文件串</returns>
    private static string FactoryProjectName(string projectName, string newProjectName, int count)
    {
      string strTargetPath = Path.Combine(Path.GetDirectoryName(projectName), newProjectName);

      strResultProjectName = newProjectName;

      if (File.Exists(strTargetPath))
      {
        count++;
        newProjectName = string.Format(
          "{0}({1}){2}",
          Path.GetFileNameWithoutExtension(projectName),
          count,
          Path.GetExtension(projectName));
        FactoryProjectName(projectName, newProjectName, count);
      }

      return strResultProjectName;
    }

    /// <summary>
    /// 获取相应工程数据库
    /// </summary>
    /// <param name="targetFileName">目标文件名</param>
    /// <param name="projectName">工程名</param>
    /// <returns>数据库文件名</returns>
    public static string GetDataBaseFile(string targetFileName, string projectName)
    {
      // Starting the count at 1 makes -2 the first numbered suffix. The base name comes from
      // projectName and the extension from targetFileName, so if x.db is taken and the project is
      // p.prj, the result is p-2.db.
      return FactoryDataBaseName(targetFileName, Path.GetFileName(targetFileName), projectName,1);
    }

    /// <summary>
    /// 工厂模式创建数据库
    /// </summary>
    /// <param name="targetFileName">目标文件名</param>
    /// <param name="newProjectName">新工程名</param>
    /// <param name="projectName">工程名</param>
    /// <param name="count">计数器</param>
    /// <returns>目标文件串</returns>
    private static string FactoryDataBaseName(string targetFileName, string newProjectName, string projectName,int count)
    {
      string strTargetPath = Path.Combine(Path.GetDirectoryName(targetFileName), newProjectName);

      strResultProjectName = newProjectName;

      if (File.Exists(strTargetPath))
      {
        count++;
        newProjectName = string.Format(
          "{0}-{1}{2}",
          Path.GetFileNameWithoutExtension(projectName),
          count,
          Path.GetExtension(targetFileName));

        FactoryDataBaseName(targetFileName, newProjectName, projectName,count);
      }

      return strResultProjectName;
    }
  }
}
