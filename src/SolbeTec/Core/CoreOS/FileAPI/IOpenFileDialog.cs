using System;
using System.Collections.Generic;

namespace SolbeTec.Core.CoreOS.FileAPI {
    public interface IOpenFileDialog {
        string                      Title { get; set; }
        string                      InitialDirectory { get; set; }
        bool                        MultiSelect { get; set; }
        bool                        SelectFolder { get; set; }
        List<Tuple<string, string>> Filters { get; set; }
        bool                        AppsAsFolder { get; set; }
        bool                        ShowNewFolder { get; set; }

        /// <summary>
        /// Shows the dialog. On success _oncomplete receives the chosen path as a string, or a
        /// List&lt;string&gt; of paths; otherwise _onerror receives the reason.
        /// </summary>
        void ShowDialog(FileOpCompleteCallback _oncomplete, FileOpErrorCallback _onerror);
    }
}
