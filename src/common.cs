using System;

namespace TimeCloseComputer
{
    class common
    {
        /// <summary>
        /// 版本信息，勿修改
        /// </summary>
        public static int versionNo = 102;

        /// <summary>
        /// 软件名称，不要修改
        /// </summary>
        public static String softwardName = "定时关机工具";
    }
}
