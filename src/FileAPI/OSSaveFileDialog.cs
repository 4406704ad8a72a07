/*
 * Holds save-dialog settings for subclasses to read in an overridden ShowDialog. The base
 * ShowDialog does nothing and calls neither callback.
 */
using System;
using System.Collections.Generic;
using SolbeTec.Core.CoreOS.FileAPI;

namespace OpenTK.FileAPI {
    public abstract class OSSaveFileDialog : ISaveFileDialog {
        public OSSaveFileDialog() {
            // Empty rather than null, so String.IsNullOrEmpty checks treat the default as no
            // suggested name.
            FileName         = String.Empty;
            InitialDirectory = null;
            Filters          = new List<Tuple<string, string>>();
        }

        #region IFileDialog implementation

        public string                      InitialDirectory { get; set; }
        public string                      FileName { get; set; }
        public List<Tuple<string, string>> Filters { get; set; }

        public virtual void ShowDialog(FileOpCompleteCallback _oncomplete, FileOpErrorCallback _onerror) {
        }

        #endregion
    }
}
