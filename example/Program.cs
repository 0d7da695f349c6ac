/*
 * Builds a WGLF3Object from the command-line arguments (WGLF3ObjectStandIn off Windows), calls
 * GetFile, then prints each file name in the download folder.
 */
using System;
using System.IO;
using WGLF3Lib;

WGLF3Object wglf3 = OperatingSystem.IsWindows() ? new WGLF3Object() : new WGLF3ObjectStandIn();
wglf3.Init(args[0], 0, uint.Parse(args[1]), args[2], args[3], args[4], args[5], "", "", "", 0, 0);
wglf3.GetFile();
foreach (var file in Directory.GetFiles(args[4]))
    Console.WriteLine(Path.GetFileName(file));
