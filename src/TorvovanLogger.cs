/*
 * Sends timestamped messages to the Unity console at info, warning or error level, and can also
 * append them to a text file. Two private static switches gate these paths: isHaveLog (on)
 * controls console output and isSaveLog (off) controls file output. Neither switch is changed
 * anywhere in this class, so as shown only the console path runs.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

public static class TorvovanLogger {

    private static bool isHaveLog = true;
    private static bool isSaveLog = false;

    public static void Log(object logEntry)
    {
        if (isHaveLog)
        {
            DateTime thisDate = DateTime.Now;
            // DateTime.Now is already local, so ToLocalTime returns it unchanged. The format
            // produces prefixes such as 14:05:09--- before the entry.
            thisDate = thisDate.ToLocalTime();
            Debug.Log(thisDate.ToString("HH:mm:ss---") + logEntry);
        }
        if (isSaveLog)
        {
            // Unlike the console concatenation above, logEntry.ToString() throws if logEntry is
            // null.
            LogToFile("Log: " + logEntry.ToString(), true, true);
        }
    }

    public static void Warning(object logEntry)
    {
        if (isHaveLog)
        {
            DateTime thisDate = DateTime.Now;
            thisDate = thisDate.ToLocalTime();
            Debug.LogWarning(thisDate.ToString("HH:mm:ss---") + logEntry);
        }
        if (isSaveLog)
        {
            LogToFile("Warning: " + logEntry.ToString(), true, true);
        }
    }

    public static void Error(object logEntry)
    {
        if (isHaveLog)
        {
            DateTime thisDate = DateTime.Now;
            thisDate = thisDate.ToLocalTime();
            Debug.LogError(thisDate.ToString("HH:mm:ss---") + logEntry);
        }
        if (isSaveLog)
        {
            LogToFile("Error: " + logEntry.ToString(), true, true);
        }
    }

    /// <summary>
    /// bwithTime takes priority. When it is true, bAppendLineFeed is ignored and the text is
    /// written after two blank lines and a dashed, timestamped header. Any exception is swallowed
    /// by the catch, so a failed write is silent.
    /// </summary>
    public static void LogToFile(string str, bool bwithTime, bool bAppendLineFeed)
    {
        if (str == null)
        {
            return;
        }
        try
        {
            string Path = @"D:\\ArcadeNet_Log.txt";
            if (Path == "" || Path == null)
            {
                return;
            }
            if (!File.Exists(Path))
            {
                File.Create(Path).Close();
            }
            StreamWriter sw = new StreamWriter(Path, true, Encoding.Default);
            if (bwithTime)
            {
                DateTime thisDate = DateTime.Now;
                thisDate = thisDate.ToLocalTime();
                sw.WriteLine("\r\n\r\n---------" + thisDate + "\t\t" + str);
            }
            else if (bAppendLineFeed)
            {
                sw.WriteLine(str);
            }
            else
            {
                sw.Write(str);
            }
            sw.Close();
        }
        catch
        {
        }
    }
}
