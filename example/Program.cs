/*
 * Takes a command word and an optional argument from args. Open and save show a dialog whose two
 * callbacks print the outcome. Reveal and openfile pass the argument straight to NativeFileAPI.
 * Anything else prints usage and exits with 1.
 */
using System;
using System.Collections.Generic;
using OpenTK.FileAPI;
using SolbeTec.Core.CoreOS.FileAPI;

// Runs one file operation of the library from the command line and prints what comes back.
static class Program
{
    static int Main(string[] args)
    {
        var fileApi = new NativeFileAPI();
        // With no arguments the command is empty and falls through to the usage case.
        string command = args.Length > 0 ? args[0] : "";
        string argument = args.Length > 1 ? args[1] : null;

        FileOpCompleteCallback onComplete = (result, context) =>
        {
            // A multi-select result arrives as a List<string> and is printed one path per line;
            // anything else is cast to a single path string.
            var paths = result as List<string>;
            Console.WriteLine(paths != null ? String.Join(Environment.NewLine, paths) : (string)result);
        };
        // TrimEnd drops the space left by an empty or null message, so a cancel without a message
        // prints "error: CancelledByUser".
        FileOpErrorCallback onError = (error, message, context) => Console.WriteLine(("error: " + error + " " + message).TrimEnd());

        switch (command)
        {
            case "open":
                var openDialog = fileApi.CreateOpenFileDialog();
                // Only "multi" or "folder" switches a flag on; any other argument leaves a plain
                // single-file dialog.
                openDialog.MultiSelect = argument == "multi";
                openDialog.SelectFolder = argument == "folder";
                openDialog.ShowDialog(onComplete, onError);
                return 0;
            case "save":
                var saveDialog = fileApi.CreateSaveFileDialog();
                saveDialog.FileName = argument;
                saveDialog.ShowDialog(onComplete, onError);
                return 0;
            case "reveal":
                fileApi.OpenFileExplorerAtLocation(argument);
                return 0;
            case "openfile":
                fileApi.OpenFile(argument);
                return 0;
            default:
                Console.WriteLine("usage: Example.exe open [multi|folder] | save NAME | reveal PATH | openfile PATH");
                return 1;
        }
    }
}
