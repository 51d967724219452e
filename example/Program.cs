// Plays the game's part: dotnet run --project example -- <market name> <package name> <encrypted client data> <true|false>
using System;
using Seltaria;

// Set before the setters so each one's log line reaches the console.
SylaFen.SetLogDelegate((type, log) => Console.WriteLine($"[{type}] {log}"));
SylaFen.SetMarketName(args[0]);
SylaFen.SetPackageName(args[1]);
SylaFen.SetEncryptedClientData(args[2]);
SylaFen.SetUsingPrivacyInfo(bool.Parse(args[3]));
SylaFen.SetLogDelegate(null);
