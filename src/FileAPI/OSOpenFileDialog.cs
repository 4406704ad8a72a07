/*
 * Holds open-dialog settings as plain properties with defaults set in the constructor, for
 * subclasses to read in an overridden ShowDialog. The base ShowDialog does nothing and calls
 * neither callback.
 */
using System;
using System.Collections.Generic;
using SolbeTec.Core.CoreOS.FileAPI;

namespace OpenTK.FileAPI {
    public abstract class OSOpenFileDialog : IOpenFileDialog {
        public OSOpenFileDialog() {
            Title            = null;
            InitialDirectory = null;
            MultiSelect      = false;
            SelectFolder     = false;
            // Starts as an empty list rather than null, so a subclass can enumerate Filters
            // without a null check unless a caller assigns null.
            Filters          = new List<Tuple<string, string>>();
            AppsAsFolder     = true;
            ShowNewFolder    = false;
        }

        #region IFileDialog implementation

        public string                         Title { get; set; }
        public string                         InitialDirectory { get; set; }
        public bool                           MultiSelect { get; set; }
        public bool                           SelectFolder { get; set; }
        public List<Tuple<string, string>>    Filters { get; set; }
        public bool                           AppsAsFolder { get; set; }
        public bool                           ShowNewFolder { get; set; }

        public virtual void ShowDialog(FileOpCompleteCallback _oncomplete, FileOpErrorCallback _onerror) {
        }

        #endregion
    }
}
