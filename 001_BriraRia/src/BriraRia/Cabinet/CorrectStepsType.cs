using System;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 校正过程的类型
    /// </summary>
    [Serializable]
    public enum CorrectStepsType
    {
        /// <summary>
        /// 发送参数配置文件
        /// </summary>
        SendParaFile,

        /// <summary>
        /// 箱体预热
        /// </summary>
        PreWarm,

        /// <summary>
        /// 测试亮度系数
        /// </summary>
        LightGunMeasLum,

        /// <summary>
        /// 分析红色系数
        /// </summary>
        AnalyseRLed,

        /// <summary>
        /// 分析绿色系数
        /// </summary>
        AnalyseGLed,

        /// <summary>
        /// 分析蓝色系数
        /// </summary>
        AnalyseBLed,

        /// <summary>
        /// 生成系数
        /// </summary>
        CreateCoefs,

        /// <summary>
        /// 上传系数
        /// </summary>
        UpLoadCoefs,

        /// <summary>
        /// 上传系数入数据库
        /// </summary>
        SaveToDataBase,

        /// <summary>
        /// 上传系数入接收卡
        /// </summary>
        SaveToFlash,

        /// <summary>
        /// 固化箱体生产参数
        /// </summary>
        SaveToFactory,

        /// <summary>
        /// 固化保存模块校正ID
        /// </summary>
        SaveToModuleFlash,

        /// <summary>
        /// 固化箱体名称
        /// </summary>
        SaveCainetNameToFlash,

        /// <summary>
        /// 固化保存模块ID
        /// </summary>
        SaveModuleID,

        /// <summary>
        /// 下载Mrv1032的配置文件
        /// </summary>
        SaveMrvConfig,

        /// <summary>
        /// 校正结果校验
        /// </summary>
        CorrectCheck,

        /// <summary>
        /// 取消系数
        /// </summary>
        InitCoef
    }
}
