/*
 * Appends a CPAPI command object (Filter, Watch or Search) to each message and sends it through
 * TorvovanLogger.Log, so whether it appears depends on that logger's switches. Clear does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object=System.Object;

public static class ConsoleProDebug
{
    public static void Clear()
    {
    }

    public static void LogToFilter( string inLog, string inFilterName )
    {
        TorvovanLogger.Log( inLog + "\n" + "CPAPI:{\"cmd\":\"Filter\" \"ssid\":\"" + inFilterName + "\"}" );
    }

    public static void Watch( string inName, string inValue )
    {
        TorvovanLogger.Log( inName + " : " + inValue + "\n" + "CPAPI:{\"cmd\":\"Watch\" \"ssid\":\"" + inName + "\"}" );
    }

    public static void Search( string inText )
    {
        TorvovanLogger.Log(  "\n" + "CPAPI:{\"cmd\":\"Search\" \"text\":\"" + inText + "\"}" );
    }
}
