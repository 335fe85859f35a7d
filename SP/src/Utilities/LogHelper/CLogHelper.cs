/*
 * Writes log4net entries through a logger obtained for the given type, choosing a level from
 * LogType. It also removes month folders of old logs under an application path. The two WriteLog
 * overloads take either an exception or a plain message.
 */
using System;
using log4net;
using System.IO;

// log4net reads its settings from the program's config file on the first WriteLog.
[assembly: log4net.Config.XmlConfigurator(Watch = true)]

namespace SP.Utilities.LogHelper
{
    public class CLogHelper
    {
        /// <summary>
        /// 用来写日志
        /// </summary>
        /// <param name="t">T:表示调用日志方法的类名称</param>
        /// <param name="ex">异常类:表示类名称下一发生的异常</param>
        public static void WriteLog(Type t, Exception ex,LogType type)
        {
            ILog log = LogManager.GetLogger(t);
            // There is no default branch here or in the other overload, so a LogType value outside
            // the five names writes nothing.
            switch(type)
            {
                case LogType.INFO:
                    log.Error("Info", ex);
                    break;
                case LogType.WARN:
                    log.Error("Warn", ex);
                    break;
                case LogType.ERROR:
                    log.Error("Error", ex);
                    break;
                case LogType.DEBUG:
                    log.Error("Debug", ex);
                    break;
                case LogType.LOG:
                    log.Error("Log", ex);
                    break;
            }
        }
        public static void WriteLog(Type t, string msg, LogType type)
        {
            ILog log = LogManager.GetLogger(t);
            switch (type)
            {
                case LogType.INFO:
                    log.Info(msg);
                    break;
                case LogType.WARN:
                    log.Warn(msg);
                    break;
                case LogType.ERROR:
                    log.Error(msg);
                    break;
                case LogType.DEBUG:
                    log.Debug(msg);
                    break;
                // LOG has no level of its own and is written at Info, the same as INFO.
                case LogType.LOG:
                    log.Info(msg);
                    break;
            }
        }
         /// <summary>
        /// 对日志进行删除操作
        /// </summary>
        public static void DeleteOverdueLog(string AppPath)
        {
            // Covers 2 through 12 months before now. The current month's and the previous month's
            // folders are kept, and folders older than a year are not touched by this call. Each
            // path is AppPath\log\<year>\<year><two-digit month>, so month 3 gives a folder ending
            // in 03. An existing folder is deleted recursively together with its files.
            for (int i = -12; i <= -2; i++)
            {
                DateTime dt = DateTime.Now.AddMonths(i);
                string strDir = AppPath + string.Format(@"\log\{0}", dt.Year) + string.Format(@"\{0}{1:00}", dt.Year, dt.Month);
                if (Directory.Exists(strDir))
                {
                    DirectoryInfo di = new DirectoryInfo(strDir);
                    di.Delete(true);
                }
            }
        }
        public enum LogType :int
        {
            INFO,
            WARN,
            ERROR,
            DEBUG,
            LOG
        }
    }
}
