/*
 * Returns the current time as a string of whole seconds past a fixed tick offset: it converts to
 * UTC, subtracts the offset, and divides by 10,000,000 ticks per second.
 */
using System;
using UnityEngine;
namespace MartianTools
{
    public class Tools
    {
        /*
         * unity时间戳
         */
        public static string getNowTimeStamp()
        {
            long timestamp = 0;
             DateTime time = DateTime.Now;//定义DateTime变量time，将DateTime的值赋给time，为执行当前程序的时间  
            time = time.ToUniversalTime();
            timestamp = (time.Ticks - 621355968000000000) / 10000000;//总神One秒 = 10,000,000Tick  
            return timestamp.ToString();
        }
    }
}
