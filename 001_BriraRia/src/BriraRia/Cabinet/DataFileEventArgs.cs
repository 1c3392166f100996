/*
 * Event data for a change of parameter file, holding a load mode, a project name, a database name
 * and a flag for whether coefficient parameters are loaded, each a plain read-write property over
 * its own field.
 */
using System;

namespace BriraRia.Cabinet
{
    ///  <summary>
    /// 参数文件改变事件参数
    ///  </summary>
    public class DataFileEventArgs : EventArgs
    {
        /// <summary>
        /// 参数文件加载类型
        /// </summary>
        private LoadFileMode _loadFileMode;
        /// <summary>
        /// 工程名称
        /// </summary>
        private string _projectName;
        /// <summary>
        /// 文件名称
        /// </summary>
        private string _databaseName;

        /// <summary>
        /// Mode the file is loaded with; it has no default set here, so it stays the enum's zero
        /// value until assigned.
        /// </summary>
        public LoadFileMode LoadFileMode
        {
            get { return _loadFileMode; }
            set { _loadFileMode = value; }
        }

        /// <summary>
        /// 工程名字
        /// </summary>
        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; }
        }
        /// <summary>
        /// 数据库名字
        /// </summary>
        public string DatabaseName
        {
            get { return _databaseName; }
            set { _databaseName = value; }
        }

        /// <summary>
        /// 是否加载系数参数
        /// </summary>
        private bool _isLoadParam = true;
        /// <summary>
        /// 获取或设置值，指示是否加载系数参数
        /// </summary>
        public bool IsLoadParam
        {
            // Reads true for a new instance unless a caller sets it false, because the field
            // starts as true.
            get { return _isLoadParam; }
            set { _isLoadParam = value; }
        }
    }
}
