using System;
using System.Collections.Generic;

namespace SolbeTec.Core.CoreOS.FileAPI {
    public interface ISaveFileDialog {
        string                      InitialDirectory { get; set; }
        string                      FileName { get; set; }
        List<Tuple<string, string>> Filters { get; set; }

        /// <summary>
        /// Shows the dialog. On success _oncomplete receives the chosen path as a string;
        /// otherwise _onerror receives the reason.
        /// </summary>
        void ShowDialog(FileOpCompleteCallback _oncomplete, FileOpErrorCallback _onerror);
    }
}
