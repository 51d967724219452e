/*
 * Checks that SylaFen's setters report their values through the registered log delegate, and that
 * replacing or clearing it moves later messages to the new one or stops them. Each test compares
 * the collected lines in order.
 */
using System;
using System.Collections.Generic;
using Seltaria;
using Xunit;

// One class: the native library's log function is global, so these must not run in parallel.
public class SylaFenTests
{
    readonly List<string> _lines = new();

    /// <summary>
    /// Stores each message as type then text, for example "Info market name: market".
    /// </summary>
    void Log(SylaFen.LogType type, string log) => _lines.Add($"{type} {log}");

    [Fact]
    public void SettersHandTheirValueToTheNativeLibrary()
    {
        SylaFen.SetLogDelegate(Log);
        SylaFen.SetEncryptedClientData("secret");
        SylaFen.SetMarketName("market");
        SylaFen.SetPackageName("com.game");
        SylaFen.SetUsingPrivacyInfo(false);
        SylaFen.SetLogDelegate(null);

        Assert.Equal(new[] {
            "Debug log delegate: set",
            "Info encrypted client data: secret",
            "Info market name: market",
            "Info package name: com.game",
            "Info using privacy info: false",
        }, _lines);
    }

    [Fact]
    public void LogDelegateIsReplacedAndCleared()
    {
        SylaFen.SetLogDelegate(null);
        SylaFen.SetLogDelegate(null); // with none set
        var first = new List<string>();
        SylaFen.SetLogDelegate((type, log) => first.Add(log));
        SylaFen.SetLogDelegate(Log);
        // Collecting here checks that a registered delegate still works after a garbage
        // collection.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        SylaFen.SetUsingPrivacyInfo(true);
        SylaFen.SetLogDelegate(null);
        // With no delegate set, this message reaches neither list.
        SylaFen.SetMarketName("unheard");

        // The first delegate keeps only the text, without the type, and gets nothing once it is
        // replaced.
        Assert.Equal(new[] { "log delegate: set" }, first);
        Assert.Equal(new[] { "Debug log delegate: set", "Info using privacy info: true" }, _lines);
    }
}
