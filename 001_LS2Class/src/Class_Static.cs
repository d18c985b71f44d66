using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using DALSQL;
using ThoughtWorks.QRCode.Codec;
using Microsoft.Office.Interop.Excel;

namespace LS2.Class
{
    /// <summary>
    /// 通訊協議版本(Ver1-Ver13)
    /// </summary>
    public enum XGCodeVerOption
    {
        /// <summary>
        /// Each value equals its version number, so casting an int to this enum lands on the
        /// matching version. The values start at 1, so an uninitialised field or
        /// default(XGCodeVerOption) holds 0, which is no named version. Enum.IsDefined tells it
        /// apart before use.
        /// </summary>
        xgvoVer1 = 1,
        xgvoVer2 = 2,
        xgvoVer3 = 3,
        xgvoVer4 = 4,
        xgvoVer5 = 5,
        xgvoVer6 = 6,
        xgvoVer7 = 7,
        xgvoVer8 = 8,
        xgvoVer9 = 9,
        xgvoVer10 = 10,
        xgvoVer11 = 11,
        xgvoVer12 = 12,
        /// <summary>
        /// A new version should take the next number, equal to its version, so that casts from
        /// integers keep matching. Renumbering an existing member would change what an integer cast
        /// to this enum resolves to.
        /// </summary>
        xgvoVer13 = 13,
    }
    /// <summary>
    /// 文件类型
    /// </summary>
    public enum sFileType
    {
        /// <summary>
        /// 文本
        /// </summary>
        ftTxt = 0,
        /// <summary>
        /// excel
        /// </summary>
        ftXls = 1,
    }

    /// <summary>
    /// 设备状态
    /// </summary>
    public enum devicestatusoption
    {
        /// <summary>
        /// 空闲状态
        /// </summary>
        dtoNULL = 0,
        /// <summary>
        /// 使用中
        /// </summary>
        dtoUseing = 1,
        /// <summary>
        /// 打印成功
        /// </summary>
        dtoOK = 2,
        /// <summary>
        /// 打印失败
        /// </summary>
        dtoFail = 3
    }

    /// <summary>
    /// 设备类型
    /// </summary>
    public enum deviceoption
    { 
        /// <summary>
        /// udp
        /// </summary>
        doUDP = 0,
        /// <summary>
        /// com
        /// </summary>
        doCOM = 1
    }

    /// <summary>
    /// 处理进度
    /// </summary>
    /// <param name="handle"></param>
    /// <param name="Position"></param>
    /// <param name="Max"></param>
    public delegate void bkOnprogress(UInt32 handle, int Position, int Max);
    /// <summary>
    /// 当一个句柄完成时
    /// </summary>
    /// <param name="handle"></param>
    /// <param name="flag"></param>
    public delegate void bkOncomplete(UInt32 handle, bool flag);
    /// <summary>
    /// 错误
    /// </summary>
    /// <param name="handle"></param>
    /// <param name="Errid"></param>
    public delegate void bkOnerror(UInt32 handle, int Errid);
    /// <summary>
    /// 设备回传
    /// </summary>
    /// <param name="value"></param>
    public delegate void bkOnDevice(string value);
}
